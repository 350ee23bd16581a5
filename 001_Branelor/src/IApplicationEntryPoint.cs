/*
 * Declares the application lifecycle hooks. InitApi takes no IApi, while the update, shutdown and
 * init-complete hooks each receive one. The bootstrap hook receives the registry and the
 * conversion system.
 */
namespace Branelor
{
    public interface IApplicationEntryPoint
    {
        void InitApi();

        void UpdateApi(IApi api);

        void ShutdownApi(IApi api);

        void OnApiInitComplete(IApi api);

        void BoostrapSystemsInit(ISystemAccessSystem systemAccessor, IEntityConversionSystem conversionSystem);
    }
}
