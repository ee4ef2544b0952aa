/*
 * Keeps an object turned towards a camera (the assigned one, else the main camera) every frame,
 * like a billboard.
 */
using UnityEngine;

public class FaceToCameraHelper : MonoBehaviour
{
    public Camera targetCamera;

    void LateUpdate()
    {
        Camera cam = targetCamera != null ? targetCamera : Camera.main;
        if (cam != null)
        {
            transform.rotation = cam.transform.rotation;
        }
    }
}
