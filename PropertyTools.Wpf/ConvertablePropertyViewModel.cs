namespace PropertyTools.Wpf
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Defines a convertable property for the <see cref="PropertyEditor"/>.
    /// </summary>
    public class ConvertablePropertyViewModel : PropertyViewModel
    {
        /// <summary>
        /// Private variable that stores the old value.
        /// </summary>
        private object oldValue;

        /// <summary>
        /// Private variable for the converter property.
        /// </summary>
        private PropertyConverter converter;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConvertablePropertyViewModel"/> class.
        /// </summary>
        /// <param name="instance">The object that contains the property.</param>
        /// <param name="descriptor">The property descriptor.</param>
        /// <param name="owner">The owner view model.</param>
        /// <exception cref="System.ArgumentException">Unable to find required ConvertableAttribute for  + instance.ToString() + ::  + descriptor.Name
        /// or
        /// Unable create PropertyConverter for  + instance.ToString() + ::  + descriptor.Name</exception>
        public ConvertablePropertyViewModel(object instance, PropertyDescriptor descriptor, PropertyEditor owner)
            : base(instance, descriptor, owner)
        {
            // A property routed to this view model must carry ConvertableAttribute; without it no
            // converter can be chosen.
            ConvertableAttribute convertableAttribute = AttributeHelper.GetFirstAttribute<ConvertableAttribute>(descriptor);
            if (convertableAttribute == null)
            {
                throw new ArgumentException("Unable to find required ConvertableAttribute for " + instance.ToString() + " :: " + descriptor.Name);
            }

            // Activator needs a public parameterless constructor and throws on its own if there is
            // none. The as-cast yields null only if the created object is not a PropertyConverter.
            this.Converter = Activator.CreateInstance(convertableAttribute.ConverterType) as PropertyConverter;
            if (this.Converter == null)
            {
                throw new ArgumentException("Unable create PropertyConverter for " + instance.ToString() + " :: " + descriptor.Name);
            }
        }

        /// <summary>
        /// Gets or sets the property converter.
        /// </summary>
        /// <value>The converter.</value>
        public PropertyConverter Converter
        {
            get
            {
                return this.converter;
            }

            private set
            {
                this.converter = value;
            }
        }

        /// <summary>
        /// Gets the type of the property.
        /// This will depend on WHICH editor type is used and HOW it is bound.
        /// string editors will bind as strings etc.
        /// </summary>
        /// <value>The type of the property.</value>
        public override Type PropertyType
        {
            get
            {
                // Editors bind in the converter's editor form, so this reports that type rather
                // than the stored property type.
                return this.Converter.EditorType;
            }
        }

        /// <summary>
        /// Gets the new value (i.e. the current value).
        /// </summary>
        /// <value>The new value.</value>
        public override object NewValue
        {
            get
            {
                // This calls the base GetValue, so NewValue is the stored, unconverted value,
                // unlike the overridden GetValue, which returns the editor form.
                return base.GetValue(this.Instance);
            }
        }

        /// <summary>
        /// Gets or sets the old value.
        /// This saves the old value - used when the user cancels a started drag/editing of the property.
        /// </summary>
        /// <value>The old value.</value>
        public override object OldValue
        {
            get
            {
                return this.oldValue;
            }

            set
            {
                // The incoming value is in editor form and is kept in property form, so restoring
                // it on cancel matches what the property stores.
                this.oldValue = this.Converter.ConvertToProperty(value);
            }
        }

        /// <summary>
        /// Sets the value on the Instance's property.
        /// </summary>
        /// <param name="instance">The instance.</param>
        /// <param name="value">The value.</param>
        protected override void SetValue(object instance, object value)
        {
            // Values arrive from the editor in editor form and must be converted back before they
            // reach the underlying property.
            base.SetValue(instance, this.Converter.ConvertToProperty(value));
        }

        /// <summary>
        /// Gets the value of the property on the Instance object.
        /// </summary>
        /// <param name="instance">The instance.</param>
        /// <returns>
        /// The value.
        /// </returns>
        protected override object GetValue(object instance)
        {
            // The stored value is read first and then converted, so the editor always receives the
            // converter's editor form.
            return this.Converter.ConvertToEditor(base.GetValue(instance));
        }
    }
}
