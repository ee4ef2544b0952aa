/*
 * Pool of reusable UI objects: parked objects lie inactive under this object.
 */
using UnityEngine;

namespace RENNOTIA
{
    public class ResourceManager : MonoBehaviour
    {
        public static ResourceManager Instance;

        void Awake()
        {
            Instance = this;
        }

        void OnDestroy()
        {
            if (Instance == this)
            {
                Instance = null;
            }
        }
    }
}
