/*
 * Called with a render object once it has loaded.
 */
namespace BRASABEX.Engine
{
    public delegate void RenderObjectLoadAction(CRenderObject renderObject);
}
