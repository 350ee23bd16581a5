/*
 * Colours each enemy's outline every frame by whether the patrol has a clear line of sight to it.
 * InitApi resolves the patrol and enemy GameObjects to entities once. Update then casts a ray from
 * the patrol toward each enemy, limited to the patrol's FieldOfView distance.
 */
using Branelor;
using Branelor.Events;
using Branelor.Gameplay;
using Branelor.Input;
using Branelor.UI;
using UnityEngine;
using Vector3 = Branelor.Vector3;
using Ray = Branelor.Ray;
using RaycastHit = Branelor.RaycastHit;

namespace Quasator
{
	public class QuasatorAIVisionDemo : UnityApplicationEntryPoint
	{
		public GameObject m_patrol;
		public GameObject[] m_enemies;

		public Color invisibleColor = new Color32(255, 11, 04, 255);
		public Color visibleColor = new Color32(04, 14, 255, 255);

		private Entity[] enemies;

		private Entity raycastNode;
		private FieldOfView fov;

		public override void InitApi()
		{
			base.InitApi();

			raycastNode = api.entitySystem.ConvertToEntity(m_patrol.GetInstanceID());
			fov = ecs.GetComponent<FieldOfView>(raycastNode);

			enemies = new Entity[m_enemies.Length];
			for (int i = 0; i < m_enemies.Length; i++)
			{
				enemies[i] = api.entitySystem.ConvertToEntity(m_enemies[i].GetInstanceID());
			}
		}

		public override void Update()
		{
			base.Update();

			Vector3 nodePosition = api.transformSystem.GetPosition(raycastNode);
			for (int i = 0; i < enemies.Length; i++)
			{
				Vector3 enemyPosition = api.transformSystem.GetPosition(enemies[i]);
				Ray ray = new Ray(nodePosition, enemyPosition - nodePosition);
				// Only fov.distance limits the check; the patrol's facing and view angle are not
				// tested.
				RaycastHit hit = api.physicsSystem.Raycast(ray, fov.distance);

				EPOOutline.Outlinable outlinable = unityCompSystem.GetComponent<EPOOutline.Outlinable>(enemies[i]);

				// An enemy counts as visible only when the first hit is that enemy. A nearer
				// obstacle, or an enemy beyond the range, leaves it marked as hidden.
				bool isVisible = hit.isHit && hit.hitObject == enemies[i];
				outlinable.OutlineParameters.Color = isVisible ? visibleColor : invisibleColor;
			}
		}
	}
}
