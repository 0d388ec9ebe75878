namespace PropertyTools.Example
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using PropertyTools.Wpf;

    /// <summary>
    /// Converts a temperature stored as a number to the text its editor shows.
    /// </summary>
    public class CelsiusConverter : PropertyConverter
    {
        /// <summary>
        /// Gets the type of the value the editor shows.
        /// </summary>
        /// <value>The editor type.</value>
        public override Type EditorType
        {
            get
            {
                return typeof(string);
            }
        }

        /// <summary>
        /// Converts the text "N °C" to the number N.
        /// </summary>
        /// <param name="value">The value in editor form.</param>
        /// <returns>The value in property form.</returns>
        public override object ConvertToProperty(object value)
        {
            return double.Parse(((string)value).Replace("°C", string.Empty), CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Converts the number N to the text "N °C".
        /// </summary>
        /// <param name="value">The value in property form.</param>
        /// <returns>The value in editor form.</returns>
        public override object ConvertToEditor(object value)
        {
            return ((double)value).ToString(CultureInfo.InvariantCulture) + " °C";
        }
    }

    /// <summary>
    /// An object with a property edited through <see cref="CelsiusConverter"/>.
    /// </summary>
    public class Room
    {
        /// <summary>
        /// Gets or sets the temperature.
        /// </summary>
        /// <value>The temperature.</value>
        [Convertable(typeof(CelsiusConverter))]
        public double Temperature { get; set; }
    }

    /// <summary>
    /// Writes each argument to a property through its converter and prints what is stored.
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Runs the example.
        /// </summary>
        /// <param name="args">The values to write, in editor form.</param>
        public static void Main(string[] args)
        {
            Room room = new Room();
            ConvertablePropertyViewModel property = new ConvertablePropertyViewModel(room, TypeDescriptor.GetProperties(room)["Temperature"], new PropertyEditor());
            Console.WriteLine("PropertyType: " + property.PropertyType);
            foreach (string arg in args)
            {
                property.Value = arg;
                Console.WriteLine("Temperature: " + room.Temperature.ToString(CultureInfo.InvariantCulture) + "; Value: " + property.Value);
            }
        }
    }
}
