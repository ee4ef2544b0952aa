/*
 * Pinch-to-scale gesture for the AR scene: while two fingers move, the object's uniform scale
 * follows the change of their distance (a pinch across the whole screen width changes the scale
 * by Speed), kept between MinScale and MaxScale.
 */
using UnityEngine;

public class ARUIPinch : MonoBehaviour
{
    public float MinScale = 0.5f;
    public float MaxScale = 2f;
    public float Speed = 1f;

    private void Update()
    {
        if (Input.touchCount != 2)
            return;
        Touch t0 = Input.GetTouch(0);
        Touch t1 = Input.GetTouch(1);
        if (t0.phase != TouchPhase.Moved && t1.phase != TouchPhase.Moved)
            return;
        float prevDistance = ((t0.position - t0.deltaPosition) - (t1.position - t1.deltaPosition)).magnitude;
        float distance = (t0.position - t1.position).magnitude;
        float scale = transform.localScale.x + (distance - prevDistance) / Mathf.Max(1, Screen.width) * Speed;
        scale = Mathf.Clamp(scale, MinScale, MaxScale);
        transform.localScale = new Vector3(scale, scale, scale);
    }
}
