/*
 * Shows launch progress by stretching a mask image sideways: Init empties it, and SetProgress sets
 * its x scale to the value.
 */
using UnityEngine;
using UnityEngine.UI;

public class CLaunchProgressBar : MonoBehaviour
{
	public BRASABEX.UI.UGUISlicedProgressBar uGUISlicedProgressBar;

	[SerializeField]
	private Image m_Mask;

	// Use this for initialization
	public void Init(Font m_Font)
	{
		m_Mask.transform.localScale = new Vector3(0, 1, 1);
	}

	public void SetProgress(float value)
	{
		m_Mask.transform.localScale = new Vector3(value, 1, 1);
	}

	void OnDestroy()
	{
	}
}
