namespace App.Tables
{
    /// <summary>
    /// The program's hidden-string table. The texts are not part of these sources, so every id
    /// gives a neutral marker: its own decimal digits.
    /// </summary>
    public static class ResourceStrings
    {
        public static string ReadString(int id)
        {
            return id.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
    }
}
