/*
 * Base for named network items: prints as the type name, '->' and Name, and orders by Name.
 */
using System;

namespace vSphereVirtualSANWizard
{
    public abstract class NetworkEntity : IComparable
    {
        public string Name { get; set; }

        public override string ToString()
        {
            return GetType().Name + "->" + Name;
        }

        /// <summary>
        /// Null or non-entity arguments throw, and Name is compared culture-sensitively.
        /// </summary>
        public int CompareTo(object obj)
        {
            NetworkEntity n = obj as NetworkEntity;
            if (n == null)
            {
                throw new ArgumentOutOfRangeException(nameof(obj));
            }
            return Name.CompareTo(n.Name);
        }
    }
}
