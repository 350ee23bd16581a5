using Branelor;
using Branelor.Examples;
using Branelor.Math.Easing;
using Branelor.Network;
using Branelor.UI;
using UnityEngine;

namespace Player.Scenes
{
    /// <summary>
    /// The socket examples (a NetworkConnectionMenu and a MessageSenderMenu over the TCP socket system, whose connection
    /// events the menu follows) and the app web service client with its web request and modal dialog systems.
    /// </summary>
    public static class NetworkScenes
    {
        [Scene("ExampleAsyncSocket")]
        public static void AsyncSocket()
        {
            Socket<ExampleAsyncSocket>();
        }

        [Scene("ExampleProtobuf")]
        public static void Protobuf()
        {
            Socket<ExampleProtobuf>();
        }

        private static void Socket<T>() where T : UnityApplicationEntryPoint
        {
            SceneKit.EntryPoint<T>();
            SceneKit.Bootstrap<UnityLoggerBootstrap>();
            SceneKit.MainCamera();
            SceneKit.Bootstrap<EasingSystemBootstrap>();
            SceneKit.Bootstrap<AsyncTCPSocketSystemBootstrap>(("dispatchConnectionEvents", true));
            SceneKit.NetworkConnectionMenu();
            SceneKit.MessageSenderMenu();
        }

        /// <summary>
        /// The service client at http://127.0.0.1:8080, which shows failures in the dialogs that the pooling system
        /// makes from the resources SingleButtonModalDialogMenu and DoubleButtonModalDialogMenu.
        /// </summary>
        [Scene("AppWebServiceSystem")]
        public static void AppWebService()
        {
            SceneKit.EntryPoint<UnityApplicationEntryPoint>();
            SceneKit.Bootstrap<UnityLoggerBootstrap>();
            SceneKit.MainCamera();
            SceneKit.Bootstrap<EasingSystemBootstrap>();
            var webRequests = SceneKit.Bootstrap<UnityMonoWebRequestSystemBootstrap>();
            var entities = SceneKit.Bootstrap<UnityGameObjectSystemBootstrap>();
            var dialogs = SceneKit.Bootstrap<ModalDialogDisplayFromResourcePoolingSystemBootstrap>(("entitySystem", entities.gameObject), ("m_priority", (int)SystemPriority.Low));
            SceneKit.Bootstrap<AppWebServiceSystemBootstrap>(("webRequestSystem", webRequests.gameObject),
                ("modalDialogSystem", dialogs.gameObject), ("baseUrl", "http://127.0.0.1:8080"));
            Host.AddResource("SingleButtonModalDialogMenu", Host.Prefab(() => SceneKit.ModalDialog<SingleButtonModalDialogMenu>("Confirm").gameObject));
            Host.AddResource("DoubleButtonModalDialogMenu", Host.Prefab(() => SceneKit.ModalDialog<DoubleButtonModalDialogMenu>("Confirm", "Deny", "Cancel").gameObject));
        }
    }
}
