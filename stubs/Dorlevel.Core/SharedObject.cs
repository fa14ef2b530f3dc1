// Stand-in for the maker's base library (Dorlevel): a value holder shared by reference.
using System;

namespace Dorlevel
{
    /// <summary>A cell shared by every SharedObject built from it: setting Value through one is seen by all.</summary>
    [Serializable]
    public class SharedObject<T>
    {
        private readonly SharedObject<T> _fixed;
        private T _value;

        public SharedObject() { _fixed = this; }
        public SharedObject(T value) : this() { _value = value; }
        public SharedObject(SharedObject<T> other) { _fixed = other.FixedObject; }

        /// <summary>The holder that actually stores the value.</summary>
        public SharedObject<T> FixedObject => _fixed;

        public T Value
        {
            get => _fixed._value;
            set => _fixed._value = value;
        }
    }
}
