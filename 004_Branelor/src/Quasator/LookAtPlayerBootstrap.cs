using Branelor;
using UnityEngine;

namespace Quasator
{
	/// <summary>
	/// Hidden base bootstrap; the wrapper gives it the "Quasator/Look At Player" menu entry.
	/// </summary>
	[AddComponentMenu("")]
	public class LookAtPlayerBootstrap : EntityDataBootstrap<LookAtPlayer>
	{
	}

	[AddComponentMenu("Quasator/Look At Player")]
	public class LookAtPlayerBootstrapWrapper : LookAtPlayerBootstrap
	{
	}
}
