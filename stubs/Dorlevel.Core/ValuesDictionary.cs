// Stand-in for the maker's base library (Dorlevel): named values of any type.
using System;
using System.Collections.Generic;

namespace Dorlevel
{
    public class ValuesDictionary
    {
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public object this[string name]
        {
            get => _values[name];
            set => _values[name] = value;
        }

        public void Add(string name, object value) => _values.Add(name, value);

        public T Get<T>(string name) => (T)_values[name];
    }

    public static class StringExtensions
    {
        public static string FormatEx(this string format, params object[] args) => string.Format(format, args);
    }
}
