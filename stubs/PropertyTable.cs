// Stand-in for the outside property-bag library (Flobbster.Windows.Forms) that frmMain uses and
// that no package registry serves. It holds only what frmMain calls: a table of named values whose
// PropertySpec entries a PropertyGrid shows as properties, with typed-in values going back into
// the table.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;

namespace Flobbster.Windows.Forms
{
    /// <summary>
    /// Describes one property of a PropertyTable: its name, type, category, description and default
    /// value.
    /// </summary>
    public class PropertySpec
    {
        public string Name;
        public Type Type;
        public string Category;
        public string Description;
        public object DefaultValue;

        public PropertySpec(string name, Type type, string category, string description, object defaultValue)
        {
            Name = name;
            Type = type;
            Category = category;
            Description = description;
            DefaultValue = defaultValue;
        }
    }

    /// <summary>
    /// Holds a value for each property by name, and describes its specs to a PropertyGrid.
    /// </summary>
    public class PropertyTable : CustomTypeDescriptor
    {
        private Hashtable values = new Hashtable();

        public List<PropertySpec> Properties = new List<PropertySpec>();

        public object this[string key]
        {
            get { return values[key]; }
            set { values[key] = value; }
        }

        public override PropertyDescriptorCollection GetProperties()
        {
            return GetProperties(null);
        }

        public override PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            List<PropertyDescriptor> props = new List<PropertyDescriptor>();
            foreach (PropertySpec spec in Properties)
                props.Add(new SpecDescriptor(this, spec));
            return new PropertyDescriptorCollection(props.ToArray());
        }

        public override object GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }

        /// <summary>
        /// Reads and writes one spec's value in its table.
        /// </summary>
        private class SpecDescriptor : PropertyDescriptor
        {
            private PropertyTable table;
            private PropertySpec spec;

            public SpecDescriptor(PropertyTable table, PropertySpec spec)
                : base(spec.Name, new Attribute[] { new DescriptionAttribute(spec.Description), new CategoryAttribute(spec.Category ?? "Misc"), new DefaultValueAttribute(spec.DefaultValue) })
            {
                this.table = table;
                this.spec = spec;
            }

            public override Type ComponentType { get { return typeof(PropertyTable); } }
            public override bool IsReadOnly { get { return false; } }
            public override Type PropertyType { get { return spec.Type; } }
            public override bool CanResetValue(object component) { return false; }
            public override void ResetValue(object component) { }
            public override bool ShouldSerializeValue(object component) { return false; }
            public override object GetValue(object component) { return table[spec.Name]; }
            public override void SetValue(object component, object value)
            {
                table[spec.Name] = value;
                OnValueChanged(table, EventArgs.Empty);
            }
        }
    }
}
