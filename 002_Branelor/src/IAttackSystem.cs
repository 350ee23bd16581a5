using Branelor.Combat;
using Branelor.Environment;
using Branelor.Events;
using Branelor.Simulation;
using Branelor.Weapon;
using Branelor.Weapon.Model;
using UnityEngine;

namespace Branelor {
namespace Combat
{
	/// <summary>
	/// Resolves an attack between two entities.
	/// </summary>
	public interface IAttackSystem : IBaseSystem
	{
		void Attack(Entity attacker, Entity target);
	}	
}
}
