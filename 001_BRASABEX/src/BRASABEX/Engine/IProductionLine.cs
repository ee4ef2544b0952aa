/*
 * Makes, destroys and resets the products of one CFactoryMgr pool; the recycle strategy says
 * whether returned products are destroyed (Never), all kept (Always) or kept between a minimum and
 * a maximum with idle ones shrunk away (MinMaxShrink).
 */
namespace BRASABEX.Engine
{
    public enum EFactoryRecycleStrategy
    {
        Never,
        Always,
        MinMaxShrink,
    }

    public interface IProductionLine<T>
    {
        T Create(params object[] args);
        void Destroy(T product);
        void OnRecycle(T product);
        void OnReuse(T product, params object[] args);
    }
}
