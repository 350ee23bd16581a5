/*
 * Networking layer covering hosting, serving or joining a session, querying the local role and
 * connection, creating networked entities and mapping them to ulong ids, and sending combat,
 * input, scene, text, highlight, audio and time-of-day calls over the network.
 */
using UnityEngine;
using BRANELOR.API;
using Branelor.Events;
using Branelor.Combat;

namespace Branelor.Network
{
    public interface INetworkSystem : IBaseSystem
    {
        // -------------------------------
        // Properties
        int serverListenPort { get; set; }
        int maxPlayers { get; set; }


        // -------------------------------
        // Methods

        // Connection & Disconnection Management
        void StartHost();
        void StartHost(int port);
        void StartServer();
        void StartServer(int port);

        void ConnectClient();
        /// <summary>
        /// The four-argument form takes the same fields that ConnectClientEvent holds.
        /// </summary>
        void ConnectClient(string ip, int port, string clientName, string password);

        void Disconnect();

        // State
        bool IsServer();
        bool IsHost();
        bool IsClient();

        NetworkConnectionEndPoint GetConnectionEndPoint();
        NetworkConnectionState GetConnectionState();

        // Entity Creation
        void Create(string entityPath, Vector3 position, Quaternion rotation);
        /// <summary>
        /// Create overloads optionally add a Team and an ownerID; the event form also carries role,
        /// simulation id and location id, as CreateNetworkEntityEvent holds them.
        /// </summary>
        void Create(string entityPath, Vector3 position, Quaternion rotation, ulong ownerID);
        void Create(string entityPath, Vector3 position, Quaternion rotation, Team team);
        void Create(string entityPath, Vector3 position, Quaternion rotation, Team team, ulong ownerID);

        void Create(CreateNetworkEntityEvent e);

        // Network Entity Management
        ulong GetServerClientID();
        ulong GetLocalClientID();
        float GetNetworkTime();

        /// <summary>
        /// Entities and ulong network ids convert both ways; IsNetworkEntity checks whether an
        /// entity has such an id.
        /// </summary>
        Entity GetEntityFromNetworkID(ulong networkID);
        ulong GetNetworkIDFromEntity(Entity entity);
        bool IsNetworkEntity(Entity entity);
        bool IsMine(Entity entity);
        ulong GetOwner(Entity entity);

        // Functions

        void FireWeapon(Attack attack);
        /// <summary>
        /// NetworkAttack replaces Attack's attacker and weapon entities with a ulong attacker id
        /// and an int weaponSlot, the slot index IEquipmentSystem uses.
        /// </summary>
        void FireWeapon(NetworkAttack attack);

        /// <summary>
        /// Takes an explicit isMalfunctioned flag, where IEventRelaySystem has separate malfunction
        /// and repair calls.
        /// </summary>
        void MalfunctionEquipment(Entity item, bool isMalfunctioned, float duration);

        void SendInput(Entity networkEntity, KeyCode key);
        void SendInput(ulong networkEntity, KeyCode key);

        void ResetScene();
        void StartScene();

        void SendTextMessage(string message, float duration);
        /// <summary>
        /// Targeted overloads address a client by ulong id or a network entity; the plain form
        /// names no target.
        /// </summary>
        void SendTextMessage(ulong clientID, string message, float duration);
        void SendTextMessage(Entity networkEntity, string message, float duration);

        void SetHighlight(Entity networkEntity, bool highlight);
        void SetHighlight(ulong networkEntity, bool highlight);

        void PlayAudio(string audioClip, Vector3 position);
        void PlayAudio(ulong clientID, string audioClip, Vector3 position);
        void PlayAudio(Entity networkEntity, string audioClip, Vector3 position);

        void SetTimeOfDay(int hour);
    }
}
