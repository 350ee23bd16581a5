/*
 * Collects requests for weapon fire and reload, equipment malfunction and repair, text messages,
 * highlighting, audio, input and time of day behind one system; most calls have a same-named
 * counterpart in INetworkSystem.
 */
using UnityEngine;
using BRANELOR.API;

namespace Branelor.Combat
{
    public interface IEventRelaySystem : IBaseSystem
    {
        void FireWeapon(Entity shooter, Entity weapon, Ray trajectory);
        void ReloadWeapon(Entity reloader, Entity weapon);
        void MalfunctionEquipment(Entity item, float duration);
        void RepairEquipment(Entity item, float duration);
        void SendTextMessage(string message, float duration);
        /// <summary>
        /// Overloads taking a receiver entity address one recipient; the others name no recipient.
        /// </summary>
        void SendTextMessage(Entity receiver, string message, float duration);
        void SetHighlight(Entity entity, bool highlight);
        void PlayAudio(string audioClip, Vector3 position);
        void PlayAudio(Entity receiver, string audioClip, Vector3 position);
        void SendInput(Entity sender, KeyCode key);
        void SetTimeOfDay(int hour);
    }
}
