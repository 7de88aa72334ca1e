// Stand-in for the DevExpress library (DevExpress.XtraTab): the WinForms TabControl underneath.
using System.Windows.Forms;

namespace DevExpress.XtraTab
{
	public class XtraTabControl : TabControl
	{
		/// <summary>The selected page; a value outside -1 .. page count - 1 is ignored.</summary>
		public int SelectedTabPageIndex
		{
			get { return SelectedIndex; }
			set { if (value >= -1 && value < TabCount) SelectedIndex = value; }
		}
	}

	public class XtraTabPage : TabPage
	{
	}
}
