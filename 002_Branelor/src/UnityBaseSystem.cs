namespace Branelor
{
    /// <summary>
    /// Base of the Unity-side systems: a BaseSystem that also reaches the game-object and
    /// component systems. Both are looked up through the registry when first used, because
    /// the transform and game-object systems depend on each other.
    /// </summary>
    public abstract class UnityBaseSystem : BaseSystem
    {
        protected UnityGameObjectSystem gameObjectSystem
        {
            get { return GetSystem<UnityGameObjectSystem>(); }
        }

        protected UnityMonoComponentSystem compSystem
        {
            get { return GetSystem<UnityMonoComponentSystem>(); }
        }

        protected T GetSystem<T>() where T : IBaseSystem
        {
            return api.systemAccessor.GetSystem<T>();
        }
    }
}
