/*
 * Declares a system that makes one entity attack another.
 */
using Branelor.Combat;
using Branelor.Events;
using UnityEngine;

namespace Branelor {
namespace Combat
{
	public interface IAttackSystem : IBaseSystem
	{
		void Attack(Entity attacker, Entity target);
	}	
}
}
