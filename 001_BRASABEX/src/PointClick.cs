/*
 * Opens the TipsPanel on click and writes the parent object's name into its Text. The panel is
 * found by path in Awake.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class PointClick : MonoBehaviour,IPointerClickHandler {

    private Text m_Text;
    private GameObject m_Panel;

    void Awake () {
        // GameObject.Find skips inactive objects, so the panel must be active when Awake runs.
        m_Panel = GameObject.Find("UICanvas/TipsPanel");
        var t = m_Panel.transform.Find("Text");
        m_Text = t.GetComponent<Text>();
    }
    
    // Update is called once per frame
    void Update () {
		
	}

    public void OnPointerClick(PointerEventData eventData)
    {
        m_Panel.SetActive(true);
        m_Text.text = transform.parent.name;
    }
}
