namespace PropertyTools.Wpf
{
    /// <summary>
    /// Defines the editor that owns the property view models.
    /// </summary>
    public class PropertyEditor
    {
    }
}
