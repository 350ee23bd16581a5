/*
 * Builds raycast-driven highlighting and inspection by creating each system, registering it with
 * AddInjectAndInitSystem, and passing earlier systems into the constructors of later ones. One
 * mouse-position raycast feeds both an outline highlight system and an inspection system that
 * shows entity data in a menu on left click. The raycast and highlight systems must therefore be
 * created before the systems that take them.
 */
using UnityEngine;
using Branelor.UI;
using Branelor.Gameplay;
using Branelor.Rendering;
using Branelor.Physics;
using Branelor.Math;
using Quasator.Rendering;

namespace Branelor.Examples {
    public class ExampleHighlightInspection : UnityApplicationEntryPoint {

        private IEntityDataDisplaySystem m_entityDataDisplaySystem;
        private RaycastHighlightSystem highlighSystem;

        public override void InitApi() {
            base.InitApi();

            IHighlightSystem highlightSystem = AddInjectAndInitSystem<EPOutlineHighlightSystem>(new EPOutlineHighlightSystem());
            IRaycastSystem raycastSystem = AddInjectAndInitSystem<RaycastMousePositionSystem>(new RaycastMousePositionSystem());
            highlighSystem = AddInjectAndInitSystem<RaycastHighlightSystem>(new RaycastHighlightSystem(raycastSystem, highlightSystem, 20f));
            
            IEntityDataDisplayMenu entityDisplayMenu = api.uiSystem.GetMenu<IEntityDataDisplayMenu>();
            ReferencePointType entityDisplayRefPoint = ReferencePointType.UI_00;
            // Data panels are placed at each entity's UI reference point.
            m_entityDataDisplaySystem = AddInjectAndInitSystem<EntityDataMenuDisplaySystem>(new EntityDataMenuDisplaySystem(entityDisplayMenu, entityDisplayRefPoint));
            // Inspection reuses the same raycast instance as highlighting and reports through the
            // data display system created just above.
            AddInjectAndInitSystem<RaycastInspectionSystem>(new RaycastInspectionSystem(raycastSystem, m_entityDataDisplaySystem, 10f, MouseButton.Left));
        }
    }
}
