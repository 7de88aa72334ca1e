/*
 * Declares an empty settings class with no members.
 */
namespace App.Settings
{
    public class NetworkOptions
    {
    }
}
