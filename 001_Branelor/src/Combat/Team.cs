using System;

namespace Branelor.Combat
{
	[Serializable]
	public struct Team : IEntityComponent
	{
		public int id; // id of person's team
		public Forces force; // person's designated faction

		/// <summary>
		/// id -1 and force None mean no team. This is a mutable static field.
		/// </summary>
		public static Team Null = new Team()
		{
			id = -1, force = Forces.None
		};
	}
}
