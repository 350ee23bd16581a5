/*
 * Entity component restricting a spawn point to one Forces side.
 */
using BRANELOR.API;

namespace Branelor.Combat
{
    [System.Serializable]
    public struct SpawnPoint : IEntityComponent
    {
        public Forces m_allowedForce;
    }
}
