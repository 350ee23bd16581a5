/*
 * Records snapshots of type T and returns either all of them or those between two times.
 */
using UnityEngine;
using BRANELOR.API;

namespace Branelor.Gameplay
{
    public interface ISnapshotSystem<T> : IBaseSystem where T : ISnapshot
    {
        T TakeSnapshot();

        T[] GetSnapshots();
        T[] GetSnapshots(float startTime, float endTime);
    }
}
