/*
 * Shows a message with a localized title and OK/Cancel labels, displaying only the buttons whose
 * action is non-null. Show stores the actions, caches the button positions once, lays out the
 * buttons and activates the dialog. Click handlers are attached only while the object is enabled,
 * and each click closes the dialog before running its action.
 */
using UnityEngine;
using UnityEngine.UI;
using System;

public class CLaunchMessageBox : MonoBehaviour
{
	[SerializeField] private Text m_MessageText;
	[SerializeField] private Text m_TitleText;
	[SerializeField] private CLaunchButton m_OkButton;
	[SerializeField] private Text m_OkText;
	[SerializeField] private CLaunchButton m_CancelButton;
	[SerializeField] private Text m_CancelText;

	public System.Action OnOkButtonClick;
	private System.Action OnCancelButtonClick;

	/// <summary>
	/// Set on the first Show so the authored positions are captured before any centring moves a
	/// button; capturing on a later call could record a centred position instead.
	/// </summary>
	private bool m_BtnPosInited = false;
	private Vector3 m_OkBtnPos;
	private Vector3 m_CancelBtnPos;
	public void Init(Font m_Font)
	{
		m_MessageText.font = m_Font;
		m_OkButton.Init(m_Font);
		m_CancelButton.Init(m_Font);
	}

	void OnDestroy()
	{
		if (m_MessageText != null)
		{
			m_MessageText.font = null;
		}

		OnOkButtonClick = null;
		OnCancelButtonClick = null;
	}


	public void InitLanguageInfo(string strTitle, string strOk, string strCancel)
	{
		this.m_TitleText.text = strTitle;
		this.m_OkText.text = strOk;
		this.m_CancelText.text = strCancel;
	}

	public void Show(string msg, System.Action okAction = null, System.Action cancelAction = null)
	{
		m_MessageText.text = msg;
		this.OnOkButtonClick = okAction;
		this.OnCancelButtonClick = cancelAction;

		if (!m_BtnPosInited)
        {
			m_BtnPosInited = true;
			m_OkBtnPos = m_OkButton.gameObject.transform.localPosition;
			m_CancelBtnPos = m_CancelButton.gameObject.transform.localPosition;
		}

		m_OkButton.gameObject.SetActive(OnOkButtonClick != null);
		m_CancelButton.gameObject.SetActive(OnCancelButtonClick != null);
		if (OnOkButtonClick != null && OnCancelButtonClick != null)
        {
			m_OkButton.gameObject.transform.localPosition = m_OkBtnPos;
			m_CancelButton.gameObject.transform.localPosition = m_CancelBtnPos;
		}
        else
        {
			if (OnOkButtonClick != null)
            {
				// A lone button goes to the midpoint of the two cached positions, e.g. OK at
				// (-100,0,0) and Cancel at (100,0,0) gives (0,0,0).
				m_OkButton.gameObject.transform.localPosition = (m_OkBtnPos + m_CancelBtnPos) * 0.5f;
            }

			if (OnCancelButtonClick != null)
			{
				m_CancelButton.gameObject.transform.localPosition = (m_OkBtnPos + m_CancelBtnPos) * 0.5f;
			}
		}

		// Activating runs OnEnable, which subscribes the click handlers.
		this.gameObject.SetActive(true);
	}

	public void Close()
	{
		this.gameObject.SetActive(false);
	}

	void OnEnable()
	{
		m_OkButton.OnClick += OkButtonClick;
		m_CancelButton.OnClick += CancelButtonClick;
	}

	void OnDisable()
	{
		m_OkButton.OnClick -= OkButtonClick;
		m_CancelButton.OnClick -= CancelButtonClick;
	}

	void OkButtonClick(CLaunchButton button)
	{
		// Closing first unsubscribes the handlers through OnDisable, and lets an action that calls
		// Show reopen the dialog without it being hidden afterwards.
		Close();
		if (this.OnOkButtonClick != null)
		{
			this.OnOkButtonClick();
		}
	}

	void CancelButtonClick(CLaunchButton button)
	{
		Close();
		if (this.OnCancelButtonClick != null)
		{
			this.OnCancelButtonClick();
		}
	}
}
