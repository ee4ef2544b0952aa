/*
 * Gives each component type T one instance across scenes. Instance returns the cached component if
 * there is one. Otherwise it uses any T already present in the scene. Failing that, it creates a
 * new GameObject carrying T. Awake caches the component when nothing is cached yet, so a T placed
 * in the scene becomes the instance.
 */
using UnityEngine;

public class SingletonBehaviour<T> : MonoBehaviour where T:MonoBehaviour {
    private static T instance;
    private static bool isShuttingDown = false;

    public static T Instance
    {
        get
        {
            if (isShuttingDown)
            {
                return null;
            }

            if (instance == null) {
                instance = (T)FindObjectOfType (typeof(T));

                if (instance == null) {
                    GameObject o = new GameObject ();
                    o.name = typeof (T).ToString ();
                    // DontDestroyOnLoad keeps the new object alive through scene loads, so later
                    // reads still find the cached component.
                    DontDestroyOnLoad (o);

                    instance = o.AddComponent<T> ();
                    if (instance == null) {
                        Debug.LogError ("An instance of " + typeof(T) +
                            " is needed in the scene, but there is none.");
                    }
                }
            }
            
            return instance;
        }
    }

    protected virtual void Awake () {
        if (instance == null) {
            instance = this.gameObject.GetComponent<T> ();
        }
    }

    public virtual void UnInit () {
    }
}
