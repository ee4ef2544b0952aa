/*
 * Every LateUpdate forces the chosen local Euler axes of this object to zero, so any rotation
 * applied earlier in the frame keeps only the unlocked axes.
 */
using UnityEngine;
using DG.Tweening;

public class DoTweenPathRotationLocker : MonoBehaviour {
    public bool LockXRotation = false;
    public bool LockYRotation = false;
    public bool LockZRotation = false;

    Transform t;
    Vector3 temp1;
    Vector3 temp2 = new Vector3(0f, 0f, 0f);
    bool bInited = false;

    void Start()
    {
        t = gameObject.GetComponent<Transform>();
        if (t != null)
            bInited = true;
    }

    void LateUpdate()
    {
        if (bInited)
        {
            // Locked axes are set to 0, not held at their start value: (30, 45, 10) with Y locked
            // becomes (30, 0, 10).
            temp1 = t.localEulerAngles;
            temp2.x = LockXRotation ? 0f : temp1.x;
            temp2.y = LockYRotation ? 0f : temp1.y;
            temp2.z =  LockZRotation ? 0f : temp1.z;
            t.localEulerAngles = temp2;
        }
    }


}
