/*
 * Serializable per-path effect records are kept in a ScriptableObject list, with a dictionary
 * keyed by Path built from that list for lookups. AddOrUpdateInfo writes a record from a live
 * effect into both collections so they stay in step.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace BRASABEX.Engine
{
	[Serializable]
	public class CSerializeFXInfo
	{
		public string Path;//the fx'path,not include suffix
		public EnumFXType Type;
		public float Speed;
		public string KeyFrame;
		public string SufferKeyFrame;
	}

	/// <summary>
	/// 用于存储特效信息
	/// </summary>
	public class CGlobalFxInfo : ScriptableObject
	{
		public List<CSerializeFXInfo> m_FxInfos;
		public Dictionary<string, CSerializeFXInfo> m_FxInfoDict;

		void OnEnable()
		{
			InitDict();
		}

		public void InitDict()
		{
			// Built once per load; a repeated Path in the list makes Dictionary.Add throw.
			if (m_FxInfoDict == null)
			{
				m_FxInfoDict = new Dictionary<string, CSerializeFXInfo>();
				for (var i = 0; i < m_FxInfos.Count; i++)
				{
					m_FxInfoDict.Add(m_FxInfos[i].Path, m_FxInfos[i]);
				}
			}
		}

		/// <summary>
		/// Any effect type not matched below is recorded as WorldPosition.
		/// </summary>
		EnumFXType ToFxType(CBaseFX fx)
		{
			if (fx is CObjectFX)
			{
				return EnumFXType.Object;
			}
			else if (fx is CLinkFX)
			{
				return EnumFXType.Link;
			}
			else if (fx is CBulletFX)
			{
				return EnumFXType.Bullet;
			}
			else
			{
				return EnumFXType.WorldPosition;
			}
		}

		public void AddOrUpdateInfo(string path,CBaseFX fx)
		{
			InitDict();
			CSerializeFXInfo info;
			if(m_FxInfoDict.TryGetValue(path,out info))
			{
				//update
			}
			else
			{
				//create
				info = new CSerializeFXInfo();
				m_FxInfos.Add(info);
				m_FxInfoDict.Add(path, info);
			}
			info.Type = ToFxType(fx);
			info.Path = path;
			info.KeyFrame = fx.m_KeyFrame;
			info.SufferKeyFrame = fx.m_SufferKeyFrame;
			// Speed is written only for bullets; other records keep their previous value, or 0
			// when new.
			if(fx is CBulletFX)
			{
				info.Speed = (fx as CBulletFX).m_Speed;
			}
		}
	}
}
