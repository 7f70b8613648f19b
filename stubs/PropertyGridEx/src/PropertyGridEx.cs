// Stand-in for the PropertyGridEx control (the library is not served): a PropertyGrid that shows a
// list of custom rows, each with its own name, value, category, description and read-only flag.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace PropertyGridEx
{
    /// <summary>
    /// Custom rows reach the grid when SelectedObject is set to Item, whose type descriptor turns
    /// each row into one property. ShowCustomProperties and Refresh repeat that assignment, so rows
    /// that were added or removed appear.
    /// </summary>
    public class PropertyGridEx : PropertyGrid
    {
        private bool _showCustomProperties;

        public PropertyGridEx()
        {
            Item = new CustomPropertyCollection();
            // These labels are new and never added to the grid, so text set on them is shown
            // nowhere, unlike the control, which hands out the grid's own description labels.
            DocCommentTitle = new Label();
            DocCommentDescription = new Label();
        }

        /// <summary>
        /// The rows shown while ShowCustomProperties is set.
        /// </summary>
        public CustomPropertyCollection Item { get; private set; }

        public Label DocCommentTitle { get; private set; }
        public Label DocCommentDescription { get; private set; }
        /// <summary>
        /// DocCommentImage and DrawFlatToolbar are only stored here, unlike the control, which
        /// draws the image in the description area and a flat tool strip.
        /// </summary>
        public Image DocCommentImage { get; set; }
        public bool DrawFlatToolbar { get; set; }

        /// <summary>
        /// The grid's own tool strip (sort buttons).
        /// </summary>
        public ToolStrip ToolStrip
        {
            get { return Controls.OfType<ToolStrip>().FirstOrDefault() ?? new ToolStrip(); }
        }

        public bool ShowCustomProperties
        {
            get { return _showCustomProperties; }
            set
            {
                _showCustomProperties = value;
                if (value) SelectedObject = Item;
            }
        }

        /// <summary>
        /// Shows the rows as they are now, after rows were added or removed.
        /// </summary>
        public override void Refresh()
        {
            if (_showCustomProperties) SelectedObject = Item;
            base.Refresh();
        }
    }

    public class CustomProperty
    {
        public CustomProperty(string name, object value, bool readOnly, string category, string description, bool visible)
        {
            Name = name;
            Value = value;
            ReadOnly = readOnly;
            Category = category;
            Description = description;
            Visible = visible;
        }

        public string Name { get; set; }
        public object Value { get; set; }
        public bool ReadOnly { get; set; }
        public string Category { get; set; }
        public string Description { get; set; }
        public bool Visible { get; set; }
        public object Tag { get; set; }
    }

    /// <summary>
    /// The rows, described to the grid as the properties of one object.
    /// </summary>
    public class CustomPropertyCollection : List<CustomProperty>, ICustomTypeDescriptor
    {
        public int Add(string name, object value, bool readOnly, string category, string description, bool visible)
        {
            Add(new CustomProperty(name, value, readOnly, category, description, visible));
            return Count - 1;
        }

        public PropertyDescriptorCollection GetProperties(Attribute[] attributes)
        {
            return new PropertyDescriptorCollection(this.Select((p, i) => (PropertyDescriptor)new CustomPropertyDescriptor(p, i)).ToArray());
        }

        public PropertyDescriptorCollection GetProperties() { return GetProperties(null); }
        public AttributeCollection GetAttributes() { return TypeDescriptor.GetAttributes(this, true); }
        public string GetClassName() { return TypeDescriptor.GetClassName(this, true); }
        public string GetComponentName() { return TypeDescriptor.GetComponentName(this, true); }
        public TypeConverter GetConverter() { return TypeDescriptor.GetConverter(this, true); }
        public EventDescriptor GetDefaultEvent() { return TypeDescriptor.GetDefaultEvent(this, true); }
        public PropertyDescriptor GetDefaultProperty() { return null; }
        public object GetEditor(Type editorBaseType) { return TypeDescriptor.GetEditor(this, editorBaseType, true); }
        public EventDescriptorCollection GetEvents(Attribute[] attributes) { return TypeDescriptor.GetEvents(this, attributes, true); }
        public EventDescriptorCollection GetEvents() { return TypeDescriptor.GetEvents(this, true); }
        public object GetPropertyOwner(PropertyDescriptor pd) { return this; }
    }

    /// <summary>
    /// One row; rows of the same name in different categories stay apart.
    /// </summary>
    internal class CustomPropertyDescriptor : PropertyDescriptor
    {
        private readonly CustomProperty _property;

        public CustomPropertyDescriptor(CustomProperty property, int index)
            : base("Property" + index, new Attribute[]
            {
                new CategoryAttribute(property.Category), new DescriptionAttribute(property.Description),
                new DisplayNameAttribute(property.Name), new BrowsableAttribute(property.Visible), new ReadOnlyAttribute(property.ReadOnly)
            })
        {
            _property = property;
        }

        public override Type ComponentType { get { return typeof(CustomPropertyCollection); } }
        public override bool IsReadOnly { get { return _property.ReadOnly; } }
        public override Type PropertyType { get { return _property.Value != null ? _property.Value.GetType() : typeof(string); } }
        public override bool CanResetValue(object component) { return false; }
        public override object GetValue(object component) { return _property.Value; }
        public override void ResetValue(object component) { }
        public override void SetValue(object component, object value) { _property.Value = value; }
        public override bool ShouldSerializeValue(object component) { return false; }
    }
}
