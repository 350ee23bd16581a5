/*
 * Callback type that receives the Collision for a registered interaction.
 */
namespace Branelor.Physics
{
    public delegate void OnPhysicsInteraction(Collision collision);
}
