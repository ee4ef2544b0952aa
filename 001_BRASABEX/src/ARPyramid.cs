/*
 * The pyramid model shown in the AR view: it turns slowly about its vertical axis while shown.
 */
using UnityEngine;

public class ARPyramid : MonoBehaviour
{
    public float rotateSpeed = 30f;

    public void SetVisible(bool visible)
    {
        gameObject.SetActive(visible);
    }

    void Update()
    {
        transform.Rotate(0f, rotateSpeed * Time.deltaTime, 0f);
    }
}
