/*
 * Typewriter effect for the Text on the same object: the text appears one character per delay,
 * after an optional pretext shown at once. Rich-text tags are printed whole. A skippable typing
 * can be finished at once with Skip. CharacterPrinted is raised with each printed character and
 * PrintCompleted when the whole text shows.
 */
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

/// <summary>
/// Finds its Text on first use through Target. Without a Text it still steps through the text and
/// raises both events, but shows nothing.
/// </summary>
public class TextTyper : MonoBehaviour
{
    [SerializeField]
    private float m_DefaultDelay = 0.05f;
    [SerializeField]
    private UnityEvent m_PrintCompleted = new UnityEvent();
    [SerializeField]
    private UnityEvent<string> m_CharacterPrinted = new UnityEvent<string>();

    private Text m_Text;
    private string m_PreText = "";
    private string m_PrintText = "";
    private int m_Printed;
    private float m_Delay;
    private float m_Elapsed;
    private bool m_Skippable;
    private bool m_Typing;

    public UnityEvent PrintCompleted
    {
        get { return m_PrintCompleted; }
    }

    public UnityEvent<string> CharacterPrinted
    {
        get { return m_CharacterPrinted; }
    }

    // delayBetweenChar < 0 means the default delay.
    public void TypeText(string text, bool skippable = false, float delayBetweenChar = -1f)
    {
        TypeTextWithPre(text, null, skippable, delayBetweenChar);
    }

    public void TypeTextWithPre(string text, string pretext, bool skippable = false, float delayBetweenChar = -1f)
    {
        m_PreText = pretext ?? "";
        m_PrintText = text ?? "";
        m_Printed = 0;
        m_Elapsed = 0f;
        // A zero delay makes Update's loop print every remaining character in a single frame.
        m_Delay = delayBetweenChar < 0f ? m_DefaultDelay : delayBetweenChar;
        m_Skippable = skippable;
        m_Typing = true;
        // Showing at once puts the pretext up on its own before the first character.
        Show();
    }

    public void Skip()
    {
        if (m_Typing && m_Skippable)
        {
            // Skip jumps straight to the end, so CharacterPrinted is not raised for the skipped
            // characters; only PrintCompleted is raised.
            m_Printed = m_PrintText.Length;
            Complete();
        }
    }

    public bool IsSkippable()
    {
        return m_Typing && m_Skippable;
    }

    void Update()
    {
        if (!m_Typing)
        {
            return;
        }
        m_Elapsed += Time.deltaTime;
        // This loop catches up on missed time. With a 0.05 s delay and a 0.12 s frame, two
        // characters print and 0.02 s carries over to the next frame; the loop stops as soon as
        // Complete clears m_Typing.
        while (m_Typing && m_Elapsed >= m_Delay)
        {
            m_Elapsed -= m_Delay;
            PrintNext();
        }
    }

    private void PrintNext()
    {
        // An empty text completes on the first step, one delay after the call, with no
        // CharacterPrinted.
        if (m_Printed >= m_PrintText.Length)
        {
            Complete();
            return;
        }
        // Tags are jumped over whole: for "<b>Hi</b>" the first step moves past "<b>" and prints
        // "H". Back-to-back tags are skipped in one step, a '<' with no later '>' prints as a
        // plain character, and a text that ends in a tag completes without a character event.
        while (m_PrintText[m_Printed] == '<' && Target() != null && Target().supportRichText)
        {
            int end = m_PrintText.IndexOf('>', m_Printed);
            if (end < 0)
            {
                break;
            }
            m_Printed = end + 1;
            if (m_Printed >= m_PrintText.Length)
            {
                Complete();
                return;
            }
        }
        string c = m_PrintText.Substring(m_Printed++, 1);
        Show();
        m_CharacterPrinted.Invoke(c);
        if (m_Printed >= m_PrintText.Length)
        {
            Complete();
        }
    }

    private void Complete()
    {
        // m_Typing is cleared first so that Update's catch-up loop stops. A PrintCompleted handler
        // that starts a new typing sets it again and keeps it.
        m_Typing = false;
        Show();
        m_PrintCompleted.Invoke();
    }

    private void Show()
    {
        if (Target() != null)
        {
            m_Text.text = m_PreText + m_PrintText.Substring(0, m_Printed);
        }
    }

    private Text Target()
    {
        if (m_Text == null)
        {
            m_Text = GetComponent<Text>();
        }
        return m_Text;
    }
}
