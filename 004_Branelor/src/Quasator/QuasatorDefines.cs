/*
 * Holds the Quasator menu name and a fixed table that gives each squad role its DIS entity type
 * values: kind, domain, country, category, subcategory, specific and extra.
 */
using Branelor;
using Branelor.Combat;
using System.Collections.Generic;

namespace Quasator
{
	/// <summary>
	/// Shared constants for the Quasator scenes.
	/// </summary>
	public class QuasatorDefines
	{
		public const string QuasatorMenuItem = "Quasator";

		/// <summary>
		/// All four roles share the first five values and differ only in specific and extra.
		/// Reading a role that is not in the table through the indexer throws KeyNotFoundException.
		/// </summary>
		public static readonly Dictionary<RoleType, DisRepresentation> RoleToDisMap = new Dictionary<RoleType, DisRepresentation>
		{
			{ RoleType.Rifleman,                   new DisRepresentation { kind = 3, domain = 1, country = 20000, category = 0, subcategory = 0, specific = 14, extra = 254} },
			{ RoleType.TeamLeader,                 new DisRepresentation { kind = 3, domain = 1, country = 20000, category = 0, subcategory = 0, specific = 11, extra = 230} },
			{ RoleType.AutomaticRifleman,          new DisRepresentation { kind = 3, domain = 1, country = 20000, category = 0, subcategory = 0, specific = 12, extra = 22} },
			{ RoleType.SquadLeader,                new DisRepresentation { kind = 3, domain = 1, country = 20000, category = 0, subcategory = 0, specific = 12, extra = 94} },
		};
	}
}
