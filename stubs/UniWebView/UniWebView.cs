// Stand-in for the UniWebView plugin (old v2 API): UniWebView, UniWebViewEdgeInsets, UniWebViewTransitionEdge.
using System;
using System.Collections.Generic;
using System.IO;
using GooglePlayGames.OurUtils;
using UnityEngine;

public enum UniWebViewTransitionEdge
{
    None,
    Top,
    Left,
    Bottom,
    Right
}

public class UniWebViewEdgeInsets
{
    public int top;
    public int left;
    public int bottom;
    public int right;

    public UniWebViewEdgeInsets(int aTop, int aLeft, int aBottom, int aRight)
    {
        top = aTop;
        left = aLeft;
        bottom = aBottom;
        right = aRight;
    }
}

// Holds the handlers of OnReceivedMessage. The message type is the project's own UniWebViewMessage,
// which this assembly cannot name, so a message is built from the raw URL through the handler's signature.
public class UniWebViewMessageEvent
{
    private Delegate m_handlers;

    public static UniWebViewMessageEvent operator +(UniWebViewMessageEvent e, Delegate handler)
    {
        e = e ?? new UniWebViewMessageEvent();
        e.m_handlers = Delegate.Combine(e.m_handlers, handler);
        return e;
    }

    public static UniWebViewMessageEvent operator -(UniWebViewMessageEvent e, Delegate handler)
    {
        if (e != null)
        {
            e.m_handlers = Delegate.Remove(e.m_handlers, handler);
        }
        return e;
    }

    internal void Raise(UniWebView view, string rawMessage)
    {
        if (m_handlers == null)
        {
            return;
        }
        foreach (Delegate handler in m_handlers.GetInvocationList())
        {
            Type messageType = handler.Method.GetParameters()[1].ParameterType;
            handler.DynamicInvoke(view, Activator.CreateInstance(messageType, rawMessage));
        }
    }
}

public class UniWebView : MonoBehaviour
{
    public delegate void LoadCompleteDelegate(UniWebView webView, bool success, string errorMessage);
    public delegate void EvalJavaScriptFinishedDelegate(UniWebView webView, string result);

    private readonly List<string> m_schemes = new List<string>();
    private readonly List<string> m_scripts = new List<string>();

    public event LoadCompleteDelegate OnLoadComplete;
    public event EvalJavaScriptFinishedDelegate OnEvalJavaScriptFinished;
    public UniWebViewMessageEvent OnReceivedMessage;

    public string url;
    public UniWebViewEdgeInsets insets = new UniWebViewEdgeInsets(0, 0, 0, 0);
    public bool loadOnStart;
    public bool autoShowWhenLoadComplete;
    public bool toolBarShow;

    public Color BackgroundColor { get; private set; }
    public bool Visible { get; private set; }
    public IList<string> EvaluatedScripts { get { return m_scripts; } }

    public static UniWebViewEdgeInsets InsetsForScreen(RectTransform rect, RectTransform root)
    {
        return new UniWebViewEdgeInsets(0, 0, 0, 0);
    }

    public void AddUrlScheme(string scheme)
    {
        if (!m_schemes.Contains(scheme))
        {
            m_schemes.Add(scheme);
        }
    }

    public void SetBackgroundColor(Color color)
    {
        BackgroundColor = color;
    }

    public void Load()
    {
        string target = url;
        PlayGamesHelperObject.RunOnGameThread(() =>
        {
            string error = null;
            if (string.IsNullOrEmpty(target))
            {
                error = "empty url";
            }
            else if (target.StartsWith("file://", StringComparison.OrdinalIgnoreCase) && !File.Exists(new Uri(target).LocalPath))
            {
                error = "file not found: " + target;
            }
            OnLoadComplete?.Invoke(this, error == null, error);
            if (error == null && autoShowWhenLoadComplete)
            {
                Show(false, UniWebViewTransitionEdge.None, 0.4f, null);
            }
        });
    }

    /// <summary>
    /// Fade, edge and duration are ignored and finishAction runs at once, whereas the plugin calls
    /// it after the transition ends.
    /// </summary>
    public void Show(bool fade, UniWebViewTransitionEdge direction, float duration, Action finishAction)
    {
        Visible = true;
        finishAction?.Invoke();
    }

    public void Hide(bool fade, UniWebViewTransitionEdge direction, float duration, Action finishAction)
    {
        Visible = false;
        finishAction?.Invoke();
    }

    /// <summary>
    /// No script runs: the result is always an empty string, unlike the plugin, which returns what
    /// the page evaluated.
    /// </summary>
    public void EvaluatingJavaScript(string javaScript)
    {
        m_scripts.Add(javaScript);
        PlayGamesHelperObject.RunOnGameThread(() => OnEvalJavaScriptFinished?.Invoke(this, string.Empty));
    }

    // The page's bridge messages arrive here by name, as the native side sends them.
    public void ReceivedMessage(string rawMessage)
    {
        int end = rawMessage == null ? -1 : rawMessage.IndexOf("://", StringComparison.Ordinal);
        if (end > 0 && m_schemes.Contains(rawMessage.Substring(0, end)) && OnReceivedMessage != null)
        {
            OnReceivedMessage.Raise(this, rawMessage);
        }
    }
}
