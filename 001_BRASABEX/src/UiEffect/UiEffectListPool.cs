/*
 * Hands out and takes back lists of T through one static pool per element type, built with an
 * action that empties a list.
 */
using UnityEngine.Events;
using System.Collections.Generic;
namespace UiEffect{

    public static class UiEffectListPool<T>  {
        private static readonly UiEffectObjectPool<List<T>> s_ListPool = new UiEffectObjectPool<List<T>>(null, l => l.Clear());

        // 获取
        public static List<T> Get()
        {
          return s_ListPool.Get();
        }

        // 释放
        public static void Release(List<T> toRelease)
        {
          s_ListPool.Release(toRelease);
        }
    }
}
