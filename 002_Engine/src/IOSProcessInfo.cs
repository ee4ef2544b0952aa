/*
 * Declares IOSProcessInfo as an empty class holding no data or behaviour.
 */
using UnityEngine;

public class IOSProcessInfo {
}
