/*
 * Forwards requests from clients to the server through MLAPI ServerRpc methods. The owning
 * instance registers itself in NetworkStart as mlapi.m_clientToServer, and other code sends
 * requests through that reference. Every RPC body first checks that a NetworkManager exists and is
 * listening. If it is not, the request is dropped silently. Otherwise the call is handed to
 * api.networkSystem, or, for speech analysis, turned into a simulation event. Spawn is the one
 * non-RPC entry point: it wraps a creation event in a SpawnRequest before sending it.
 */
using Branelor.Events;
using MLAPI;
using MLAPI.Messaging;
using UnityEngine;
using Branelor.Combat;
using Branelor.Scenario;
using Branelor.Lorvafen;

namespace Branelor.Network.MLAPI
{
    /// <summary>
    /// Has no state of its own. Each RPC either forwards its arguments directly or resolves IDs
    /// into server-side objects before forwarding.
    /// </summary>
    public class ClientToServerRpcs : NetworkBehaviour
    {
        public override void NetworkStart()
        {
            // Call base NetworkStart so our IsServer, IsClient are updated. 
            base.NetworkStart();

            // we only ever want one of these in the session, so we want to attempt to hook it up 
            // to our network prefab container on the "owner" (i.e. session host). 
            if (IsOwner)
            {
                // Non-owner instances never assign themselves, so the stored reference stays with
                // the owner's copy.
                mlapi.m_clientToServer = this;
            }
        }

        // called from CreateNetworkEntityEvent by a ISimulationContent system 
        public void Spawn(CreateNetworkEntityEvent e)
        {
            // The event is wrapped in SpawnRequest so it can be passed as the single parameter of
            // SpawnServerRpc.
            SpawnRequest request = new SpawnRequest() {data = e};
            SpawnServerRpc(request);
        }

        [ServerRpc]
        public void RequestResetSceneServerRpc()
        {
            // This same guard repeats in every RPC below. Without a listening NetworkManager, the
            // request is ignored and nothing reports the failure.
            if (NetworkManager != null && NetworkManager.IsListening)
            {
                api.networkSystem.ResetScene();
            }
        }

        [ServerRpc]
        public void RequestStartSceneServerRpc()
        {
            if (NetworkManager != null && NetworkManager.IsListening)
            {
                api.networkSystem.StartScene();
            }
        }

        [ServerRpc]
        public void SpawnServerRpc(SpawnRequest request)
        {
            if (NetworkManager != null && NetworkManager.IsListening)
            {
                Logger.LogFormat("SpawnServerRpc {0}", request.ToString());
                api.networkSystem.Create(request.data);
            }
        }

        [ServerRpc]
        public void FiredWeaponServerRpc(NetworkAttack attack)
        {
            if (NetworkManager != null && NetworkManager.IsListening)
            {
                
                api.networkSystem.FireWeapon(attack.data);
            }
        }

        [ServerRpc]
        public void RequestSendMessageToAllServerRpc(string message, float duration)
        {
            if (NetworkManager != null && NetworkManager.IsListening)
            {
                api.networkSystem.SendTextMessage(message, duration);
            }
        }

        [ServerRpc]
        public void RequestSendMessageToSpecificServerRpc(ulong clientID, string message, float duration)
        {
            if (NetworkManager != null && NetworkManager.IsListening)
            {
                api.networkSystem.SendTextMessage(clientID, message, duration);
            }
        }

        [ServerRpc]
        public void RequestEquipmentMalfunctionServerRpc(ulong owner, int itemSlot, bool isMalfunctioned, float duration)
        {
            if (NetworkManager != null && NetworkManager.IsListening)
            {
                // The client sends only an owner ID and a slot index. The item itself is looked up
                // on the server from the network and equipment systems.
                var item = NetworkUtils.GetItem(api.networkSystem, api.systemAccessor.GetSystem<IEquipmentSystem>(), owner, itemSlot);

                api.networkSystem.MalfunctionEquipment(item,isMalfunctioned, duration);
            }
        }

        [ServerRpc]
        public void SendInputRequestServerRpc(ulong clientID, int key)
        {
            if (NetworkManager != null && NetworkManager.IsListening)
            {
                // The key travels as an int and is cast back to KeyCode here. Any int is accepted,
                // even one that matches no defined KeyCode.
                api.networkSystem.SendInput(clientID, (KeyCode)key);
            }
        }
        
        [ServerRpc]
        public void RequestSetHighlightServerRpc(ulong networkObjectID, bool highlight)
        {
            if (NetworkManager != null && NetworkManager.IsListening)
            {
                api.networkSystem.SetHighlight(networkObjectID, highlight);
            }
        }
        
        [ServerRpc]
        public void RequestPlayAudioServerRpc(string audioClip, Vector3 position)
        {
            if (NetworkManager != null && NetworkManager.IsListening)
            {
                api.networkSystem.PlayAudio(audioClip, position);
            }
        }
        /// <summary>
        /// This overload differs only by a leading clientID and forwards it to the PlayAudio
        /// overload that takes a client. The overload above omits it.
        /// </summary>
        [ServerRpc]
        public void RequestPlayAudioServerRpc(ulong clientID, string audioClip, Vector3 position)
        {
            if (NetworkManager != null && NetworkManager.IsListening)
            {
                api.networkSystem.PlayAudio(clientID, audioClip, position);
            }
        }

        [ServerRpc]
        public void SendSpeechAnalysisServerRpc(SpeechAnalysisResult result)
        {
            if (NetworkManager != null && NetworkManager.IsListening)
            {
                
                // The speaker crosses the network as a simulation ID and is resolved back to an
                // entity here, so the event below carries the entity.
                var speaker = api.systemAccessor.GetSystem<ISimulationIDSystem>().GetEntityFromID(result.speakerSimulationID);
                // Unlike the other RPCs, this one raises a local SpeechAnalyzed event on the
                // server and does not call networkSystem.
                api.eventSystem.DispatchEvent(SimulationEventTypes.SpeechAnalyzed, new SpeechAnalyzedEvent() {result = result.data, speaker = speaker});
            }
        }
        
        [ServerRpc]
        public void RequestSetTimeOfDayServerRpc(int hour)
        {
            if (NetworkManager != null && NetworkManager.IsListening)
            {
                // The hour is passed through unchecked, so any range enforcement rests with
                // SetTimeOfDay.
                api.networkSystem.SetTimeOfDay(hour);
            }
        }
    }
}
