using System;
using System.Collections.Concurrent;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Threading.Tasks;
using Branelor.Events;

namespace Branelor.Network
{
    /// <summary>
    /// One TCP connection over System.Net.Sockets: Connect joins a listener, Listen waits for one
    /// peer at a time (the next one once the current peer leaves) until Disconnect, on its port at
    /// every address of this machine (its ip, this machine's address that peers are given, names it
    /// in the log), so a peer on this machine reaches it at 127.0.0.1 too. Reading runs in
    /// the background; each read (at most bufferSize bytes) is queued and handed to the receive
    /// callbacks in Update, on the main thread, as an array of exactly the bytes read. No framing is
    /// added: what one Send writes normally arrives as one read. Failures are logged, never thrown.
    /// With dispatchConnectionEvents, the connection changes are dispatched in Update as
    /// ServerStarted and ServerStopped (Listen), and ClientConnected and ClientDisconnected
    /// (isLocalClient for this side's own Connect, false for the peer a listener accepted); a
    /// failed Connect dispatches ClientDisconnected for the local client.
    /// </summary>
    public class AsyncTCPSocketSystem : BaseSystem, ISocketSystem
    {
        /// <summary>
        /// The listener or connection opened by one Listen or Connect; closed keeps the background
        /// tasks of an old session from touching the current one.
        /// </summary>
        private class Session
        {
            public TcpListener listener;
            public volatile TcpClient client;
            public NetworkClient peer;
            public volatile bool closed;

            public bool Attach(TcpClient tcpClient, NetworkClient tcpPeer)
            {
                lock (this)
                {
                    if (closed)
                    {
                        tcpClient.Dispose();
                        return false;
                    }
                    client = tcpClient;
                    peer = tcpPeer;
                    return true;
                }
            }

            public void Detach(TcpClient tcpClient)
            {
                lock (this)
                {
                    if (client == tcpClient)
                    {
                        client = null;
                    }
                }
                tcpClient.Dispose();
            }

            /// <summary>
            /// Returns whether a peer was connected.
            /// </summary>
            public bool Close()
            {
                lock (this)
                {
                    closed = true;
                    bool wasConnected = client != null;
                    client?.Dispose();
                    client = null;
                    listener?.Stop();
                    return wasConnected;
                }
            }
        }

        private readonly ConcurrentQueue<Action> m_mainThreadActions = new ConcurrentQueue<Action>();
        private OnSocketReceivedData m_onSocketReceivedData;
        private volatile Session m_session;
        private long m_lastClientID = 0;

        public int bufferSize { get; private set; }
        public bool dispatchConnectionEvents { get; set; }

        public bool isConnected
        {
            get
            {
                Session session = m_session;
                return session != null && session.client != null;
            }
        }

        public AsyncTCPSocketSystem(int bufferSize = 1024)
        {
            this.bufferSize = bufferSize;
        }

        public void AddOnSocketReceivedData(OnSocketReceivedData onSocketReceivedData)
        {
            m_onSocketReceivedData += onSocketReceivedData;
        }

        public void Connect(string ip, int port)
        {
            Close();
            Session session = new Session();
            m_session = session;
            Task.Run(async () =>
            {
                TcpClient client = new TcpClient();
                try
                {
                    await client.ConnectAsync(ip, port);
                }
                catch (Exception e)
                {
                    client.Dispose();
                    Post(session, () =>
                    {
                        m_session = null;
                        Logger.LogErrorFormat("Failed to connect to {0}:{1}: {2}", ip, port, e.Message);
                        DispatchConnectionEvent(SimulationEventTypes.ClientDisconnected, new ClientDisconnectedEvent { isLocalClient = true });
                    });
                    return;
                }

                NetworkClient self = new NetworkClient(0, client.Client.LocalEndPoint.ToString());
                if (!session.Attach(client, self))
                {
                    return;
                }
                Post(session, () =>
                {
                    Logger.LogFormat("Connected to {0}:{1}", ip, port);
                    DispatchConnectionEvent(SimulationEventTypes.ClientConnected, new ClientConnectedEvent { client = self, isLocalClient = true });
                });
                await Receive(session, client);
                Post(session, () =>
                {
                    m_session = null;
                    Logger.LogFormat("Disconnected from {0}:{1}", ip, port);
                    DispatchConnectionEvent(SimulationEventTypes.ClientDisconnected, new ClientDisconnectedEvent { client = self, isLocalClient = true });
                });
            });
        }

        public void Listen(string ip, int port)
        {
            Close();
            TcpListener listener;
            try
            {
                listener = new TcpListener(IPAddress.Any, port);
                listener.Start();
            }
            catch (Exception e)
            {
                Logger.LogErrorFormat("Failed to listen on {0}:{1}: {2}", ip, port, e.Message);
                m_mainThreadActions.Enqueue(() => DispatchConnectionEvent(SimulationEventTypes.ServerStopped, new ServerStoppedEvent()));
                return;
            }

            Session session = new Session { listener = listener };
            m_session = session;
            Logger.LogFormat("Listening on {0}:{1}", ip, port);
            m_mainThreadActions.Enqueue(() => DispatchConnectionEvent(SimulationEventTypes.ServerStarted, new ServerStartedEvent()));
            Task.Run(() => Accept(session, listener));
        }

        /// <summary>
        /// Closes the connection or the listener; the events for it follow in the next Update.
        /// </summary>
        public void Disconnect()
        {
            Close();
        }

        public void Send(string data)
        {
            Send(TextUtils.GetBytesUtf8(data));
        }

        public void Send(byte[] data)
        {
            Session session = m_session;
            TcpClient client = session?.client;
            if (client == null)
            {
                Logger.LogError("Cannot send: the socket is not connected");
                return;
            }
            try
            {
                client.GetStream().Write(data, 0, data.Length);
            }
            catch (Exception e)
            {
                Logger.LogErrorFormat("Failed to send {0} bytes: {1}", data.Length, e.Message);
            }
        }

        public override void Update(float dt)
        {
            base.Update(dt);

            Action action;
            while (m_mainThreadActions.TryDequeue(out action))
            {
                action();
            }
        }

        public override void Shutdown()
        {
            Close();
            base.Shutdown();
        }

        public override void OnApplicationQuit()
        {
            Close();
            base.OnApplicationQuit();
        }

        private void Close()
        {
            Session session = m_session;
            if (session == null)
            {
                return;
            }
            m_session = null;

            NetworkClient peer = session.peer;
            bool wasConnected = session.Close();
            if (session.listener != null)
            {
                if (wasConnected)
                {
                    m_mainThreadActions.Enqueue(() => DispatchConnectionEvent(SimulationEventTypes.ClientDisconnected, new ClientDisconnectedEvent { client = peer, isLocalClient = false }));
                }
                m_mainThreadActions.Enqueue(() => DispatchConnectionEvent(SimulationEventTypes.ServerStopped, new ServerStoppedEvent()));
            }
            else if (wasConnected)
            {
                m_mainThreadActions.Enqueue(() => DispatchConnectionEvent(SimulationEventTypes.ClientDisconnected, new ClientDisconnectedEvent { client = peer, isLocalClient = true }));
            }
        }

        private async Task Accept(Session session, TcpListener listener)
        {
            while (!session.closed)
            {
                TcpClient client;
                try
                {
                    client = await listener.AcceptTcpClientAsync();
                }
                catch (Exception e)
                {
                    Post(session, () =>
                    {
                        m_session = null;
                        Logger.LogErrorFormat("Stopped listening: {0}", e.Message);
                        DispatchConnectionEvent(SimulationEventTypes.ServerStopped, new ServerStoppedEvent());
                    });
                    return;
                }

                NetworkClient peer = new NetworkClient((ulong)Interlocked.Increment(ref m_lastClientID), client.Client.RemoteEndPoint.ToString());
                if (!session.Attach(client, peer))
                {
                    return;
                }
                Post(session, () =>
                {
                    Logger.LogFormat("Client {0} connected", peer.displayName);
                    DispatchConnectionEvent(SimulationEventTypes.ClientConnected, new ClientConnectedEvent { client = peer, isLocalClient = false });
                });
                await Receive(session, client);
                Post(session, () =>
                {
                    Logger.LogFormat("Client {0} disconnected", peer.displayName);
                    DispatchConnectionEvent(SimulationEventTypes.ClientDisconnected, new ClientDisconnectedEvent { client = peer, isLocalClient = false });
                });
            }
        }

        /// <summary>
        /// Reads until the peer closes, the read fails or the session is closed.
        /// </summary>
        private async Task Receive(Session session, TcpClient client)
        {
            byte[] buffer = new byte[bufferSize];
            try
            {
                NetworkStream stream = client.GetStream();
                int read;
                while ((read = await stream.ReadAsync(buffer, 0, buffer.Length)) > 0)
                {
                    byte[] data = new byte[read];
                    Buffer.BlockCopy(buffer, 0, data, 0, read);
                    Post(session, () => m_onSocketReceivedData?.Invoke(data));
                }
            }
            catch (Exception e)
            {
                Post(session, () => Logger.LogWarningFormat("Connection lost: {0}", e.Message));
            }
            session.Detach(client);
        }

        /// <summary>
        /// Queues an action of a background task for the main thread; it is dropped if its session
        /// has been closed by then.
        /// </summary>
        private void Post(Session session, Action action)
        {
            m_mainThreadActions.Enqueue(() =>
            {
                if (!session.closed)
                {
                    action();
                }
            });
        }

        private void DispatchConnectionEvent<T>(SimulationEventTypes eventType, T eventData)
        {
            if (dispatchConnectionEvents)
            {
                DispatchEvent(eventType, eventData);
            }
        }
    }
}
