/*
 * Publishes the last-awakened component as a static instance; its other methods are empty.
 */
using UnityEngine;

public class FCMManager : MonoBehaviour
{
    public static FCMManager Inst { get; private set; }


    void Awake()
    {
        Inst = this;
    }

    public void initFCM()
    {
    }

    void Start()
    {
    }
}
