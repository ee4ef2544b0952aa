/*
 * Counts a Text label from startNum to endNum over duration seconds. Play resets state, stores the
 * parameters and enables the component. Update advances time and writes the interpolated value; on
 * finishing it writes endNum, disables itself, clears state and then runs the callback.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class UGUINumJump : MonoBehaviour
{
    /// <summary>
    /// 起始数字
    /// </summary>
    public int startNum;
    /// <summary>
    /// 结束数字
    /// </summary>
    public int endNum;
    /// <summary>
    /// 经历的时间
    /// </summary>
    public float duration;
    /// <summary>
    /// 经历的时间
    /// </summary>
    float elapseTime;
    /// <summary>
    /// 是否忽略时间速度
    /// </summary>
    public bool ignoreTimeScale;
    /// <summary>
    /// text
    /// </summary>
    public Text textLabel;
    /// <summary>
    /// 格式化字符串
    /// </summary>
    public string formatStr;

    Action endCb;

    void Awake()
    {
        textLabel = GetComponent<Text>();
    }

    void Start()
    {

    }

    void Update()
    {
        elapseTime += (ignoreTimeScale ? Time.unscaledDeltaTime : Time.deltaTime);
        //结束时间·
        if (elapseTime >= duration || elapseTime < 0f)
        {
            SetText(endNum);
            enabled = false;
            // The callback is copied before Reset clears endCb, so it may call Play again.
            Action cb = endCb;
            Reset();
            if (cb != null)
                cb();
            return;
        }
        // For example, 0 to 100 over 2 s with 0.5 s elapsed gives 25; the cast truncates toward
        // zero.
        int jumpNum = (int)(Mathf.Lerp(startNum, endNum, elapseTime / duration));
        SetText(jumpNum);
    }

    void SetText(int num)
    {
        if (string.IsNullOrEmpty(formatStr))
        {
            textLabel.text = num.ToString();
        }
        else
        {
            textLabel.text = string.Format(formatStr, num);
        }
    }

    /// <summary>
    /// formatStr is not cleared here; Unity also calls a method named Reset when the component is
    /// reset in the editor.
    /// </summary>
    void Reset()
    {
        startNum = 0;
        endNum = 0;
        duration = 0;
        elapseTime = 0;
        ignoreTimeScale = false;
        endCb = null;
    }

    public void Play(int startNum, int endNum, float duration, string formatStr = null, Action endCb = null)
    {
        Reset();
        this.enabled = true;
        this.startNum = startNum;
        this.endNum = endNum;
        this.duration = duration;
        this.formatStr = formatStr;
        this.endCb = endCb;
    }
}
