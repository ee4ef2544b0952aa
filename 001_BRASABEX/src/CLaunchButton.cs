/*
 * A button of the launch window: Init puts the launch font on its labels, and a click on its
 * Button raises OnClick with this button.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class CLaunchButton : MonoBehaviour
{
    public event Action<CLaunchButton> OnClick;

    void Start()
    {
        GetComponentInChildren<Button>().onClick.AddListener(Click);
    }

    public void Init(Font font)
    {
        foreach (Text text in GetComponentsInChildren<Text>(true))
        {
            text.font = font;
        }
    }

    private void Click()
    {
        if (OnClick != null)
        {
            OnClick(this);
        }
    }
}
