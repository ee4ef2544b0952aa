/*
 * Keeps a UI element over a 3D object: each frame the target is projected through the given
 * camera and the element is placed at that point of the UI root. Nothing moves while the target
 * is behind the camera.
 */
using UnityEngine;

public class GameObject2UIPos : MonoBehaviour
{
    private RectTransform m_Root;
    private Camera m_Camera;
    private Transform m_Target;
    private Camera m_UICamera;

    public void Setup(RectTransform root, Camera cam, Transform target)
    {
        m_Root = root;
        m_Camera = cam;
        m_Target = target;
        Canvas canvas = root != null ? root.GetComponentInParent<Canvas>() : null;
        m_UICamera = canvas != null && canvas.renderMode != RenderMode.ScreenSpaceOverlay ? canvas.worldCamera : null;
        UpdatePosition();
    }

    private void LateUpdate()
    {
        UpdatePosition();
    }

    private void UpdatePosition()
    {
        if (m_Root == null || m_Camera == null || m_Target == null)
            return;
        Vector3 screen = m_Camera.WorldToScreenPoint(m_Target.position);
        if (screen.z < 0f)
            return;
        Vector2 local;
        if (RectTransformUtility.ScreenPointToLocalPointInRectangle(m_Root, new Vector2(screen.x, screen.y), m_UICamera, out local))
            transform.position = m_Root.TransformPoint(new Vector3(local.x, local.y, 0f));
    }
}
