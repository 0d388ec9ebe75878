namespace PropertyTools.Wpf
{
    using System;

    /// <summary>
    /// Defines a converter between the value a property stores and the value its editor shows.
    /// </summary>
    public abstract class PropertyConverter
    {
        /// <summary>
        /// Gets the type of the value the editor shows.
        /// </summary>
        /// <value>The editor type.</value>
        public abstract Type EditorType { get; }

        /// <summary>
        /// Converts a value in editor form to the form the property stores.
        /// </summary>
        /// <param name="value">The value in editor form.</param>
        /// <returns>The value in property form.</returns>
        public abstract object ConvertToProperty(object value);

        /// <summary>
        /// Converts a value the property stores to the form the editor shows.
        /// </summary>
        /// <param name="value">The value in property form.</param>
        /// <returns>The value in editor form.</returns>
        public abstract object ConvertToEditor(object value);
    }
}
