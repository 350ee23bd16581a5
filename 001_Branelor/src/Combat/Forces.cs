/*
 * Sides a SpawnPoint can allow; None is 0, so unset fields default to it.
 */
namespace Branelor.Combat
{
    public enum Forces
    {
        None,
        Blufor,
        Opfor,
        Civilian
    }
}
