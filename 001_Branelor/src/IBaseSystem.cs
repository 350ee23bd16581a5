/*
 * The common contract every system here extends: it receives the IApi aggregate, takes an
 * assignable SystemID, has init and shutdown hooks, runs per-frame updates that take a float delta
 * time, and has a settable priority.
 */
namespace Branelor
{
    public interface IBaseSystem
    {
        void Inject(IApi api);
        void SetID(SystemID id);
        void Init();
        void Shutdown();
        void Update(float dt);
        void LateUpdate(float dt);

        SystemID id { get; }
        int priority { get; set; }

        void OnApplicationQuit();
    }
}
