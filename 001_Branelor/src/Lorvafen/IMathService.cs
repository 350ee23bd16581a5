/*
 * Visibility queries from a viewer entity, either toward a target entity or toward a location with
 * a radius, at a chosen fidelity.
 */
using Branelor.Math;
using Branelor.Scenario;

namespace Branelor.Lorvafen
{
    public interface IMathService : IBaseLorvafenService
    {
        float GetEntityVisibility(SimulationID viewer, SimulationID target, Fidelity fidelity);
        float GetLocationVisibility(SimulationID viewer, Vector3 location, float radius, Fidelity fidelity, GlobalCoordinateSystem gcs);
    } 
}
