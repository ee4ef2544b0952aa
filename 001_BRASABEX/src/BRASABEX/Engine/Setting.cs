/*
 * Shared constants: the 1920×1080 reference screen size, two name strings, and render queue
 * numbers matching Unity's built-in Background, Geometry, AlphaTest, Transparent and Overlay
 * queues.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using XLua;

namespace BRASABEX.Engine
{
  [ReflectionUse]
  public class Setting
  {
    public const int eScreenStdWidth = 1920;
    public const int eScreenStdHeight = 1080;

    public const string TopAnchor = "TopAnchor";
    public const string ChildBoxCollider = "ChildBoxCollider";

    //RenderMat Queue
    public const int RenderQueue_Background = 1000;
    public const int RenderQueue_Geometry = 2000;
    public const int RenderQueue_AlphaTest = 2450;
    public const int RenderQueue_Transparent = 3000;
    public const int RenderQueue_Overlay = 4000;
  }
}
