// Stand-in for the DevExpress library (DevExpress.XtraGrid.Columns); the code only declares fields of it.
namespace DevExpress.XtraGrid.Columns
{
	public class GridColumn : System.ComponentModel.Component
	{
	}
}
