// Stand-in for the UniGif library: the UniGifImage component (used as a component type only).
using UnityEngine;

public class UniGifImage : MonoBehaviour
{
}
