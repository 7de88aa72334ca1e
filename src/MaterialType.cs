namespace App.Tables
{
    /// <summary>The materials of MaterialPickerDialog; the values are its radio items in order.</summary>
    public enum MaterialType
    {
        Steel,
        Concrete,
        Timber,
        Masonry,
        Aluminium
    }
}
