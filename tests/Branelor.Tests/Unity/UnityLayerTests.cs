/*
 * Checks the Unity layer's entity creation and UI lookup in a scene built as the Player starts
 * one. xUnit creates a new instance for each test, so the field initializer builds a fresh scene
 * per test and Dispose ends it. The scene has a preset cache with a crate and a dialog, two
 * resources, a scene object Barrel at (1, 2, 3), and a canvas holding a loading menu and a Fire
 * button.
 */
using System.Collections.Generic;
using System.Linq;
using Branelor.Events;
using Branelor.UI;
using Player;
using Xunit;
using GameObject = UnityEngine.GameObject;
using Host = UnityEngine.Host;

namespace Branelor.Tests.Unity
{
    /// <summary>
    /// The Unity layer's rules that jobs rest on: creating entities by preset, scene object or resource name (with the
    /// `Cube` resource as the fallback) and finding UI elements and menus by name, in a scene started as the Player
    /// starts one.
    /// </summary>
    public class UnityLayerTests : System.IDisposable
    {
        private readonly TestScene m_scene = new TestScene(() =>
        {
            // The crate prefab carries Health 5 of 5, which a preset-created crate must keep.
            GameObject crate = Host.Prefab(() => SceneKit.Add<HealthBootstrap>(new GameObject("Crate"), ("data", new Health { current = 5f, max = 5f })).gameObject);
            GameObject dialog = Host.Prefab(() => SceneKit.Button("Dialog", null, "OK").gameObject);
            // The preset cache lists the prefabs that preset creation can find by name.
            SceneKit.Add<UnityGameObjectCache>(SceneKit.Object("Presets")).m_cache.AddRange(new[] { crate, dialog });
            Host.AddResource("Props/Lamp", Host.Prefab(() => new GameObject("Lamp")));
            // "Cube" is the resource that any creation method falls back to for an unknown name.
            Host.AddResource("Cube", Host.Prefab(() => new GameObject("Cube")));
            SceneKit.Object("Barrel", 1f, 2f, 3f);

            GameObject canvas = SceneKit.Canvas();
            GameObject menu = SceneKit.Object("LoadingMenu", canvas);
            SceneKit.Add<LoadingMenu>(menu, ("m_loadingText", SceneKit.Label("Text", menu, "")));
            SceneKit.Button("Fire", canvas, "Fire");
        });

        public void Dispose() => m_scene.Dispose();

        [Fact]
        public void GameObjects_CreatedByPresetSceneObjectOrResourceAndTheCubeForAMissingName()
        {
            IEntitySystem entities = m_scene.api.entitySystem;
            var created = new List<Entity>();
            m_scene.api.eventSystem.AddListener<EntityCreatedEvent>(SimulationEventTypes.EntityCreated, e => created.Add(e.entity));
            Entity sceneBarrel = m_scene["Barrel"];

            Entity crate = entities.Create(EntityCreationMethod.Preset, "Crate", new Vector3(1f, 0f, 0f), Quaternion.identity);
            Entity barrel = entities.Create(EntityCreationMethod.Scene, "Barrel", new Vector3(0f, 0f, 5f), Quaternion.identity);
            Entity lamp = entities.Create(EntityCreationMethod.Resource, "Props/Lamp");
            // The crate is created under the scene barrel, so its offset is local to the barrel.
            Entity child = entities.Create(EntityCreationMethod.Preset, "Crate", new Vector3(0f, 1f, 0f), Quaternion.identity, sceneBarrel);

            Assert.Equal(new[] { "Crate", "Barrel", "Lamp", "Crate" }, new[] { crate, barrel, lamp, child }.Select(entities.GetName));
            // Scene creation gives a new entity rather than the scene object itself.
            Assert.NotEqual(sceneBarrel, barrel);
            Assert.Equal(new Vector3(1f, 0f, 0f), m_scene.api.transformSystem.GetPosition(crate));
            Assert.Equal(new Vector3(0f, 0f, 5f), m_scene.api.transformSystem.GetPosition(barrel));
            // The child's world position is the barrel's (1, 2, 3) plus the local offset (0, 1,
            // 0), giving (1, 3, 3).
            Assert.Equal(new Vector3(1f, 3f, 3f), m_scene.api.transformSystem.GetPosition(child));
            Assert.Equal(5f, m_scene.ecs.GetComponent<Health>(crate).current);
            // Each creation raises EntityCreated once, in call order.
            Assert.Equal(new[] { crate, barrel, lamp, child }, created);

            foreach (EntityCreationMethod method in new[] { EntityCreationMethod.Preset, EntityCreationMethod.Scene, EntityCreationMethod.Resource })
            {
                Assert.Equal("Cube", entities.GetName(entities.Create(method, "Missing")));
            }
        }

        [Fact]
        public void UI_ElementsAndMenusFoundByNameAndType()
        {
            IUISystem ui = m_scene.api.uiSystem;
            var menu = GameObject.Find("LoadingMenu").GetComponent<LoadingMenu>();

            Assert.Same(menu, ui.GetMenu<ILoadingMenu>("LoadingMenu"));
            Assert.Same(menu, ui.GetMenu<ILoadingMenu>());
            Assert.Same(GameObject.Find("Fire").GetComponent<ButtonUGUI>(), ui.GetElement<IButton>("Fire"));
            // A name alone is not enough: the menu's name holds no button, so the lookup gives
            // null.
            Assert.Null(ui.GetElement<IButton>("LoadingMenu"));
            Assert.Null(ui.GetElement<IButton>("Missing"));

            Entity dialog = m_scene.api.entitySystem.CreateFromPreset("Dialog");
            // Elements are also found on an entity made from a preset, and the dialog's button
            // carries the text "OK".
            Assert.Equal("OK", ui.GetElement<IButton>(dialog).text);
        }
    }
}
