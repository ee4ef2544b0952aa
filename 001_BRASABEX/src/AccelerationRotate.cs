/*
 * Tilts a camera and a canvas a little as the device is tilted (a parallax look): the accelerometer
 * is averaged over the last AvgCount frames, changes below changeThreshold are ignored, and the
 * angles are clamped to xRange/yRange and eased in with lerpFactor (x: camera, y: canvas).
 */
using System.Collections.Generic;
using UnityEngine;

public class AccelerationRotate : MonoBehaviour
{
    public Transform camTran;
    public Transform canvasTran;
    public float horizontalFactor = 10f;
    public float verticalFactor = 10f;
    public Vector3 changeThreshold = new Vector3(0.01f, 0.01f, 0.01f);
    public Vector2 lerpFactor = new Vector2(0.1f, 0.1f);
    public int AvgCount = 10;
    public Vector2 xRange = new Vector2(-10f, 10f);
    public Vector2 yRange = new Vector2(-10f, 10f);

    /// <summary>
    /// Sliding window of the latest accelerometer readings. Update averages it to smooth out
    /// jitter.
    /// </summary>
    private readonly Queue<Vector3> m_Samples = new Queue<Vector3>();
    /// <summary>
    /// The last average that passed the threshold. Each new average is compared with this value
    /// rather than with the previous frame, so slow drift still triggers an update once it adds up.
    /// </summary>
    private Vector3 m_Applied;
    private Vector2 m_Target;
    private Vector2 m_CamAngle;
    private Vector2 m_CanvasAngle;
    /// <summary>
    /// Rest rotations taken at start. Tilt offsets are multiplied onto them, and ClearData puts
    /// them back.
    /// </summary>
    private Quaternion m_CamRot;
    private Quaternion m_CanvasRot;
    private bool m_Running;

    public void StartApplyAccelerationForLua(GameObject canvas, GameObject orientationCamera)
    {
        // This must run before the fields are reassigned, so the previous camera and canvas get
        // their rest rotations back, not the new ones.
        ClearData();
        canvasTran = canvas != null ? canvas.transform : null;
        camTran = orientationCamera != null ? orientationCamera.transform : null;
        m_CamRot = camTran != null ? camTran.localRotation : Quaternion.identity;
        m_CanvasRot = canvasTran != null ? canvasTran.localRotation : Quaternion.identity;
        m_Running = true;
    }

    public void ClearData()
    {
        // The stored rest rotations are only restored while running. Before a start they do not
        // belong to the current transforms.
        if (m_Running)
        {
            if (camTran != null)
            {
                camTran.localRotation = m_CamRot;
            }
            if (canvasTran != null)
            {
                canvasTran.localRotation = m_CanvasRot;
            }
        }
        m_Running = false;
        m_Samples.Clear();
        m_Applied = Vector3.zero;
        m_Target = m_CamAngle = m_CanvasAngle = Vector2.zero;
    }

    void Update()
    {
        if (!m_Running)
        {
            return;
        }
        m_Samples.Enqueue(Input.acceleration);
        // The Max keeps at least one sample. With AvgCount 0, the loop would otherwise empty the
        // queue and the division below would give NaN.
        while (m_Samples.Count > Mathf.Max(1, AvgCount))
        {
            m_Samples.Dequeue();
        }
        Vector3 avg = Vector3.zero;
        foreach (Vector3 s in m_Samples)
        {
            avg += s;
        }
        avg /= m_Samples.Count;
        Vector3 diff = avg - m_Applied;
        if (Mathf.Abs(diff.x) >= changeThreshold.x || Mathf.Abs(diff.y) >= changeThreshold.y || Mathf.Abs(diff.z) >= changeThreshold.z)
        {
            m_Applied = avg;
            // Worked example with default factors: avg.y = -0.5 gives x = 5, which is inside [-10,
            // 10]. avg.x = 2 gives 20, which is clamped to 10.
            m_Target = new Vector2(Mathf.Clamp(-avg.y * verticalFactor, xRange.x, xRange.y), Mathf.Clamp(avg.x * horizontalFactor, yRange.x, yRange.y));
        }
        // The easing is per frame, not per second. With 0.1, a target of 5 is reached as 0.5, then
        // 0.95, and so on.
        m_CamAngle = Vector2.Lerp(m_CamAngle, m_Target, lerpFactor.x);
        m_CanvasAngle = Vector2.Lerp(m_CanvasAngle, m_Target, lerpFactor.y);
        if (camTran != null)
        {
            camTran.localRotation = m_CamRot * Quaternion.Euler(m_CamAngle.x, m_CamAngle.y, 0f);
        }
        if (canvasTran != null)
        {
            // The canvas uses negated angles, so it turns opposite to the camera.
            canvasTran.localRotation = m_CanvasRot * Quaternion.Euler(-m_CanvasAngle.x, -m_CanvasAngle.y, 0f);
        }
    }
}
