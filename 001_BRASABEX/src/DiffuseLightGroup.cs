/*
 * Drives the "_Color" of every listed material from a progress value by blending between c1 and c2
 * across the window from triggerPointStart to triggerPointEnd. Each material's starting color is
 * saved in Start and written back on destroy.
 */
using UnityEngine;
using System.Collections.Generic;

public class DiffuseLightGroup : MonoBehaviour
{
    public List<Material> mats = new List<Material>();
    List<Color> sourceCol = new List<Color>();

    public Color c1 = Color.red;
    public Color c2 = Color.green;

    public AnimationCurve lightCurve = AnimationCurve.Linear(0, 0, 1, 1);

    public float triggerPointStart = 0.66f;
    public float triggerPointEnd = 0.8f;

    float m_Proccess = -1;

    // Use this for initialization
    void Start()
    {
        for (int i = 0; i < mats.Count; i++)
        {
            sourceCol.Add(mats[i].GetColor("_Color"));
        }
        // -1 makes the first LightTrigger call with any other progress update the materials.
        m_Proccess = -1;
    }

    public void LightTrigger(float proccess)
    {
        // Repeating the same progress skips the material writes.
        if (m_Proccess == proccess)
            return;

        m_Proccess = proccess;

        float ht = proccess - triggerPointStart;

        // With the defaults 0.66 and 0.8, a progress of 0.73 gives ht 0.07 and rt 0.5, which is
        // halfway from c1 to c2.
        float rt = ht / (triggerPointEnd - triggerPointStart);

        rt = Mathf.Clamp01(rt);

        Color target = Color.Lerp(c1, c2, rt);
        for (int i = 0; i < mats.Count; i++)
        {
            mats[i].SetColor("_Color", target);
        }
    }

    private void OnDestroy()
    {
        // Saved colors are matched back to materials by list position.
        for (int i = 0; i < sourceCol.Count; i++)
        {
            mats[i].SetColor("_Color", sourceCol[i]);
        }
    }
}
