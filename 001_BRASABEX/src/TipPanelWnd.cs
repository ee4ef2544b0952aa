/*
 * Hides the panel on Start and wires its child BgBtn's click to hide it again.
 */
using UnityEngine;

public class TipPanelWnd : MonoBehaviour
{
	// Use this for initialization
	void Start()
	{
		gameObject.SetActive(false);

		Transform BgBtn = transform.Find("BgBtn");
		UnityEngine.UI.Button btn = BgBtn.GetComponent<UnityEngine.UI.Button>();
		btn.onClick.AddListener(() =>
		{
			gameObject.SetActive(false);
		});
	}
}
