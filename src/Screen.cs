/*
 * Draws a resource-string element and maps display modes onto two state values.
 */
namespace App.Tables
{
	public partial class Screen
	{
		public void Draw(int x, int y, double width, double height)
		{
			DrawElement(x, y, ResourceStrings.ReadString(21420), width, width, height, 0d, 0d);
		}

		public void SetMode(Screen.Mode mode)
		{
			// Mode zero gives state 0, and any other mode gives state 2.
			if (mode == 0)
			{
				state = 0;
				return;
			}

			state = 2;
		}
	}
}
