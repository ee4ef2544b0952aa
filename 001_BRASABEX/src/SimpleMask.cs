/*
 * Computes a texture offset and scale for the _AlphaTex slot so that world xy times scale plus
 * offset puts this unrotated rect's centre at 0.5 and its edges at 0 and 1. It writes them into
 * each material in mats, at Start or from the Inspector context menu.
 */
using UnityEngine;

public class SimpleMask : MonoBehaviour
{
    public Material[] mats;

    private void Start()
    {
        Cacul_Trans();
    }

    [ContextMenu("cacul")]
    private void Cacul_Trans()
    {
        Vector2 scale1 = new Vector2(1f / transform.lossyScale.x, 1f / transform.lossyScale.y);

        Vector2 offset2 = new Vector2(-transform.position.x, -transform.position.y);

        RectTransform r = GetComponent<RectTransform>();
        Rect vb = r.rect;
        // Shifts from the pivot to the rect's centre, so offset2 ends up as the negated world
        // centre.
        offset2 += (Vector2)transform.right * (r.pivot.x - 0.5f) * vb.width * transform.lossyScale.x
                + (Vector2)transform.up * (r.pivot.y - 0.5f) * vb.height * transform.lossyScale.y;

        scale1.x /= vb.width;
        scale1.y /= vb.height;

        Vector2 one = Vector2.one;
        // Example: position x 2, pivot 0.5, width 4, scale 1 gives scale 0.25 and offset
        // -2*0.25+0.5 = 0, so world x 2 maps to 0.5 and x 4 maps to 1.
        offset2.x = offset2.x * scale1.x + one.x * 0.5f;
        offset2.y = offset2.y * scale1.y + one.y * 0.5f;

        Debug.Log(offset2);
        Debug.Log(scale1);

        for (int i = 0; i < mats.Length; i++)
        {
            mats[i].SetTextureOffset("_AlphaTex", offset2);
            mats[i].SetTextureScale("_AlphaTex", scale1);
        }
    }
}
