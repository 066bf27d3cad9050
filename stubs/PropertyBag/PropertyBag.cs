// Replaces the PropertyBag family (PropertyBag, PropertySpec, PropertySpecEventArgs, PropertySpecEventHandler), a
// property grid source that NuGet does not serve: only the members SYBETO.UI.Manager and SYBETO.UI.Pzv call. It lives in
// SYBETO.UI, which encloses both, as they name it unqualified. The grid reads and writes each PropertySpec through the
// bag's GetValue/SetValue events (OnGetValue/OnSetValue).
//
// The owner back-references (propertiesMain, optionsMain, proAttributeData, proGraphicsData, proBalanceData) have the
// callers' own types, which this assembly cannot name; they are dynamic, so a caller's project needs a reference to
// Microsoft.CSharp.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing.Design;
using System.Linq;

namespace SYBETO.UI
{
    public delegate void PropertySpecEventHandler(object sender, PropertySpecEventArgs e);

    public class PropertySpecEventArgs : EventArgs
    {
        private readonly PropertySpec property;
        private object val;

        public PropertySpecEventArgs(PropertySpec property, object val)
        {
            this.property = property;
            this.val = val;
        }

        public PropertySpec Property { get { return property; } }

        public object Value
        {
            get { return val; }
            set { val = value; }
        }
    }

    /// <summary>
    /// One property shown in the grid: its name, value type, category, description and default value, optionally an
    /// editor (a UITypeEditor type), a converter (a TypeConverter type), a tag for the caller and further attributes.
    /// </summary>
    public class PropertySpec
    {
        private Attribute[] attributes;
        private string category;
        private object defaultValue;
        private string description;
        private Type editorType;
        private string name;
        private Type type;
        private Type converterType;
        private object tag;

        public PropertySpec(string name, Type type, string category, string description, object defaultValue)
        {
            this.name = name;
            this.type = type;
            this.category = category;
            this.description = description;
            this.defaultValue = defaultValue;
        }

        public PropertySpec(string name, Type type, string category, string description, object defaultValue, object tag)
            : this(name, type, category, description, defaultValue)
        {
            this.tag = tag;
        }

        public PropertySpec(string name, Type type, string category, string description, object defaultValue,
            Type editor, Type typeConverter)
            : this(name, type, category, description, defaultValue)
        {
            this.editorType = editor;
            this.converterType = typeConverter;
        }

        public PropertySpec(string name, Type type, string category, string description, object defaultValue,
            Type editor, Type typeConverter, object tag)
            : this(name, type, category, description, defaultValue, editor, typeConverter)
        {
            this.tag = tag;
        }

        public Attribute[] Attributes
        {
            get { return attributes; }
            set { attributes = value; }
        }

        public string Category { get { return category; } }

        public object DefaultValue
        {
            get { return defaultValue; }
            set { defaultValue = value; }
        }

        public string Description
        {
            get { return description; }
            set { description = value; }
        }

        public string Name
        {
            get { return name; }
            set { name = value; }
        }

        public object Tag { get { return tag; } }

        internal Type PropertyType { get { return type; } }

        internal Type EditorType { get { return editorType; } }

        internal Type ConverterType { get { return converterType; } }
    }

    public class PropertySpecCollection : Collection<PropertySpec>
    {
    }

    /// <summary>
    /// Shown in a PropertyGrid (SelectedObject), it offers its Properties as the object's properties; their values are
    /// asked for and handed on through GetValue/SetValue.
    /// </summary>
    public class PropertyBag : ICustomTypeDescriptor
    {
        private readonly PropertySpecCollection properties = new PropertySpecCollection();

        // The object that fills this bag, under the name of its kind (set by the constructor).
        public dynamic propertiesMain;
        public dynamic optionsMain;
        public dynamic proAttributeData;
        public dynamic proGraphicsData;
        public dynamic proBalanceData;

        public event PropertySpecEventHandler GetValue;
        public event PropertySpecEventHandler SetValue;

        public PropertyBag()
        {
        }

        /// <summary>
        /// Keeps owner in the back-reference named after the owner's class or one of its base classes.
        /// </summary>
        public PropertyBag(object owner)
        {
            for (Type t = owner.GetType(); t != null; t = t.BaseType)
            {
                switch (t.Name)
                {
                    case "PropertiesMain": propertiesMain = owner; break;
                    case "OptionsMain": optionsMain = owner; break;
                    case "ProAttributeData": proAttributeData = owner; break;
                    case "ProGraphicsData": proGraphicsData = owner; break;
                    case "ProBalanceData": proBalanceData = owner; break;
                }
            }
        }

        public PropertySpecCollection Properties { get { return properties; } }

        protected virtual void OnGetValue(PropertySpecEventArgs e)
        {
            if (GetValue != null)
                GetValue(this, e);
        }

        protected virtual void OnSetValue(PropertySpecEventArgs e)
        {
            if (SetValue != null)
                SetValue(this, e);
        }

        /// <summary>
        /// The grid's view of one PropertySpec: values go through the bag, editor and converter come from the spec.
        /// </summary>
        public class PropertySpecDescriptor : PropertyDescriptor
        {
            private readonly PropertyBag bag;
            private readonly PropertySpec item;
            private object editor;
            private TypeConverter converter;

            internal PropertySpecDescriptor(PropertySpec item, PropertyBag bag, string name, Attribute[] attrs)
                : base(name, attrs)
            {
                this.bag = bag;
                this.item = item;
            }

            public PropertySpec Item { get { return item; } }

            public override Type ComponentType { get { return bag.GetType(); } }

            public override bool IsReadOnly { get { return Attributes.Matches(ReadOnlyAttribute.Yes); } }

            public override Type PropertyType { get { return item.PropertyType; } }

            public override TypeConverter Converter
            {
                get
                {
                    if (item.ConverterType == null)
                        return base.Converter;
                    if (converter == null)
                        converter = (TypeConverter)Activator.CreateInstance(item.ConverterType);
                    return converter;
                }
            }

            public override object GetEditor(Type editorBaseType)
            {
                if (item.EditorType == null || !editorBaseType.IsAssignableFrom(item.EditorType))
                    return base.GetEditor(editorBaseType);
                if (editor == null)
                    editor = Activator.CreateInstance(item.EditorType);
                return editor;
            }

            public override bool CanResetValue(object component)
            {
                if (item.DefaultValue == null)
                    return false;
                return !item.DefaultValue.Equals(GetValue(component));
            }

            public override object GetValue(object component)
            {
                PropertySpecEventArgs e = new PropertySpecEventArgs(item, null);
                bag.OnGetValue(e);
                return e.Value;
            }

            public override void ResetValue(object component)
            {
                SetValue(component, item.DefaultValue);
            }

            public override void SetValue(object component, object value)
            {
                bag.OnSetValue(new PropertySpecEventArgs(item, value));
                OnValueChanged(component, EventArgs.Empty);
            }

            public override bool ShouldSerializeValue(object component)
            {
                object val = GetValue(component);
                if (item.DefaultValue == null)
                    return val != null;
                return !item.DefaultValue.Equals(val);
            }
        }

        #region ICustomTypeDescriptor

        AttributeCollection ICustomTypeDescriptor.GetAttributes()
        {
            return TypeDescriptor.GetAttributes(this, true);
        }

        string ICustomTypeDescriptor.GetClassName()
        {
            return TypeDescriptor.GetClassName(this, true);
        }

        string ICustomTypeDescriptor.GetComponentName()
        {
            return TypeDescriptor.GetComponentName(this, true);
        }

        TypeConverter ICustomTypeDescriptor.GetConverter()
        {
            return TypeDescriptor.GetConverter(this, true);
        }

        EventDescriptor ICustomTypeDescriptor.GetDefaultEvent()
        {
            return TypeDescriptor.GetDefaultEvent(this, true);
        }

        PropertyDescriptor ICustomTypeDescriptor.GetDefaultProperty()
        {
            return properties.Count > 0 ? ((ICustomTypeDescriptor)this).GetProperties()[0] : null;
        }

        object ICustomTypeDescriptor.GetEditor(Type editorBaseType)
        {
            return TypeDescriptor.GetEditor(this, editorBaseType, true);
        }

        EventDescriptorCollection ICustomTypeDescriptor.GetEvents()
        {
            return TypeDescriptor.GetEvents(this, true);
        }

        EventDescriptorCollection ICustomTypeDescriptor.GetEvents(Attribute[] attributes)
        {
            return TypeDescriptor.GetEvents(this, attributes, true);
        }

        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties()
        {
            return ((ICustomTypeDescriptor)this).GetProperties(new Attribute[0]);
        }

        /// <summary>
        /// One descriptor per spec, carrying its category, description, default value, editor, converter and the
        /// spec's own attributes (read anew each time, so a changed ReadOnlyAttribute shows on the next refresh).
        /// The grid shows the spec's name. Mono's grid finds a row's descriptor by its name and a heading among the
        /// rows' labels, so a name that repeats an earlier one (the same row in another category) is made unique with
        /// trailing spaces, and a label that names a category gets one trailing space (neither is seen).
        /// </summary>
        PropertyDescriptorCollection ICustomTypeDescriptor.GetProperties(Attribute[] attributes)
        {
            List<PropertyDescriptor> descriptors = new List<PropertyDescriptor>();
            HashSet<string> names = new HashSet<string>();
            HashSet<string> categories = new HashSet<string>(properties.Select(p => p.Category));
            foreach (PropertySpec spec in properties)
            {
                string name = spec.Name;
                while (!names.Add(name))
                    name += " ";
                List<Attribute> attrs = new List<Attribute>();
                attrs.Add(new DisplayNameAttribute(categories.Contains(spec.Name) ? spec.Name + " " : spec.Name));
                if (spec.Category != null)
                    attrs.Add(new CategoryAttribute(spec.Category));
                if (spec.Description != null)
                    attrs.Add(new DescriptionAttribute(spec.Description));
                if (spec.EditorType != null)
                    attrs.Add(new EditorAttribute(spec.EditorType, typeof(UITypeEditor)));
                if (spec.ConverterType != null)
                    attrs.Add(new TypeConverterAttribute(spec.ConverterType));
                if (spec.Attributes != null)
                    attrs.AddRange(spec.Attributes);
                descriptors.Add(new PropertySpecDescriptor(spec, this, name, attrs.ToArray()));
            }
            return new PropertyDescriptorCollection(descriptors.ToArray());
        }

        object ICustomTypeDescriptor.GetPropertyOwner(PropertyDescriptor pd)
        {
            return this;
        }

        #endregion
    }
}
