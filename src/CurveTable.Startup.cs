/*
 * Runs PrepareStartup and then CompleteStartup, in that order, as one private startup routine.
 */
namespace App.Tables
{
    public partial class CurveTable
    {
        private void RunStartupSequence()
        {
            PrepareStartup();
            CompleteStartup();
        }
    }
}
