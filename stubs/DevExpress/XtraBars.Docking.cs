// Stand-in for the DevExpress library (DevExpress.XtraBars.Docking): a dock panel is a plain docked Panel.
using System.Windows.Forms;

namespace DevExpress.XtraBars.Docking
{
	public enum DockingStyle { Float, Top, Bottom, Left, Right, Fill }

	public enum DockVisibility { Visible, Hidden, AutoHide }

	public class DockPanel : Panel
	{
		private DockingStyle dock = DockingStyle.Float;
		private DockVisibility visibility = DockVisibility.Visible;

		/// <summary>Where the panel is docked; Float leaves it undocked.</summary>
		public new DockingStyle Dock
		{
			get { return dock; }
			set
			{
				dock = value;
				base.Dock = value == DockingStyle.Top ? DockStyle.Top : value == DockingStyle.Bottom ? DockStyle.Bottom : value == DockingStyle.Left ? DockStyle.Left
					: value == DockingStyle.Right ? DockStyle.Right : value == DockingStyle.Fill ? DockStyle.Fill : DockStyle.None;
			}
		}

		/// <summary>Visible shows the panel, Hidden hides it.</summary>
		public DockVisibility Visibility
		{
			get { return visibility; }
			set
			{
				visibility = value;
				Visible = value != DockVisibility.Hidden;
			}
		}
	}
}
