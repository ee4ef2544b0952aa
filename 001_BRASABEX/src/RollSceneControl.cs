/*
 * Drives the rolling (day-cycle) scene: its progress runs from 0 to 1 over rollDuration seconds and
 * starts again; Lua may also set the progress directly.
 */
using UnityEngine;

public class RollSceneControl : MonoBehaviour
{
    public float rollDuration = 60f;
    public bool autoRoll = true;

    private float m_Progress;

    public float GetCurRollProgress()
    {
        return m_Progress;
    }

    public void SetRollProgress(float progress)
    {
        m_Progress = Mathf.Repeat(progress, 1f);
    }

    void Update()
    {
        if (autoRoll && rollDuration > 0f)
        {
            SetRollProgress(m_Progress + Time.deltaTime / rollDuration);
        }
    }
}
