/*
 * Stores a required type for a field; GameObject fields here use it to name the bootstrap
 * interface they must carry.
 */
using System;
using UnityEngine;

namespace Branelor
{
    public class TypeConstraintAttribute : PropertyAttribute
    {
        Type type;

        public TypeConstraintAttribute(Type type)
        {
            this.type = type;
        }

        public Type Type
        {
            get
            {
                return type;
            }
        }
    }
}
