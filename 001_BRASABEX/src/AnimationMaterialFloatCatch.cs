/*
 * Copies the public value into the float property named propertyName on the material of this
 * object's UI Graphic, each frame in Update and whenever Inspector values change (OnValidate); the
 * material is fetched once and cached in mat.
 */
using UnityEngine;
using UnityEngine.UI;

public class AnimationMaterialFloatCatch : MonoBehaviour
{
    public string propertyName = string.Empty;
    public float value;
    private Material mat;

    private void OnValidate()
    {
        if (mat == null)
        {
            Graphic go = transform.GetComponent<Graphic>();
            mat = go.material;
            if (mat == null)
            {
                return;
            }
        }
        mat.SetFloat(propertyName, value);
    }

    private void Update()
    {
        if (mat == null)
        {
            Graphic go = transform.GetComponent<Graphic>();
            mat = go.material;
            if (mat == null)
            {
                return;
            }
        }
        mat.SetFloat(propertyName, value);
    }
}
