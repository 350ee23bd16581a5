/*
 * Declares a factory that yields a system of type T, given the registry and the conversion system.
 */
namespace Branelor
{
    public interface ISystemBootstrap<T> where T : IBaseSystem
    {
        T GetSystem(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem);
    }
}
