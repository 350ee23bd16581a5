/*
 * Connects local simulation events to a networked message link, acting as host, server or client.
 * InitApi sends every socket read to two receivers, subscribes a handler for each simulation event
 * type, assigns simulation IDs to three entities and hooks up the message dispatcher. Each event
 * handler turns its event into a message for the dispatcher's Dispatch, and incoming messages come
 * back through OnReceivedLorvafenMessage. The connect and start handlers set m_isConnected and
 * m_isServer, which gate the timed entity updates in Update, and OnDisconnect undoes their setup.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Branelor.Combat;
using Branelor.Events;
using Branelor.Math;
using Branelor.Network;
using Branelor.Physics;
using Branelor.Scenario;
using Branelor.Lorvafen;
using Branelor.UI;
using Google.Protobuf;
using UnityEngine;
using UnityEngine.UI;
using EventType = Branelor.Lorvafen.EventType;
using Collision = Branelor.Physics.Collision;

namespace Branelor.Examples
{
	public class ExampleLorvafen : UnityApplicationEntryPoint
	{	
		public string m_scenarioEntityName = "BattleEnvironment";
		/// <summary>
		/// Port for the RPC link, used both by the server started in SetupServer and by the client
		/// in OnConnectClient; the socket port comes separately from each event.
		/// </summary>
		public int m_grpcPort = 5001;
	
		/// <summary>
		/// Defaults to true, so a host or server starts sending entity updates as soon as it is set
		/// up; SendEntityUpdates can switch it.
		/// </summary>
		private bool m_sendEntityUpdates = true;
		private bool m_isServer = false;

		private AsyncTCPSocketSystem m_socket;
		private bool m_isConnected;
		/// <summary>
		/// Simulation seconds since the last entity update was dispatched; reset to zero each time
		/// one is sent.
		/// </summary>
		private float elapsed;
		/// <summary>
		/// Seconds between entity update dispatches; with the 2.0 default and a deltaTime of 0.02,
		/// one dispatch goes out every 100 frames.
		/// </summary>
		private float m_sendEntityUpdateTimerSpeed = 2.0f;
		private Entity player;
		private Entity weapon;
		private Entity enemy;
		private ISimulationIDSystem simulationIDSystem;
		private IPopUpMessageSystem popUpMessageSystem;
		private ILorvafenProxyMenu lorvafenProxyMenu;
		
		private ProtobufLorvafenMessageDispatcherSystem lorvafenMessageDispatcherSystem;
		
		public override void InitApi()
		{
			base.InitApi();
					
			// The network check only decides what the connection menu shows; the rest of setup
			// runs either way.
			if(DeviceUtils.IsNetworkAvailable())
			{
				api.uiSystem.GetMenu<INetworkConnectionMenu>().SetConnectionInfo(DeviceUtils.GetLocalIPAddress(), 11000);
			}else
			{
				Logger.LogError("No network available. Check your network connetion and try again");
			}

			m_socket = api.systemAccessor.GetSystem<AsyncTCPSocketSystem>();
			// Every socket read reaches two handlers: this class's own decoder, and the
			// dispatcher's handler added further down.
			m_socket.AddOnSocketReceivedData(OnSocketReceivedData);

			//EventSystem Listeners
			api.eventSystem.AddListener<ConnectClientEvent>(SimulationEventTypes.ConnectClient, OnConnectClient);
			api.eventSystem.AddListener<StartHostEvent>(SimulationEventTypes.StartHost, OnStartHost);
			api.eventSystem.AddListener<StartServerEvent>(SimulationEventTypes.StartServer, OnStartServer);
			api.eventSystem.AddListener<DisconnectEvent>(SimulationEventTypes.Disconnect, OnDisconnect);
			api.eventSystem.AddListener<SetSimulationControlEvent>(SimulationEventTypes.SetSimulationControlState, OnSetSimulationControlState);
			api.eventSystem.AddListener<MalfunctionItemEvent>(SimulationEventTypes.MalfunctionItem, OnWeaponMalfunction);
			api.eventSystem.AddListener<SetTimeOfDayEvent>(SimulationEventTypes.SetTimeOfDay, OnSetTimeOfDay);
			api.eventSystem.AddListener<SetWeatherEvent>(SimulationEventTypes.SetWeather, OnSetWeather);
			api.eventSystem.AddListener<SetHighlightEvent>(SimulationEventTypes.SetHighlight, OnSetHighlight);
			api.eventSystem.AddListener<SetEntityPositionEvent>(SimulationEventTypes.SetEntityPosition, OnSetEntityPosition);
			api.eventSystem.AddListener<DisplayFeedbackEvent>(SimulationEventTypes.DisplayFeedback, OnDisplayFeedBackMessage);
			api.eventSystem.AddListener<EntityFireWeaponEvent>(SimulationEventTypes.EntityFireWeapon,OnEntityFireWeaponMessage);
			api.eventSystem.AddListener<EnityUseObjectEvent>(SimulationEventTypes.EntityUseObject,OnEntityUseObject);
			api.eventSystem.AddListener<RepairItemEvent>(SimulationEventTypes.RepairItem,OnEntityRepairObject);
			api.eventSystem.AddListener<SuppressiveAttackEvent>(SimulationEventTypes.SuppressiveAttack, OnSuppressiveAttack);
			
			player = api.entitySystem.Find("Player_TeamLeader");
			weapon = api.entitySystem.Find("Weapon");
			enemy = api.entitySystem.Find("Enemy");

			popUpMessageSystem = api.systemAccessor.GetSystem<ToastPopUpMessageSystem>();
			simulationIDSystem = api.systemAccessor.GetSystem<ISimulationIDSystem>();
			simulationIDSystem.SetID(player, new SimulationID() {id = 104});
			simulationIDSystem.SetID(weapon, new SimulationID() {id = 51});
			simulationIDSystem.SetID(enemy, new SimulationID() {id = 1});

			lorvafenMessageDispatcherSystem = api.systemAccessor.GetSystem<ProtobufLorvafenMessageDispatcherSystem>();
			// The += adds Unity's quaternion-to-Euler conversion to the dispatcher's conversion
			// delegate rather than replacing what is already there.
			lorvafenMessageDispatcherSystem.m_customQuatToEulerConversionFunc += UnityMath.UnityQuatToEuler;
			
			m_socket.AddOnSocketReceivedData(lorvafenMessageDispatcherSystem.OnSocketReceivedData);	
			lorvafenMessageDispatcherSystem.AddOnReceiveLorvafenMessage(OnReceivedLorvafenMessage);
			
			// When the player enters a trigger, OnEnterLocation turns that into an EnterArea
			// message.
			api.rigidBodySystem.AddCollisionListener(player, PhysicsInteraction.TriggerEnter, OnEnterLocation);
			
			lorvafenProxyMenu = api.uiSystem.GetMenu<ILorvafenProxyMenu>();
		}

		/// <summary>
		/// SetupServer subscribes this just before adding the EntityIdentities poll, so that poll
		/// gets OnEntityIdentitiesPolled attached as soon as it is created; polls of other types
		/// get nothing.
		/// </summary>
		private void OnPollEventAdded(EventPoll poll)
		{
			if(poll.type == EventType.EntityIdentities)
			{
				poll.onPolled += OnEntityIdentitiesPolled;
			}
		}
		
		/// <summary>
		/// Unlike the other handlers, this passes the event object itself to Dispatch instead of
		/// building a message from it.
		/// </summary>
		private void OnSuppressiveAttack(SuppressiveAttackEvent e)
		{
			lorvafenMessageDispatcherSystem.Dispatch(e);
		}
		
		private void OnEntityRepairObject(RepairItemEvent e)
		{
			lorvafenMessageDispatcherSystem.Dispatch(new EntityRepairObjectMessage(){entity = e.owner, repaired = e.item, when = e.when});
		}
		
		private void OnEntityUseObject(EnityUseObjectEvent e)
		{
			lorvafenMessageDispatcherSystem.Dispatch(new EntityUseObjectMessage(){entity = e.entity, obj = e.obj, when = e.when});
		}
		
		private void OnEntityFireWeaponMessage(EntityFireWeaponEvent e)
		{
			// The attack result is fixed rather than worked out from the shot: impact at (10, 20,
			// 30), surface normal along +x, and always a suppressive hit on the event's target.
			lorvafenMessageDispatcherSystem.Dispatch(new AttackResultCalculatedEvent()
			{
				result = new AttackResult()
				{
					attacker = e.firingEntity, 
					attackImpactLocation = new Vector3(10, 20, 30), 
					attackImpactSurfaceNormal = new Vector3(1, 0, 0), 
					isHit = true, 
					isSuppressive = true, 
					receiver = e.target
				}
			});
		}
		
		private void OnDisplayFeedBackMessage(DisplayFeedbackEvent e)
		{
			lorvafenMessageDispatcherSystem.Dispatch(new DisplayFeedBackMessage(){feedbackMessage = e.feedback, duration = e.duration,when = e.when});
		}

		/// <summary>
		/// Position messages move the entity locally and feedback messages show a toast for their
		/// duration. Fire-weapon and enter-area messages stop after the log line. Every other type
		/// is serialized to JSON, logged and shown in the proxy menu.
		/// </summary>
		private void OnReceivedLorvafenMessage(ILorvafenMessage msg)
		{
			Logger.Log($"OnReceivedLorvafenMessage: {msg.eventType.ToString()}");

			if(msg.eventType == EventType.SetEntityPosition)
			{
				// The cast relies on eventType matching the message's class; a mismatch throws
				// InvalidCastException.
				MoveEntity((SetEntityPositionMessage) msg);
			}
			else if(msg.eventType == EventType.DisplayFeedback)
			{
				DisplayFeedBackMessage dispMsg = (DisplayFeedBackMessage) msg;
				popUpMessageSystem.Show(dispMsg.feedbackMessage, dispMsg.duration);
			}else if (msg.eventType == EventType.EntityFireWeapon || msg.eventType == EventType.EnterArea)
			{
				return;
			}else
			{
				string eventLog = $"{msg.eventType} {JsonUtils.JsonSerialize(msg)}";
				Logger.Log(eventLog);
			
				StartCoroutine(DisplayMessage(eventLog));
			}
		}

		private void OnSocketReceivedData(byte[] data)
		{
			// The 10-byte header holds the event type (16 bits at byte offset 4) and the body's length (32 bits
			// at offset 6). A read may hold several frames or a part of one, which the dispatcher puts together:
			// here a read that does not start with a whole frame is skipped, and only its first frame is decoded.
			if (data == null || data.Length < ProtobufLorvafenMessageDispatcherSystem.MessageHeaderSize
				|| data.Length < ProtobufLorvafenMessageDispatcherSystem.MessageHeaderSize + BitConverter.ToInt32(data, 6)) return;

			// Worked case: a 30-byte read whose header gives a body length of 20 passes the check
			// above and decodes bytes 10 to 29; with a length of 25 it returns early.
			IMessage msg = null;

			// This is the Protobuf EventType, not the EventType alias used elsewhere in the file.
			// Only EnterArea and EntityUpdates are decoded, and any other value leaves msg null
			// and returns below.
			Lorvafen.Protobuf.EventType eventType = (Lorvafen.Protobuf.EventType)BitConverter.ToInt16(data, 4);

			switch (eventType)
			{
				case Lorvafen.Protobuf.EventType.EnterArea:
					msg = new Lorvafen.Protobuf.EnterAreaMessage();
					break;
				case Lorvafen.Protobuf.EventType.EntityUpdates:
					msg = new Lorvafen.Protobuf.EntityUpdatesMessage();
					break;
			}
			
			if(msg == null) return;
			
			// The protobuf body starts after the 10-byte header and is as long as the header says.
			msg = TextUtils.GetProtobufMessage(msg, data, ProtobufLorvafenMessageDispatcherSystem.MessageHeaderSize, BitConverter.ToInt32(data, 6));

			string eventLog = $"{eventType} {JsonUtils.JsonSerialize(msg)}";
			Logger.Log(eventLog);
			
			StartCoroutine(DisplayMessage(eventLog));
		}

		private void OnSetHighlight(SetHighlightEvent e)
		{
			lorvafenMessageDispatcherSystem.Dispatch(new SetHighlightMessage(){entity = e.entity, isHighlighted = e.isHighlighted, when = e.when});
		}

		private void OnSetWeather(SetWeatherEvent e)
		{
			lorvafenMessageDispatcherSystem.Dispatch(new SetWeatherMessage(){weather = e.weather, when = e.when});
		}

		private void OnSetTimeOfDay(SetTimeOfDayEvent e)
		{
			// Unlike most messages here, time-of-day carries no timestamp; the weapon-malfunction
			// message below has none either.
			lorvafenMessageDispatcherSystem.Dispatch(new SetTimeOfDayMessage(){timeOfDay = e.timeOfDay});
		}

		private void OnSetEntityPosition(SetEntityPositionEvent e)
		{
			lorvafenMessageDispatcherSystem.Dispatch(new SetEntityPositionMessage(){entity = e.entity, position = e.position, when = e.when});
		}

		private void OnWeaponMalfunction(MalfunctionItemEvent e)
		{
			lorvafenMessageDispatcherSystem.Dispatch(new WeaponMalfunctionMessage(){weapon = e.equipment, firingEntity = e.entity});
		}

		private void OnSetSimulationControlState(SetSimulationControlEvent e)
		{
			lorvafenMessageDispatcherSystem.Dispatch(new SimulationStateMessage(){state = e.state, when = e.when});
		}

		/// <summary>
		/// The listener is registered on the player, so collision.rigidbody is the player and
		/// collision.other is the trigger it entered. The timestamp wraps the local
		/// System.DateTime.Now in the message's own DateTime type.
		/// </summary>
		private void OnEnterLocation(Collision collision)
		{
			string otherName = api.entitySystem.GetName(collision.other);
			Logger.Log("Collided with " + otherName);
			lorvafenMessageDispatcherSystem.Dispatch(new EnterAreaMessage()
			{
				entity = collision.rigidbody,
				area = collision.other,
				when = new DateTime() {dateTime = System.DateTime.Now}
			});
		}

		private void MoveEntity(SetEntityPositionMessage msg)
		{
			api.transformSystem.SetPosition(msg.entity, msg.position);
		}

		/// <summary>
		/// Each call clears the menu first, so normally only the newest message stays. If two calls
		/// start within three frames, both clear before either adds, and both messages end up
		/// listed.
		/// </summary>
		IEnumerator DisplayMessage(string msg)
		{
			// Looks the menu up again; this local hides the cached field of the same name.
			var lorvafenProxyMenu = api.uiSystem.GetMenu<ILorvafenProxyMenu>();
			lorvafenProxyMenu.ClearMessages();
			
			//Workaround to be sure UI layout is resorted
			yield return new WaitForEndOfFrame();
			yield return new WaitForEndOfFrame();
			yield return new WaitForEndOfFrame();

			lorvafenProxyMenu.AddMessage(msg);
		}

		/// <summary>
		/// The socket connects to the event's port, but the RPC client connects to m_grpcPort on
		/// the same IP. Clearing m_isServer keeps Update from sending entity updates.
		/// </summary>
		private void OnConnectClient(ConnectClientEvent e)
		{
			m_socket.Connect(e.ip, e.port);
			m_isConnected = true;
			m_isServer = false;

			lorvafenMessageDispatcherSystem.ConnectRpcClient(e.ip, m_grpcPort);
			
			lorvafenProxyMenu.Show(true);
			lorvafenProxyMenu.Query();
		}

		/// <summary>
		/// Starting as host runs exactly the same setup as starting as server.
		/// </summary>
		private void OnStartHost(StartHostEvent e)
		{
			SetupServer(e.port);
			SetupPlayer();
		}

		private void OnStartServer(StartServerEvent e)
		{
			SetupServer(e.port);
			SetupPlayer();
		}

		/// <summary>
		/// The socket listens on the local IP address. The poll callback is subscribed before
		/// AddEventPoll so that the newly added EntityIdentities poll is seen.
		/// </summary>
		private void SetupServer(int socketPort)
		{
			m_socket.Listen(DeviceUtils.GetLocalIPAddress(), socketPort);
			
			lorvafenMessageDispatcherSystem.StartRpcServer(m_grpcPort);
			m_isServer = true;
			
			lorvafenMessageDispatcherSystem.onPollEventAdded += OnPollEventAdded;
			lorvafenMessageDispatcherSystem.AddEventPoll(EventType.EntityIdentities, 1.5f);
		}

		/// <summary>
		/// Setting m_isConnected here, together with m_isServer from SetupServer, lets Update begin
		/// entity updates. It also activates the scenario entity and deactivates the main camera.
		/// </summary>
		private void SetupPlayer()
		{
			m_isConnected = true;
			api.uiSystem.GetMenu<LorvafenMessageMenu>().Show(true);
			api.entitySystem.SetActive(api.entitySystem.Find(m_scenarioEntityName), true);
			api.cameraSystem.SetActive(api.cameraSystem.GetMainCamera(), false);
		}

		/// <summary>
		/// Tears down both roles whichever one was started: RPC server and client, socket, both
		/// menus, scenario entity and camera. Assigning null to onPollEventAdded drops every
		/// subscriber, not only this class's.
		/// </summary>
		private void OnDisconnect(DisconnectEvent e)
		{			
			m_isConnected = false;

			lorvafenMessageDispatcherSystem.onPollEventAdded = null;
			lorvafenMessageDispatcherSystem.StopRpcServer();
			lorvafenMessageDispatcherSystem.DisconnectRpcClient();
			m_socket.Disconnect();
			
			api.uiSystem.GetMenu<LorvafenMessageMenu>().Show(false);
			api.uiSystem.GetMenu<ILorvafenProxyMenu>().Show(false);
			api.entitySystem.SetActive(api.entitySystem.Find(m_scenarioEntityName), false);
			api.cameraSystem.SetActive(api.cameraSystem.GetMainCamera(), true);

			lorvafenMessageDispatcherSystem.RemoveEventPoll(EventType.EntityIdentities);
		}

		public void SendEntityUpdates(bool send)
		{
			m_sendEntityUpdates = send;
		}

		public override void Update()
		{
			base.Update();
			
			// Only a connected server or host sends entity updates; a client never sets
			// m_isServer.
			if (m_sendEntityUpdates && m_isConnected && m_isServer) 
			{
				SendEntityUpdatesProtoMessage();
			}
		}

		/// <summary>
		/// Both update messages are built, and their Health read, on every call, but they are
		/// dispatched only when elapsed reaches the interval. With a 2.0 interval and steps of 0.7,
		/// the third call reaches 2.1 and sends; elapsed then resets to 0, so the 0.1 surplus is
		/// dropped.
		/// </summary>
		private void SendEntityUpdatesProtoMessage()
		{
			EntityUpdateMessage playerEntityUpdate = new EntityUpdateMessage()
			{
				entity = player,
				health = api.entityComponentSystem.GetComponent<Health>(player),
			};
			
			EntityUpdateMessage enemyEntityUpdate = new EntityUpdateMessage()
			{
				entity = enemy,
				health =  api.entityComponentSystem.GetComponent<Health>(enemy),
			};
			
			elapsed += api.simTimeSystem.deltaTime;
			if(elapsed >= m_sendEntityUpdateTimerSpeed)
			{
				elapsed = 0;
				lorvafenMessageDispatcherSystem.Dispatch(new EntityUpdatesMessage()
				{
					updates = new EntityUpdateMessage[]{playerEntityUpdate, enemyEntityUpdate},
					when = new DateTime() {dateTime = System.DateTime.Now}
				});
			}
		}

		private void SendEntityUpdateProtoMessage(EntityUpdateMessage e)
		{
			
			elapsed += api.simTimeSystem.deltaTime;
			if(elapsed >= m_sendEntityUpdateTimerSpeed)
			{
				elapsed = 0;
				lorvafenMessageDispatcherSystem.Dispatch(new EntityUpdateMessage()
				{
					entity = e.entity,
					health = e.health
				});
			}
		}

		/// <summary>
		/// Runs each time the EntityIdentities poll added in SetupServer fires, reporting the
		/// player as the human team leader and the enemy as a non-human insurgent.
		/// </summary>
		private void OnEntityIdentitiesPolled()
		{
			lorvafenMessageDispatcherSystem.Dispatch(new EntityIdentitiesMessage()
			{
				msgs = new EntityIdentityMessage[]
				{
					new EntityIdentityMessage()
					{
						entity =  player,
						isHuman = true,
						role = RoleType.TeamLeader,
					},

					new EntityIdentityMessage()
					{
						entity = enemy, 
						isHuman = false, 
						role = RoleType.Insurgent
					}
				}
			});
		}
	}
}
