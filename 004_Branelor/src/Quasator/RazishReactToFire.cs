/*
 * A battle drill that adds nothing, so it runs BattleDrill's behavior unchanged.
 */
using Branelor;
using Branelor.UI;

namespace Quasator
{
	public class RazishReactToFire : BattleDrill
	{
	}
}
