namespace PropertyTools.Wpf
{
    using System;

    /// <summary>
    /// Defines an attribute that sets the converter type for a property.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public class ConvertableAttribute : Attribute
    {
        /// <summary>
        /// Private variable that stores the type of the property converter.
        /// </summary>
        private Type converterType;

        /// <summary>
        /// Initializes a new instance of the <see cref="ConvertableAttribute"/> class.
        /// </summary>
        /// <param name="converterType">The type of the converter.</param>
        /// <exception cref="System.ArgumentException">Provided converterType is not a subclass of PropertyConverter.</exception>
        public ConvertableAttribute(Type converterType)
        {
            // IsSubclassOf is false for PropertyConverter itself, so only derived types pass. A
            // null converterType fails here with a NullReferenceException, not an
            // ArgumentException.
            if (converterType.IsSubclassOf(typeof(PropertyConverter)))
            {
                this.ConverterType = converterType;
            }
            else
            {
                throw new ArgumentException("Provided converterType is not a subclass of PropertyConverter.");
            }
        }

        /// <summary>
        /// Gets or sets the type of the converter.
        /// </summary>
        /// <value>The type of the converter.</value>
        public Type ConverterType
        {
            get
            {
                return this.converterType;
            }

            // Assigning through this setter does not repeat the subclass check the constructor
            // makes.
            set
            {
                this.converterType = value;
            }
        }
    }
}
