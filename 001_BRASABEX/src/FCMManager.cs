using UnityEngine;

public class FCMManager : MonoBehaviour
{
    public static FCMManager Inst { get; private set; }


    public void initFCM()
    {
    }

    void Start()
    {
    }
}
