/*
 * Wraps an int so ids compare, hash and print by that number alone; every equality path and the
 * int cast read the one id field.
 */
using System;

namespace Branelor
{
    /// <summary>
    /// Id the system registry gives each system it holds; the id 0 is the null system.
    /// </summary>
    [Serializable]
    public struct SystemID : IEquatable<SystemID>
    {
        /// <summary>
        /// Equals default(SystemID), since both hold 0, so an unset SystemID field compares equal
        /// to Null.
        /// </summary>
        public static readonly SystemID Null = new SystemID(0);

        public int id;

        public SystemID(int id)
        {
            this.id = id;
        }

        public static explicit operator int(SystemID system)
        {
            return system.id;
        }

        public static bool operator ==(SystemID lhs, SystemID rhs)
        {
            return lhs.id == rhs.id;
        }

        public static bool operator !=(SystemID lhs, SystemID rhs)
        {
            return lhs.id != rhs.id;
        }

        public bool Equals(SystemID other)
        {
            return id == other.id;
        }

        public override bool Equals(object obj)
        {
            return obj is SystemID other && id == other.id;
        }

        /// <summary>
        /// The hash is the id itself, so it agrees with Equals.
        /// </summary>
        public override int GetHashCode()
        {
            return id;
        }

        public override string ToString()
        {
            return id.ToString();
        }
    }
}
