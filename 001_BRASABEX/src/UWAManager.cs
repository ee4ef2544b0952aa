/*
 * Keeps one manager object alive across scene loads and reports whether the running player is a
 * development build.
 */
using UnityEngine;
public class UWAManager : MonoBehaviour
{
    static UWAManager _instance;

    public static UWAManager Instance
    {
        get
        {
            // Searches loaded objects only while nothing is cached; if none exists, it returns
            // null.
            if (_instance == null) _instance = FindObjectOfType<UWAManager>();
            return _instance;
        }
    }

    void Awake()
    {
        DontDestroyOnLoad(gameObject);
        if (IsDevelopmentBuild())
        {
        }
    }
    public bool IsDevelopmentBuild()
    {
        return Debug.isDebugBuild;
    }
}
