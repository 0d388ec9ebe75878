namespace PropertyTools.Tests
{
    using System;
    using System.ComponentModel;
    using PropertyTools.Wpf;
    using Xunit;

    /// <summary>
    /// Tests the converter attribute and the view model that edits a property through it.
    /// </summary>
    public class ConvertablePropertyViewModelTests
    {
        /// <summary>
        /// A converter between an int property and its text in the editor.
        /// </summary>
        public class IntToTextConverter : PropertyConverter
        {
            /// <summary>
            /// Gets the type of the value the editor shows.
            /// </summary>
            public override Type EditorType
            {
                get
                {
                    return typeof(string);
                }
            }

            /// <summary>
            /// Converts the text to an int.
            /// </summary>
            /// <param name="value">The text.</param>
            /// <returns>The int.</returns>
            public override object ConvertToProperty(object value)
            {
                return int.Parse((string)value);
            }

            /// <summary>
            /// Converts the int to text.
            /// </summary>
            /// <param name="value">The int.</param>
            /// <returns>The text.</returns>
            public override object ConvertToEditor(object value)
            {
                return "#" + value;
            }
        }

        /// <summary>
        /// An object with a converted property.
        /// </summary>
        public class Item
        {
            /// <summary>
            /// Gets or sets the converted number.
            /// </summary>
            [Convertable(typeof(IntToTextConverter))]
            public int Number { get; set; }
        }

        /// <summary>
        /// The attribute accepts only types derived from <see cref="PropertyConverter"/>.
        /// </summary>
        [Fact]
        public void ConvertableAttributeAcceptsOnlyDerivedConverters()
        {
            Assert.Equal(typeof(IntToTextConverter), new ConvertableAttribute(typeof(IntToTextConverter)).ConverterType);
            Assert.Throws<ArgumentException>(() => new ConvertableAttribute(typeof(PropertyConverter)));
            Assert.Throws<ArgumentException>(() => new ConvertableAttribute(typeof(string)));
        }

        /// <summary>
        /// The view model reads and writes the property in editor form and stores it in property form.
        /// </summary>
        [Fact]
        public void ValueIsEditedThroughTheConverter()
        {
            Item item = new Item { Number = 7 };
            ConvertablePropertyViewModel property = Create(item, "Number");

            Assert.Equal(typeof(string), property.PropertyType);
            Assert.Equal("#7", property.Value);

            property.Value = "42";
            Assert.Equal(42, item.Number);
            Assert.Equal("#42", property.Value);
            Assert.Equal(42, property.NewValue);

            property.OldValue = "5";
            Assert.Equal(5, property.OldValue);
        }

        /// <summary>
        /// A property without the attribute, or with a converter type that is no converter, is refused.
        /// </summary>
        [Fact]
        public void PropertyWithoutConverterIsRefused()
        {
            Assert.Throws<ArgumentException>(() => Create("text", "Length"));

            ConvertableAttribute attribute = new ConvertableAttribute(typeof(IntToTextConverter)) { ConverterType = typeof(object) };
            PropertyDescriptor length = TypeDescriptor.CreateProperty(typeof(string), TypeDescriptor.GetProperties("text")["Length"], attribute);
            Assert.Throws<ArgumentException>(() => new ConvertablePropertyViewModel("text", length, new PropertyEditor()));
        }

        /// <summary>
        /// Creates the view model of a property the way an editor does.
        /// </summary>
        /// <param name="instance">The object that contains the property.</param>
        /// <param name="name">The name of the property.</param>
        /// <returns>The view model.</returns>
        private static ConvertablePropertyViewModel Create(object instance, string name)
        {
            return new ConvertablePropertyViewModel(instance, TypeDescriptor.GetProperties(instance)[name], new PropertyEditor());
        }
    }
}
