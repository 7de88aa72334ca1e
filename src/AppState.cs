namespace App.Tables
{
    /// <summary>The running session; its Language is the language table.</summary>
    public class AppState
    {
        public static readonly AppState Session = new AppState();
        public MessageResources Language = new MessageResources();
    }
}
