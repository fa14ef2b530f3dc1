// Stand-in for the maker's base library (Dorlevel.ComponentModel): display names for PropertyGrid and enums.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Dorlevel.ComponentModel
{
    [AttributeUsage(AttributeTargets.All)]
    public class DisplayFiledNameAttribute : Attribute
    {
        public DisplayFiledNameAttribute(string displayName) { DisplayName = displayName; }

        public string DisplayName { get; }
    }

    /// <summary>Shows an object's properties under their DisplayFiledName (plus the member name when GIncludeValiableName).</summary>
    public class DisplayFiledNameConverter : ExpandableObjectConverter
    {
        public static bool GIncludeValiableName { get; set; }

        public override PropertyDescriptorCollection GetProperties(ITypeDescriptorContext context, object value, Attribute[] attributes)
        {
            var props = base.GetProperties(context, value, attributes).Cast<PropertyDescriptor>()
                .Select(p => (PropertyDescriptor)new NamedDescriptor(p)).ToArray();
            return new PropertyDescriptorCollection(props);
        }

        private class NamedDescriptor : PropertyDescriptor
        {
            private readonly PropertyDescriptor _inner;

            public NamedDescriptor(PropertyDescriptor inner) : base(inner) { _inner = inner; }

            public override string DisplayName
            {
                get
                {
                    var a = (DisplayFiledNameAttribute)_inner.Attributes[typeof(DisplayFiledNameAttribute)];
                    if (a == null) return _inner.DisplayName;
                    return GIncludeValiableName ? $"{a.DisplayName} ({_inner.Name})" : a.DisplayName;
                }
            }

            public override Type ComponentType => _inner.ComponentType;
            public override bool IsReadOnly => _inner.IsReadOnly;
            public override Type PropertyType => _inner.PropertyType;
            public override bool CanResetValue(object component) => _inner.CanResetValue(component);
            public override object GetValue(object component) => _inner.GetValue(component);
            public override void ResetValue(object component) => _inner.ResetValue(component);
            public override void SetValue(object component, object value) => _inner.SetValue(component, value);
            public override bool ShouldSerializeValue(object component) => _inner.ShouldSerializeValue(component);
            public override TypeConverter Converter => _inner.Converter;
        }
    }

    /// <summary>Shows and parses enum members by their DisplayFiledName; only members carrying it are offered.</summary>
    public class DisplayEnumElementNameConverter : EnumConverter
    {
        public DisplayEnumElementNameConverter(Type type) : base(type) { }

        private IEnumerable<(FieldInfo Field, string Name)> Named() =>
            EnumType.GetFields(BindingFlags.Public | BindingFlags.Static)
                .Select(f => (f, f.GetCustomAttribute<DisplayFiledNameAttribute>()?.DisplayName))
                .Where(t => t.Item2 != null);

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
        {
            if (destinationType == typeof(string) && value != null && value.GetType() == EnumType)
            {
                var name = Enum.GetName(EnumType, value);
                var hit = Named().FirstOrDefault(t => t.Field.Name == name);
                if (hit.Name != null) return hit.Name;
            }
            return base.ConvertTo(context, culture, value, destinationType);
        }

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
        {
            if (value is string s)
            {
                var hit = Named().FirstOrDefault(t => t.Name == s);
                if (hit.Field != null) return hit.Field.GetValue(null);
            }
            return base.ConvertFrom(context, culture, value);
        }

        public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context) =>
            new StandardValuesCollection(Named().Select(t => t.Field.GetValue(null)).ToArray());
    }
}
