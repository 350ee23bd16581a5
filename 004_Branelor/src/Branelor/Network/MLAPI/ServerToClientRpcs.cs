/*
 * Receives server-issued remote calls on clients and turns each one into local work, either by
 * dispatching a simulation event or by calling a game system fetched through api.systemAccessor.
 * NetworkStart registers the instance on MLAPINetworkSystem so server code can reach it. Every
 * ClientRpc runs on every client, so per-client methods carry a client ID and return early on the
 * others. Entities arrive as network IDs plus equipment slots and are turned back into local
 * Entity values before use. Most handlers return quietly when a system they need isn't registered.
 */
using Branelor.Combat;
using Branelor.Events;
using Branelor.Rendering;
using Branelor.UI;
using MLAPI;
using MLAPI.Messaging;
using MLAPI.Serialization;
using System;
using UnityEngine;

namespace Branelor.Network.MLAPI
{
    public class ServerToClientRpcs : NetworkBehaviour
    {
        /// <summary>
        /// Effect names kept as public Unity fields, so each instance can set them in the
        /// Inspector.
        /// </summary>
        public string m_m4MuzzleFlash = "";
        public string m_bulletImpactVfx = "BulletImpact";
        public string m_bloodImpactVfx = "";

        /// <summary>
        /// Stores this instance as m_serverToClient on MLAPINetworkSystem once networking starts;
        /// any path that reaches the client RPCs through that field depends on this having run
        /// first.
        /// </summary>
        public override void NetworkStart() {
            base.NetworkStart();

            api.systemAccessor.GetSystem<MLAPINetworkSystem>().m_serverToClient = this;
        }

        /// <summary>
        /// Sent to all clients but acted on only by targetClient. For example, with local ID 3 and
        /// clients holding IDs 1 and 3, client 3 dispatches two ClientConnected events, the second
        /// with isLocalClient true, and every other client does nothing.
        /// </summary>
        [ClientRpc]
        public void SendClientListClientRpc(ulong targetClient, NetworkClient[] clients) {
            if (mlapi.GetLocalClientID() != targetClient) {
                return;
            }

            for (int i = 0; i < clients.Length; ++i) {
                NetworkClient networkClient = clients[i];

                api.eventSystem.DispatchEvent(SimulationEventTypes.ClientConnected, new ClientConnectedEvent() {
                    client = networkClient,
                    isLocalClient = (
                        networkClient.data.ID == mlapi.GetLocalClientID()
                    )
                });
            }
        }

        /// <summary>
        /// Announces a single joining client; each receiver works out for itself whether that
        /// client is itself.
        /// </summary>
        [ClientRpc]
        public void ClientConnectedClientRpc(NetworkClient client) {
            api.eventSystem.DispatchEvent(SimulationEventTypes.ClientConnected, new ClientConnectedEvent() {
                client = client,
                isLocalClient = client.data.ID == mlapi.GetLocalClientID()
            });
        }

        [ClientRpc]
        public void ResetSceneClientRpc() {
            api.eventSystem.DispatchEvent(SimulationEventTypes.ResetScene, new ResetSceneEvent());
        }

        [ClientRpc]
        public void StartSceneClientRpc() {
            api.eventSystem.DispatchEvent(SimulationEventTypes.StartScene, new StartSceneEvent());
        }

        [ClientRpc]
        public void SendMessageToAllClientRpc(string message, float duration) {
            DisplayMessage(message, duration);
        }

        /// <summary>
        /// Reaches every client; only the one whose ID matches shows the message.
        /// </summary>
        [ClientRpc]
        public void SendMessageToSpecificClientRpc(ulong clientID, string message, float duration) {
            if (api.networkSystem.GetLocalClientID() == clientID) {
                DisplayMessage(message, duration);
            }
        }

        /// <summary>
        /// Does nothing if no pop-up system is registered.
        /// </summary>
        private void DisplayMessage(string message, float duration) {
            IPopUpMessageSystem popUp = api.systemAccessor.GetSystem<IPopUpMessageSystem>();
            if (popUp != null) {
                popUp.Show(message, duration);
            }
        }

        [ClientRpc]
        public void PlayAudioForAllClientRpc(string audioClip, Vector3 position) {
            PlayAudio(audioClip, position);
        }

        [ClientRpc]
        public void PlayAudioForSpecificClientRpc(ulong clientID, string audioClip, Vector3 position) {
            if (api.networkSystem.GetLocalClientID() == clientID) {
                PlayAudio(audioClip, position);
            }
        }

        private void PlayAudio(string audioClip, Vector3 position) {
            api.eventSystem.DispatchEvent(SimulationEventTypes.PlaySfx, new PlaySfxEvent() {
                name = audioClip,
                position = position
            });
        }

        /// <summary>
        /// Does nothing if no highlight system is registered; logs an error if the network ID
        /// doesn't resolve to an entity here.
        /// </summary>
        [ClientRpc]
        public void SetHighlightClientRpc(ulong networkObjectID, bool highlighted) {
            IHighlightSystem highlight = api.systemAccessor.GetSystem<IHighlightSystem>();
            if (highlight != null) {
                Entity entity = api.networkSystem.GetEntityFromNetworkID(networkObjectID);
                if (entity != Entity.Null) {
                    highlight.SetHighlighted(entity, highlighted);
                }
                else {
                    Logger.LogError("Couldn't highlight the network entity: " + networkObjectID);
                }
            }
        }

        /// <summary>
        /// Returns before any lookup if either the weapon action system or the equipment system is
        /// missing.
        /// </summary>
        [ClientRpc]
        public void EquipmentMalfunctionClientRpc(NetworkEquipmentMalfunction malfunction) {
            IWeaponActionSystem actionSystem = api.systemAccessor.GetSystem<IWeaponActionSystem>();
            IEquipmentSystem equipmentSystem = api.systemAccessor.GetSystem<IEquipmentSystem>();

            if (actionSystem == null) {
                return;
            }

            if (equipmentSystem == null) {
                return;
            }

            // The owner arrives as a network ID and the weapon as a slot, so both are resolved
            // locally before use.
            Entity owner = api.networkSystem.GetEntityFromNetworkID(malfunction.data.owner);
            Entity item = equipmentSystem.GetItemFromSlot(owner, malfunction.data.itemSlot);

            // isMalfunctioned picks which call gets the duration: true passes it to Malfunction,
            // false passes it to Repair.
            if (malfunction.data.isMalfunctioned) {
                actionSystem.Malfunction(item, malfunction.data.duration);
            }
            else {
                actionSystem.Repair(item, malfunction.data.duration);
            }
        }

        /// <summary>
        /// The weapon is found by owner network ID and slot through NetworkUtils.GetItem; up is
        /// passed straight to SetUp.
        /// </summary>
        [ClientRpc]
        public void SetWeaponPointingDirectionClientRpc(ulong owner, int weaponSlot, bool up) {
            var actionSystem = api.systemAccessor.GetSystem<IWeaponActionSystem>();
            if (actionSystem != null) {
                Entity item = NetworkUtils.GetItem(
                    api.networkSystem,
                    api.systemAccessor.GetSystem<IEquipmentSystem>(),
                    owner,
                    weaponSlot
                );

                actionSystem.SetUp(item, up);
            }
        }

        /// <summary>
        /// Resolves the weapon the same way as the pointing-direction call, then passes on to
        /// SetSafetyOn.
        /// </summary>
        [ClientRpc]
        public void SetWeaponSafetyClientRpc(ulong owner, int weaponSlot, bool on) {
            var actionSystem = api.systemAccessor.GetSystem<IWeaponActionSystem>();
            if (actionSystem != null) {
                Entity item = NetworkUtils.GetItem(
                    api.networkSystem,
                    api.systemAccessor.GetSystem<IEquipmentSystem>(),
                    owner,
                    weaponSlot
                );

                actionSystem.SetSafetyOn(item, on);
            }
        }

        [ClientRpc]
        public void ClientDisconnectedClientRpc(NetworkClient client) {
            api.eventSystem.DispatchEvent(SimulationEventTypes.ClientDisconnected, new ClientDisconnectedEvent() {
                client = client,
                isLocalClient = client.data.ID == mlapi.GetLocalClientID()
            });
        }

        /// <summary>
        /// Rebuilds a local AttackResult from the network data, applies server state to it, then
        /// announces it.
        /// </summary>
        [ClientRpc]
        public void ReceiveAttackResultClientRpc(NetworkAttackResult result) {
            AttackResult attackResult = NetworkUtils.NetworkAttackResultToAttackResult(
                result.data,
                api.networkSystem,
                api.systemAccessor.GetSystem<IEquipmentSystem>()
            );

            // Health is overwritten with the server's value only when the receiver is a networked
            // entity.
            if (result.data.isReceiverNetworked) {
                var health = api.systemAccessor.GetSystem<Branelor.IHealthSystem>();

                health.SetHealth(attackResult.receiver, result.data.health);
            }

            // We need to do a bit more gun related functionality here.
            var weaponSystem = api.systemAccessor.GetSystem<IWeaponActionSystem>();
            // Starts the weapon's attack timer and discharges numAttacks loaded rounds before the
            // event goes out, so listeners see the weapon already updated.
            weaponSystem.StartWeaponAttackTimer(attackResult.weapon);
            weaponSystem.DischargeLoadedRounds(attackResult.weapon, result.data.numAttacks);

            api.eventSystem.DispatchEvent(SimulationEventTypes.AttackResultCalculated, new AttackResultCalculatedEvent() {
                result = attackResult
            });
        }

        /// <summary>
        /// Takes a whole hour and passes it on inside a SetTimeOfDay event.
        /// </summary>
        [ClientRpc]
        public void SetTimeOfDayClientRpc(int hour) {
            api.eventSystem.DispatchEvent(SimulationEventTypes.SetTimeOfDay, new SetTimeOfDayEvent() {
                timeOfDay = DateTime.FromHours(hour)
            });
        }
    }
}
