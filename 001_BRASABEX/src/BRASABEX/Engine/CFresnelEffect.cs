/*
 * Overlays a fresnel tint on the meshes of an object effect's render object by swapping each
 * renderer's shared materials for tinted copies, then puts the originals back on Unload. Apply
 * records the original arrays per renderer in m_OldMaterial. Unload uses that record both to
 * restore the originals and to tell clones from originals, so it must follow Apply on the same
 * renderers.
 */
using System.Collections.Generic;
using UnityEngine;

namespace BRASABEX.Engine
{
	public class CFresnelEffect : CEffect
	{
		[HideInInspector] public bool m_Loop;
		[Header("菲涅尔颜色")]
		public Color m_FresnelColor = Color.white;

		[Header("持续时间")] public float m_Duration;

		public override void Apply(CBaseFX fx)
		{
			base.Apply(fx);
			// 找到需要添加效果的renderer
			CRenderObject ro = fx is CObjectFX ? (fx as CObjectFX).GetRenderObject() : null;
			if (ro == null)
			{
				return;
			}

			m_OldMaterial = new Dictionary<Renderer, Material[]>();
			Renderer[] renderers = ro.GetComponentsInChildren<Renderer>();
			foreach (Renderer r in renderers)
			{
				if (r is MeshRenderer || r is SkinnedMeshRenderer)
				{
					// sharedMaterials returns a fresh array on each read, so mats can be edited
					// while the copy stored on the next line keeps the originals.
					Material[] mats = r.sharedMaterials;
					m_OldMaterial.Add(r, r.sharedMaterials);
					int matLen = mats.Length;
					for (int i = 0; i < matLen; ++i)
					{
						// Materials on this shader are left as they are; all others are cloned so
						// the shared original is not tinted for its other users.
						if(mats[i].shader.name!= "L10/ScreenFX/OcclusionEffect")
						{
							mats[i] = new Material(mats[i]);
							mats[i].EnableKeyword("FRESNEL_ON");
							mats[i].SetColor("_FresnelColor", m_FresnelColor);
						}
					}
					r.sharedMaterials = mats;
				}
			}
		}
		private Dictionary<Renderer, Material[]> m_OldMaterial;

		public override float Duration
		{
			// Negative means looping; e.g. 3 s at play speed 1.5 gives 2 s.
			get { return m_Loop ? -1 : m_Duration / m_PlaySpeed; }
		}

		public override void Unload() 
		{
			if (m_OldMaterial == null)
			{
				return;
			}

			foreach (var r in m_OldMaterial)
			{
				Renderer render = r.Key;

				Material[] mats = render.sharedMaterials;
				int matLen = mats.Length;
				for (int i = 0; i < matLen; ++i)
				{
					// A slot that differs from the recorded original holds a clone made by Apply,
					// so only clones are destroyed.
					if (mats[i] != r.Value[i])
					{
						GameObject.Destroy(mats[i]);
					}
				}

				foreach (Material material in render.sharedMaterials)
				{
					material.DisableKeyword("FRESNEL_ON");
				}
				render.sharedMaterials = r.Value;
			}

			m_OldMaterial = null;
		}
	}
}
