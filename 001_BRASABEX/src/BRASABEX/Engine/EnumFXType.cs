/*
 * The kind of root controller an effect prefab carries, as stored in the effect catalogue.
 */
namespace BRASABEX.Engine
{
    public enum EnumFXType
    {
        Object,
        Link,
        Bullet,
        WorldPosition,
    }
}
