/*
 * Wraps an int skill id and converts implicitly to and from int; Null is id 0. == and != compare
 * ids, GetHashCode returns the id, and Equals uses the struct's default field comparison.
 */
using System;

namespace Branelor.Combat
{
	[Serializable]
	public struct SkillID
	{
		public int id;

		public static readonly SkillID Null = new SkillID(0);

		public SkillID(int id)
		{
			this.id = id;
		}

		public static implicit operator int(SkillID skill)
		{
			return skill.id;
		}
		
		public static implicit operator SkillID(int id)
		{
			SkillID skill = new SkillID();

			skill.id = id;

			return skill;
		}

		public static bool operator==(SkillID lhs, SkillID rhs)
		{
			return lhs.id == rhs.id;
		}
		public static bool operator!=(SkillID lhs, SkillID rhs)
		{
			return lhs.id != rhs.id;
		}

		public override bool Equals(object obj)
		{
			return base.Equals(obj);
		}

		public override int GetHashCode()
		{
			return id;
		}

		public override string ToString()
		{
			return string.Format("[id={0}]", id);
		}
	}
}
