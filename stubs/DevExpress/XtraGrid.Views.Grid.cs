// Stand-in for the DevExpress library (DevExpress.XtraGrid.Views.Grid); the code only declares fields of it.
namespace DevExpress.XtraGrid.Views.Grid
{
	public class GridView : System.ComponentModel.Component
	{
	}
}
