namespace PropertyTools.Wpf
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// Defines a property of an object for the <see cref="PropertyEditor"/>.
    /// </summary>
    public class PropertyViewModel
    {
        /// <summary>
        /// Private variable that stores the property descriptor.
        /// </summary>
        private readonly PropertyDescriptor descriptor;

        /// <summary>
        /// Private variable that stores the owner.
        /// </summary>
        private readonly PropertyEditor owner;

        /// <summary>
        /// Private variable that stores the old value.
        /// </summary>
        private object oldValue;

        /// <summary>
        /// Initializes a new instance of the <see cref="PropertyViewModel"/> class.
        /// </summary>
        /// <param name="instance">The object that contains the property.</param>
        /// <param name="descriptor">The property descriptor.</param>
        /// <param name="owner">The owner view model.</param>
        public PropertyViewModel(object instance, PropertyDescriptor descriptor, PropertyEditor owner)
        {
            this.Instance = instance;
            this.descriptor = descriptor;
            this.owner = owner;
        }

        /// <summary>
        /// Gets the object that contains the property.
        /// </summary>
        /// <value>The instance.</value>
        public object Instance { get; private set; }

        /// <summary>
        /// Gets the type of the property.
        /// </summary>
        /// <value>The type of the property.</value>
        public virtual Type PropertyType
        {
            get
            {
                return this.descriptor.PropertyType;
            }
        }

        /// <summary>
        /// Gets the new value (i.e. the current value).
        /// </summary>
        /// <value>The new value.</value>
        public virtual object NewValue
        {
            get
            {
                return this.GetValue(this.Instance);
            }
        }

        /// <summary>
        /// Gets or sets the old value.
        /// </summary>
        /// <value>The old value.</value>
        public virtual object OldValue
        {
            get
            {
                return this.oldValue;
            }

            set
            {
                this.oldValue = value;
            }
        }

        /// <summary>
        /// Gets or sets the value of the property, as the editor reads and writes it.
        /// </summary>
        /// <value>The value.</value>
        public object Value
        {
            get
            {
                return this.GetValue(this.Instance);
            }

            set
            {
                this.SetValue(this.Instance, value);
            }
        }

        /// <summary>
        /// Gets the value of the property on the Instance object.
        /// </summary>
        /// <param name="instance">The instance.</param>
        /// <returns>The value.</returns>
        protected virtual object GetValue(object instance)
        {
            return this.descriptor.GetValue(instance);
        }

        /// <summary>
        /// Sets the value on the Instance's property.
        /// </summary>
        /// <param name="instance">The instance.</param>
        /// <param name="value">The value.</param>
        protected virtual void SetValue(object instance, object value)
        {
            this.descriptor.SetValue(instance, value);
        }
    }
}
