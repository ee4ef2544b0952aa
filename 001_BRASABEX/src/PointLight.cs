/*
 * Empty marker component whose objects PointLightMgr collects as light positions.
 */
using UnityEngine;

public class PointLight : MonoBehaviour
{
}
