/*
 * Declares IOSBrightness as an empty class holding no data or behaviour.
 */
using UnityEngine;

public class IOSBrightness {
}
