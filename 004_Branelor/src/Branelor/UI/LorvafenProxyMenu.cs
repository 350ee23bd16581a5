/*
 * Query fills the audio clip, player, entity and equipment dropdowns from the scenario, entity and
 * equipment services and caches the returned entity arrays; the click handlers then index those
 * arrays with the dropdown selections to pick the simulation ID for each service call. Query must
 * therefore run before any handler that reads a selection. The player dropdown gets an extra final
 * All Players row that switches audio and text feedback to their untargeted overloads. Other
 * handlers find entities by name and dispatch simulation events or show visibility in a pop-up,
 * and tab handlers switch which panel is visible.
 */
using Branelor.Lorvafen;
using System;
using UnityEngine;

namespace Branelor.UI
{
    /// <summary>
    /// Trainer test panel that lists units, players and weapons from the LORVAFEN services and fires
    /// test calls at them. The empty menu path keeps it out of the component menu.
    /// </summary>
    [AddComponentMenu("")]
    public class LorvafenProxyMenu : UnityMenu, ILorvafenProxyMenu
    {
        #region Serialized Members

        /// <summary>
        /// Name looked up in the entity system for the acting entity in the fire, use, suppress and
        /// visibility tests.
        /// </summary>
        public string m_playerName = "Player";
        /// <summary>
        /// Other entity in the two visibility tests; the fire-weapon and suppress tests look up the
        /// literal name Enemy instead.
        /// </summary>
        public string m_enemyName = "Enemy";

        #endregion

        /// <summary>
        /// Enum values double as indices into m_panels and m_panelToggles, so their order must
        /// match how those arrays are filled in the inspector.
        /// </summary>
        public enum Tab
        {
            Entity,
            Equipment,
            Scenario,
        }

        /// <summary>
        /// Keep track of spawned message entites so we can destroy them all when ClearMessages() is called.
        /// </summary>
        private System.Collections.Generic.List<Branelor.Entity> m_messages = new System.Collections.Generic.List<Branelor.Entity>();

        #region Variables

        /// <summary>
        /// Flipped by each OnSetHighlight call; one flag is shared by all entities, so choosing
        /// another entity does not reset it.
        /// </summary>
        bool isHighlighted = false;

        #endregion Variables

        #region Panels / Menus

        /// <summary>
        /// Indexed by Tab value; ShowTabInternal shows only the panel whose index equals the
        /// current tab.
        /// </summary>
        public ImageUGUI[] m_panels;
        public ToggleUGUI[] m_panelToggles;

        /// <summary>
        /// Filled with clip names by Query; its text is what OnPlayAudio sends.
        /// </summary>
        public Dropdown m_audioClipsDropdown;
        public Dropdown m_entitiesDropdown;
        public Dropdown m_equipmentDropdown;
        /// <summary>
        /// Row i matches m_playerEntities[i], plus a final All Players row with no array element.
        /// </summary>
        public Dropdown m_playersDropdown;

        /// <summary>
        /// Tab shown by Init; ShowTab compares against it to skip a switch to the tab already
        /// shown.
        /// </summary>
        public Tab m_currentTab = Tab.Entity;

        /// <summary>
        /// The label that is displayed when a message is added
        /// </summary>
        [Tooltip("The label that is displayed when a message is added")]
        public Label m_mesageLabel;

        /// <summary>
        /// The scroll list of messages
        /// </summary>
        [Tooltip("The scroll list of messages")]
        public LayoutGroup m_messageList;

        #endregion Panels / Menus

        #region Entities

        /// <summary>
        /// Simulated entities cached from a call to the LORVAFEN service.
        /// </summary>
        SimulatedEntity[] m_simEntities;

        /// <summary>
        /// Human player entities cached from a call to the LORVAFEN service.
        /// </summary>
        SimulatedEntity[] m_playerEntities;

        /// <summary>
        /// Equipment entities cached from a call to the LORVAFEN service.
        /// </summary>
        SimulatedEntity[] m_equipmentEntities;


        #endregion Entities

        public override void Init()
        {
            base.Init();
            // Calls the internal method because m_currentTab already equals the starting tab, and
            // ShowTab would return without laying out the panels.
            ShowTabInternal(m_currentTab);
        }

        #region Tabs

        public void ShowTab(Tab tab)
        {
            if (m_currentTab == tab)
            {
                return;
            }

            ShowTabInternal(tab);
        }

        private void ShowTabInternal(Tab tab)
        {
            m_currentTab = tab;

            // m_currentTab is set before the toggle is turned on, so any call back into ShowTab
            // for this tab returns early.
            m_panelToggles[(int)tab].isOn = true;

            // Example: with Equipment (1) and three panels, panel 1 is shown and panels 0 and 2
            // are hidden.
            for (int i = 0; i < m_panels.Length; i++)
            {
                m_panels[i].Show((int)m_currentTab == i);
            }
        }

        public void ShowEntityTab()
        {
            ShowTab(Tab.Entity);
        }

        public void ShowEquipmentTab()
        {
            ShowTab(Tab.Equipment);
        }

        public void ShowScenarioTab()
        {
            ShowTab(Tab.Scenario);
        }

        #endregion

        #region Helper

        Branelor.Scenario.SimulationID GetSelectedEntity()
        {
            // Works because AddDropdownItems adds one row per array element in order; requires a
            // prior Query, or m_simEntities is still null.
            return m_simEntities[m_entitiesDropdown.selection].simID;
        }

        Branelor.Scenario.SimulationID GetSelectedEquipment()
        {
            // Same row-to-element mapping as GetSelectedEntity, over the equipment list.
            return m_equipmentEntities[m_equipmentDropdown.selection].simID;
        }

        Branelor.Scenario.SimulationID GetSelectedPlayer()
        {
            // Valid only when IsSpecificPlayerSelected is true; the All Players row is one past
            // the last array element.
            return m_playerEntities[m_playersDropdown.selection].simID;
        }

        bool IsSpecificPlayerSelected()
        {
            // The last row is the All Players entry Query appends. Example: two players give three
            // rows; selection 2 means all players, 0 or 1 a specific player.
            return !(m_playersDropdown.selection == (m_playersDropdown.numItems - 1));
        }

        string GetSelectedAudioClip()
        {
            // Query adds the clip names unchanged, so the dropdown text serves as the clip name.
            return m_audioClipsDropdown.text;
        }

        /// <summary>
        /// Every service is resolved through the protobuf LORVAFEN dispatcher system on each call;
        /// nothing is cached here.
        /// </summary>
        T GetService<T>() where T : IBaseLorvafenService
        {
            return api.systemAccessor.GetSystem<ProtobufLorvafenMessageDispatcherSystem>().GetService<T>();
        }

        #endregion Helper

        #region LORVAFEN Messages

        public void AddMessage(string message)
        {
            // Creates a message entity in the message list from the label named by m_mesageLabel,
            // sets its text and records it so ClearMessages can destroy it later.
            var entity = AddToLayoutFromScene(m_messageList, m_mesageLabel.name);
            compSystem.GetComponent<Label>(entity).text = message;
            m_messages.Add(entity);
        }

        public void ClearMessages()
        {
            // Destroys every recorded message entity, then empties the list, so a second call does
            // nothing.
            for (int i = 0; i < m_messages.Count; i++)
            {
                api.entitySystem.Destroy(m_messages[i]);
            }
            m_messages.Clear();
        }

        public void Query()
        {
            IScenarioService scenarioService = GetService<IScenarioService>();
            string[] audioClips = scenarioService.GetAudioClips();
            // Cleared before refilling, as AddDropdownItems does for the others, so repeated
            // queries replace rows instead of appending.
            m_audioClipsDropdown.ClearItems();
            m_audioClipsDropdown.AddItems(audioClips);

            m_playerEntities = scenarioService.GetHumanPlayers();
            AddDropdownItems(m_playerEntities, m_playersDropdown);

            // Appended after the players so its index is numItems - 1, the row
            // IsSpecificPlayerSelected tests; selecting it makes all players the default target.
            m_playersDropdown.AddItem("All Players");
            m_playersDropdown.selection = m_playersDropdown.numItems - 1;

            m_simEntities = GetService<IEntityService>().GetSimulationEntities();
            AddDropdownItems(m_simEntities, m_entitiesDropdown);

            m_equipmentEntities = GetService<IEquipmentService>().GetSimulationWeapons();
            AddDropdownItems(m_equipmentEntities, m_equipmentDropdown);
        }

        /// <summary>
        /// Rows are added in array order so a row's index equals its element's index, which the
        /// GetSelected helpers rely on.
        /// </summary>
        void AddDropdownItems(SimulatedEntity[] entities, IDropdown dropdown)
        {
            dropdown.ClearItems();

            for (int i = 0; i < entities.Length; i++)
            {
                // Example: an entity named Rifle with id 12 shows as "Rifle - 12".
                string entityDisplay = string.Format("{0} - {1}", entities[i].name, entities[i].simID.id);
                dropdown.AddItem(entityDisplay);
            }
        }

        #endregion LORVAFEN Messages

        #region Tests

        public void OnWeaponMalfunctionClick()
        {
            // Targets the equipment selected in the equipment dropdown; requires a prior Query.
            GetService<IEquipmentService>().Malfunction(GetSelectedEquipment(), 0.0f);
        }

        public void OnEntityRepairObject()
        {
            // Sends a repair for the equipment selected in the equipment dropdown.
            GetService<IEquipmentService>().Repair(GetSelectedEquipment(), 0.0f);
        }

        public void OnSetTimeOfDay(int hour)
        {
            // The hour is passed through to Branelor.DateTime.FromHours as given, with no range check
            // here.
            GetService<IScenarioService>().SetTimeOfDay(Branelor.DateTime.FromHours(hour));
        }

        public void OnSetWeather()
        {
            // Always requests rain; no other weather type is offered here.
            GetService<IScenarioService>().SetWeather(WeatherType.Rain);
        }

        public void OnSetHighlight()
        {
            // Flipped before the call, so the first click sends true and the next sends false.
            isHighlighted = !isHighlighted;
            GetService<IEntityService>().SetHighlight(GetSelectedEntity(), isHighlighted);
        }

        public void OnSetEntityPosition()
        {
            // Moves the selected entity to (0, 5, 0) in the left-handed Y-up global frame.
            GetService<IEntityService>().SetPosition(GetSelectedEntity(), new Branelor.Vector3(0.0f, 5.0f, 0.0f), Branelor.Math.GlobalCoordinateSystem.LeftHandedYUp);
        }

        public void OnPlayAudio()
        {
            // A specific player gets the targeted overload; the All Players row uses the overload
            // without a player.
            if (IsSpecificPlayerSelected())
            {
                GetService<IScenarioService>().ProvideAudioFeedback(GetSelectedAudioClip(), GetSelectedPlayer());
            }
            else
            {
                GetService<IScenarioService>().ProvideAudioFeedback(GetSelectedAudioClip());
            }
        }

        public void OnSendDisplayFeedBackMessage()
        {
            // The message text is read from the UI element registered as SendMsgInputField.
            IInputField inputField = api.uiSystem.GetElement<IInputField>("SendMsgInputField");

            if (IsSpecificPlayerSelected())
            {
                GetService<IScenarioService>().ProvideTextFeedback(inputField.text, 3.0f, GetSelectedPlayer());
            }
            else
            {
                GetService<IScenarioService>().ProvideTextFeedback(inputField.text, 3.0f);
            }
        }

        public void OnEntityFireWeapon()
        {
            // The firer comes from m_playerName, while target, projectile and weapon use fixed
            // names; whatever Find returns goes into the event as is.
            Branelor.Entity firingEntity = api.entitySystem.Find(m_playerName);
            Branelor.Entity target = api.entitySystem.Find("Enemy");
            Branelor.Entity projectile = api.entitySystem.Find("Projectile");
            Branelor.Entity weapon = api.entitySystem.Find("Weapon");

            // The event is stamped with the local System.DateTime.Now.
            api.eventSystem.DispatchEvent(Branelor.Events.SimulationEventTypes.EntityFireWeapon, new Branelor.Events.EntityFireWeaponEvent
            {
                firingEntity = firingEntity,
                projectile = projectile,
                target = target,
                weapon = weapon,
                when = new Branelor.DateTime { dateTime = System.DateTime.Now }
            });
        }
        public void OnEntityUseObject()
        {
            Branelor.Entity entity = api.entitySystem.Find(m_playerName);
            // The object is found by the fixed name Tool; the event carries local time.
            Branelor.Entity obj = api.entitySystem.Find("Tool");

            api.eventSystem.DispatchEvent(Branelor.Events.SimulationEventTypes.EntityUseObject, new Branelor.Events.EnityUseObjectEvent
            {
                entity = entity,
                obj = obj,
                when = new Branelor.DateTime { dateTime = System.DateTime.Now }
            });
        }

        public void OnEntitySuppress()
        {
            Branelor.Entity entity = api.entitySystem.Find(m_playerName);
            Branelor.Entity suppressor = api.entitySystem.Find("Enemy");

            // (int)suppressor relies on an explicit int conversion on Branelor.Entity to fill the
            // supression field.
            api.eventSystem.DispatchEvent(Branelor.Events.SimulationEventTypes.EntitySuppress, new Branelor.Events.EntitySuppressEvent
            {
                entity = entity,
                supression = (int)suppressor,
                when = new Branelor.DateTime { dateTime = System.DateTime.Now }
            });
        }

        public void OnIsEntityVisible()
        {
            Branelor.Entity entity = api.entitySystem.Find(m_playerName);
            Branelor.Entity other = api.entitySystem.Find(m_enemyName);

            // The math service takes simulation IDs, so both entities are mapped to IDs through
            // this system first.
            var simIDSystem = api.systemAccessor.GetSystem<Branelor.Scenario.ISimulationIDSystem>();

            float visibility = GetService<IMathService>().GetEntityVisibility(simIDSystem.GetID(entity), simIDSystem.GetID(other), Fidelity.Low);
            // Visibility is scaled to a percentage with no decimals: 0.456 shows as "Visibility =
            // 46%".
            api.systemAccessor.GetSystem<IPopUpMessageSystem>().Show("Visibility = " + (visibility*100.0f).ToString("f0") + "%", 3.0f);
        }

        public void OnIsLocationVisible()
        {
            Branelor.Entity entity = api.entitySystem.Find(m_playerName);
            Branelor.Entity other = api.entitySystem.Find(m_enemyName);

            var simIDSystem = api.systemAccessor.GetSystem<Branelor.Scenario.ISimulationIDSystem>();

            // The target is given as the enemy's current position from the transform system rather
            // than its ID, so the result concerns that point.
            float visibility = GetService<IMathService>().GetLocationVisibility(simIDSystem.GetID(entity), 
                                                                                api.transformSystem.GetPosition(other), 0f, Fidelity.Low, Branelor.Math.GlobalCoordinateSystem.LeftHandedYUp);
            // Same percentage formatting as OnIsEntityVisible.
            api.systemAccessor.GetSystem<IPopUpMessageSystem>().Show("Visibility = " + (visibility * 100.0f).ToString("f0") + "%", 3.0f);
        }


        #endregion Tests
    }

}
