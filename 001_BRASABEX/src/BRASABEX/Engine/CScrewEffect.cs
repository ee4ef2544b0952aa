/*
 * Moves an object along a spiral around its parent's origin. Trigger places it at a random angle
 * on a circle of Radius, activates it and applies the child effects. Until StopTime, Update turns
 * and lifts it each frame while growing the radius, climb speed and turn speed each second. From
 * StopTime it hides its mesh, and once LifeTime has passed it destroys the object.
 */
using UnityEngine;

namespace BRASABEX.Engine
{
	public class CScrewEffect : MonoBehaviour
	{
		[HideInInspector] public float Radius;//半径
		[HideInInspector] public float Radius_Acceleration;//半径 加速度
		[HideInInspector] public float Y_Speed;//上升速度
		[HideInInspector] public float Y_Acceleration;//上升速度 加速度
		[HideInInspector] public float Angle_Speed;//角速度
		[HideInInspector] public float Angle_Acceleration;//角度 加速度
		[HideInInspector] public float LifeTime;//生命周期时长
		[HideInInspector] public float StopTime;//停止旋转的时间
		public float curTime;

		public void Trigger(CBaseFX fx)
		{
			// Both bounds are integers, so this is the int overload and the angle is a whole
			// degree from -180 to 179.
			float randomAngle = Random.Range(-180, 180);
			curTime = 0;
			transform.localPosition = Quaternion.Euler(0,randomAngle,0) * Vector3.right * Radius;
			gameObject.SetActive(true);
			CEffect[] comps = GetComponentsInChildren<CEffect>();
			for (int i = 0; i < comps.Length; i++)
				comps[i].Apply(fx);
		}

		private void Update()
		{
			curTime += Time.deltaTime;
			if (curTime < LifeTime)
			{
				if (curTime < StopTime)
				{
					Vector3 state = transform.localPosition;
					float yValue = state.y;
					state.y = 0;
					state = Quaternion.Euler(0, Angle_Speed * Time.deltaTime, 0) * state;
					// Renormalized each frame so the distance from the centre follows the current
					// Radius.
					state = state.normalized * Radius;
					yValue += Y_Speed * Time.deltaTime;
					state.y = yValue;
					// This also turns the object's facing; the position it sets is replaced on the
					// next line.
					transform.RotateAround(Vector3.zero, Vector3.up, Angle_Speed * Time.deltaTime);
					transform.localPosition = state;

					// Per-frame Euler step: Radius 1 with an acceleration of 0.5 reaches about 2
					// after 2 s.
					Radius += Radius_Acceleration * Time.deltaTime;
					Y_Speed += Y_Acceleration * Time.deltaTime;
					Angle_Speed += Angle_Acceleration * Time.deltaTime;
				}
				else
				{
					MeshRenderer mr = GetComponentInChildren<MeshRenderer>();
					if (mr != null)
					{
						mr.enabled = false;
					}
				}
			}
			else
			{
				GameObject.Destroy(gameObject);
			}
		}
	}
}
