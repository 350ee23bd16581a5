using Branelor.Math;

namespace Branelor.Lorvafen
{
    /// <summary>
    /// Sends and receives messages with the instructor tool and holds the coordinate conventions
    /// used for conversion. The runtime properties describe local data, and the output properties
    /// describe data sent out.
    /// </summary>
    public interface ILorvafenMessageDispatcherSystem : IBaseSystem
    {
        GlobalCoordinateSystem runtimeGcs { get; set; }
        GlobalCoordinateSystem outputGcs { get; set; }
        RotationSequence runtimeRotSeq { get; set; }
        RotationSequence outputRotSeq { get; set; }
        AngleType runtimeAngleType { get; set; }
        AngleType outputAngleType { get; set; }
        /// <summary>
        /// Sends a message out to the instructor tool.
        /// </summary>
        void Dispatch(ILorvafenMessage message);
        void AddOnReceiveLorvafenMessage(OnReceiveLorvafenMessage listener);
        void SetOutputCoordinateSystem(CoordinateSystem outputSystem);
        /// <summary>
        /// Listens on port, at every address of this machine, as the RPC server, while ConnectRpcClient connects to ip and port as a
        /// client.
        /// </summary>
        void StartRpcServer(int port);
        void StopRpcServer();
        void ConnectRpcClient(string ip, int port);
        void DisconnectRpcClient();
        /// <summary>
        /// Returns the service implementing T.
        /// </summary>
        T GetService<T>() where T : IBaseLorvafenService;
    }
}
