/*
 * Marks a property to be shown with a color picker and carries the color that picker starts with.
 * Each constructor sets SelectedColor between a pair of Begin and Finish log calls on the shared
 * ActionLogger instance.
 */
using System;
using System.Linq;
using System.Windows.Media;

namespace PropertyTools.DataAnnotations
{
    /// <summary>
    ///    Used to annotate properties that should be value colorpicker.
    /// </summary>
    [AttributeUsage(AttributeTargets.All)]
    public class ColorPickerPropertyAttribute : Attribute
    {
        public ColorPickerPropertyAttribute()
        {
            LoggerLibrary.ActionLogger.GetInstance.Log("PropertyTools_NET40", "SpinnableAttribute", "SpinnableAttribute", "Begin");
            // FromArgb(0, 0, 0, 0) has alpha 0, so the default is fully transparent black, not
            // null.
            this.SelectedColor = Color.FromArgb(0, 0, 0, 0);
            LoggerLibrary.ActionLogger.GetInstance.Log("PropertyTools_NET40", "SpinnableAttribute", "SpinnableAttribute", "Finish");
        }
        public ColorPickerPropertyAttribute(Color? selectedColor)
        {
            LoggerLibrary.ActionLogger.GetInstance.Log("PropertyTools_NET40", "FormatStringAttribute", "FormatStringAttribute", "Begin");
            // A null argument is stored as given, so SelectedColor then has no value.
            this.SelectedColor = selectedColor;
            LoggerLibrary.ActionLogger.GetInstance.Log("PropertyTools_NET40", "FormatStringAttribute", "FormatStringAttribute", "Finish");
        }
        public Color? SelectedColor { get; set; }
    }
}
