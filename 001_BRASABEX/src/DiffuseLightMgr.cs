/*
 * Forwards one progress value to each DiffuseLightGroup in its list, so all groups blend from the
 * same input.
 */
using UnityEngine;
using System.Collections.Generic;

public class DiffuseLightMgr : MonoBehaviour
{
    public System.Collections.Generic.List<DiffuseLightGroup> lights = new List<DiffuseLightGroup>();

	public void UpdateDiffuseLight(float proccess)
    {
        for(int i=0;i < lights.Count; i++)
        {
            lights[i].LightTrigger(proccess);
        }
    }
}
