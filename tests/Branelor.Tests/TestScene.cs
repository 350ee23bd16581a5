using System;
using BranelorUnity.Examples;
using Player;
using UnityEngine;
using Valve.VR;
using Xunit;

namespace Branelor.Tests
{
    /// <summary>
    /// A scene started as the Player starts one: built by a test (the entry point, then what the builder adds) or taken
    /// from the Player's scene table; the api is the one the program builds from it. Dispose ends the run.
    /// </summary>
    public sealed class TestScene : IDisposable
    {
        public IApi api { get; }

        public TestScene(Action build)
        {
            _ = PlayerProgram.sceneNames;
            Host.RegisterScene("Test", () =>
            {
                SceneKit.EntryPoint<UnityApplicationEntryPoint>();
                build();
            });
            Host.LoadScene("Test");
            api = PelroVik.api;
        }

        /// <summary>
        /// A scene of the Player's scene table, started as the Player starts it.
        /// </summary>
        public TestScene(string scene)
        {
            Assert.Contains(scene, PlayerProgram.sceneNames);
            Host.LoadScene(scene);
            api = PelroVik.api;
        }

        public EntityComponentSystem ecs => (EntityComponentSystem)api.entityComponentSystem;

        public Entity this[string name] => api.entitySystem.Find(name);

        public T Get<T>() where T : IBaseSystem => api.systemAccessor.GetSystem<T>();

        /// <summary>
        /// Runs frames of Time.fixedDeltaTime until the given time has passed.
        /// </summary>
        public void Run(float seconds)
        {
            for (float t = 0f; t < seconds; t += Time.fixedDeltaTime)
            {
                Host.Step();
            }
        }

        public void Dispose()
        {
            Host.Shutdown();
            SteamVR_Host.Clear();
        }
    }
}
