using System;

namespace Branelor
{
    /// <summary>
    /// Lightweight handle naming one simulation entity; its components live in the
    /// EntityComponentSystem. Two handles are equal when their ids are equal, and Null (id 0)
    /// means "no entity".
    /// </summary>
    [Serializable]
    public struct Entity : IEquatable<Entity>
    {
        public static readonly Entity Null = new Entity(0);

        private int m_id;

        public Entity(int id)
        {
            m_id = id;
        }

        public int id => m_id;

        public static explicit operator int(Entity entity)
        {
            return entity.m_id;
        }

        public static explicit operator Entity(int id)
        {
            return new Entity(id);
        }

        public static bool operator ==(Entity lhs, Entity rhs)
        {
            return lhs.m_id == rhs.m_id;
        }

        public static bool operator !=(Entity lhs, Entity rhs)
        {
            return lhs.m_id != rhs.m_id;
        }

        public bool Equals(Entity other)
        {
            return m_id == other.m_id;
        }

        public override bool Equals(object obj)
        {
            return obj is Entity other && m_id == other.m_id;
        }

        public override int GetHashCode()
        {
            return m_id;
        }

        public override string ToString()
        {
            return m_id.ToString();
        }
    }
}
