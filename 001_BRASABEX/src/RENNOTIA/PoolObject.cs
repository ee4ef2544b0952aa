/*
 * Tags a GameObject with a pool name and pooled flag.
 */
using UnityEngine;

namespace RENNOTIA
{
	[DisallowMultipleComponent]
	[AddComponentMenu("")]
	public class PoolObject : MonoBehaviour
	{
		public string poolName;
		public bool isPooled = false;
	}
}
