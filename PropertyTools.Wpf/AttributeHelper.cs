namespace PropertyTools.Wpf
{
    using System.ComponentModel;
    using System.Linq;

    /// <summary>
    /// Provides helper methods for the attributes of a property.
    /// </summary>
    public static class AttributeHelper
    {
        /// <summary>
        /// Gets the first attribute of the specified type on a property.
        /// </summary>
        /// <typeparam name="T">The type of the attribute.</typeparam>
        /// <param name="descriptor">The property descriptor.</param>
        /// <returns>The first attribute of type <typeparamref name="T"/>, or null if there is none.</returns>
        public static T GetFirstAttribute<T>(PropertyDescriptor descriptor) where T : class
        {
            return descriptor.Attributes.OfType<T>().FirstOrDefault();
        }
    }
}
