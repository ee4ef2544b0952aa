/*
 * Spawns spiralling copies of a prefab at a fixed interval for a set time after Apply. Apply
 * stores the effect and resets both timers. Update then calls BeginTrigger each time the interval
 * passes. BeginTrigger clones the prefab beside it, rolls its motion values through RandomParams
 * and triggers the clone's CScrewEffect with the stored effect.
 */
using UnityEngine;

namespace BRASABEX.Engine
{
    class CScrewEffectMgr : CEffect
    {
        [Header("作用物体")]
        public GameObject prefab;
        [Header("半径基准值")]
        public float Radius = 1;        //旋转半径基准值
        [Header("半径扩散随机值")]
        public float Radius_Random = 2; //旋转半径扩散随机值
        [Header("最大半径值")]
        public float Radius_Max = 6; //最大半径扩散值
        [Header("垂直速度基准值")]
        public float Y_Speed = 9;        //垂直速度
        [Header("垂直速度随机值")]
        public float Y_Speed_Random = 2; //垂直速度随机
        [Header("角速度基准值")]
        public float Angle_Speed = 90;   //角速度
        [Header("角加速度")]
        public float Angle_Acceleration = 90; //角加速度
        [Header("角速度随机值")]
        public float Angle_Speed_Random = 90; //角速度随机
        [Header("生命时长")]
        public float LifeTime = 1;       //整体生命时间
        [Header("停止运动时刻：给爆炸特效用")]
        public float StopTime = 0.7f;    //停滞时精灵运动时间
        [Header("触发事件间隔")]
        public float TriggerInterval = 0.2f;//触发事件间隔

        /// <summary>
        /// Set only by Apply, so no copies are spawned before the effect is applied, and
        /// BeginTrigger always has the stored effect to pass on.
        /// </summary>
        private bool m_BeginTrigger = false;
        /// <summary>
        /// curTime counts toward the next spawn and restarts at each one; curPastTime counts toward
        /// m_Duration.
        /// </summary>
        private float curTime;
        private float curPastTime;

        [Header("持续时间")]
        public float m_Duration = 5;

        public override float Duration { get { return m_Duration; } }

        private CBaseFX m_BaseFx;
        public override void Apply(CBaseFX fx)
        {
            m_BaseFx = fx;

            m_BeginTrigger = true;
            curTime = 0;
            curPastTime = 0;
        }

        public void BeginTrigger()
        {
            var go = Object.Instantiate(prefab);
            // The clone takes the prefab's own parent, so copies sit beside the template and not
            // under it; the prefab needs a CScrewEffect component.
            go.transform.parent = prefab.transform.parent;

            var screw = go.GetComponent<CScrewEffect>();

            RandomParams(screw);

            screw.Trigger(m_BaseFx);
        }

        public void RandomParams(CScrewEffect effect)
        {
            effect.LifeTime = LifeTime;
            // The radius falls between Radius and Radius + Radius_Random, and the radius
            // acceleration is what remains up to Radius_Max; with the defaults, a radius of 2.5
            // gets 3.5.
            effect.Radius = Radius + Random.value * Radius_Random;
            effect.Radius_Acceleration = Radius_Max - effect.Radius;

            effect.Y_Speed = Y_Speed + Y_Speed_Random * Random.value;
            
            // One random sign flips both speed and acceleration, so about half the copies spin the
            // other way yet still speed up in their own direction.
            var angle_sign = Random.value > 0.5f ? 1 : -1;
            effect.Angle_Speed = (Angle_Speed + Random.value * Angle_Speed_Random) * angle_sign;
            effect.Angle_Acceleration = Angle_Acceleration * angle_sign;

            effect.StopTime = StopTime;
        }

        void Update()
        {
            curPastTime += Time.deltaTime;

            if(m_BeginTrigger && curPastTime < m_Duration)
            {
                curTime += Time.deltaTime;

                // A spawn fires on the first frame the counter passes the interval and the
                // overshoot is dropped, so with the defaults (0.2 over 5) fewer than 25 copies are
                // made.
                if(curTime>TriggerInterval)
                {
                    curTime = 0;
                    BeginTrigger();
                }
            }
        }
    }
}
