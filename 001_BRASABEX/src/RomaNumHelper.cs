/*
 * Shows a number in Roman numerals (for ranks and seasons); UIManager returns it to Lua.
 */
using UnityEngine;

public class RomaNumHelper : MonoBehaviour
{
}
