/*
 * Moves an object along a quadratic Bezier curve from a start point through a control point's pull
 * to an end point in a given time, then calls back.
 */
using System;
using UnityEngine;

public class CustomBezierMove : MonoBehaviour
{
    private Vector3 m_From;
    private Vector3 m_Control;
    private Vector3 m_To;
    private float m_Duration;
    private float m_Elapsed;
    private bool m_Moving;
    private Action m_OnComplete;

    public bool IsMoving
    {
        get { return m_Moving; }
    }

    public void StartMove(Vector3 from, Vector3 control, Vector3 to, float duration, Action onComplete = null)
    {
        m_From = from;
        m_Control = control;
        m_To = to;
        m_Duration = duration;
        m_Elapsed = 0f;
        m_OnComplete = onComplete;
        m_Moving = true;
        transform.position = from;
    }

    public static Vector3 Evaluate(Vector3 from, Vector3 control, Vector3 to, float t)
    {
        float u = 1f - t;
        return u * u * from + 2f * u * t * control + t * t * to;
    }

    void Update()
    {
        if (!m_Moving)
        {
            return;
        }
        m_Elapsed += Time.deltaTime;
        float t = m_Duration > 0f ? Mathf.Clamp01(m_Elapsed / m_Duration) : 1f;
        transform.position = Evaluate(m_From, m_Control, m_To, t);
        if (t >= 1f)
        {
            m_Moving = false;
            if (m_OnComplete != null)
            {
                m_OnComplete();
            }
        }
    }
}
