/*
 * Keeps this object on a target model in each LateUpdate. It also places its NumLst and FootLst
 * children relative to the target's own axes.
 */
using UnityEngine;

public class UIAttachModel : MonoBehaviour
{
    /// <summary>
    /// 跟随的模型对象
    /// </summary>
    public GameObject m_TargetObject;

    public float m_NumOffset;

    /// <summary>
    /// UI偏移量
    /// </summary>
    public Vector3 m_NumOffset2;

    /// <summary>
    /// UI旋转量
    /// </summary>
    public Vector3 m_NumRotation;

    /// <summary>
    /// FootUI偏移量
    /// </summary>
    public Vector3 m_FootOffset;
    /// <summary>
    /// FootUI旋转量
    /// </summary>
    public Vector3 m_FootRotation;

    private GameObject m_NumObj;

    /// <summary>
    /// FootUI对象
    /// </summary>
    private GameObject m_FootObj;

    void Start()
    {
        // Both children must exist: Find returns null otherwise, and .gameObject then throws.
        m_NumObj = transform.Find("NumLst").gameObject;
        m_FootObj = transform.Find("FootLst").gameObject;
        // Calls LateUpdate directly so the children are placed as soon as they are found.
        LateUpdate();
    }

    void LateUpdate()
    {
        if (m_TargetObject != null)
        {
            transform.position = m_TargetObject.transform.position;
        }
        if (m_NumObj != null && m_TargetObject != null)
        {
            // Applies the Euler angles in the target's local frame, so the UI turns with the
            // model.
            m_NumObj.transform.rotation = m_TargetObject.transform.rotation * Quaternion.Euler(m_NumRotation);
            // Offset x moves along the target's forward and y along its up, and z is ignored; for
            // example, (2, 1, 0) puts the UI 2 units ahead of the target and 1 above it.
            m_NumObj.transform.position = m_TargetObject.transform.position + m_NumOffset2.x * m_TargetObject.transform.forward + m_NumOffset2.y * m_TargetObject.transform.up;
        }
        if (m_FootObj != null && m_TargetObject != null)
        {
            m_FootObj.transform.rotation = m_TargetObject.transform.rotation * Quaternion.Euler(m_FootRotation);
            m_FootObj.transform.position = m_TargetObject.transform.position + m_FootOffset.x * m_TargetObject.transform.forward + m_FootOffset.y * m_TargetObject.transform.up; ;
        }
    }
}
