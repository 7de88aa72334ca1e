// Stand-in for the DevExpress library (DevExpress.XtraBars): bar items are menu items of the ribbon's menu strip.
using System;
using System.Windows.Forms;

namespace DevExpress.XtraBars
{
	public delegate void ItemClickEventHandler(object sender, ItemClickEventArgs e);

	public class ItemClickEventArgs : EventArgs
	{
		public ItemClickEventArgs(BarItem item) { Item = item; }

		public BarItem Item { get; }
	}

	/// <summary>A command of the ribbon: Caption is the text shown; clicking it raises ItemClick.</summary>
	public class BarItem : ToolStripMenuItem
	{
		public string Caption { get { return Text; } set { Text = value; } }
		public event ItemClickEventHandler ItemClick;

		protected override void OnClick(EventArgs e)
		{
			base.OnClick(e);
			ItemClick?.Invoke(this, new ItemClickEventArgs(this));
		}
	}

	public class BarButtonItem : BarItem
	{
	}

	/// <summary>A ribbon item with a check mark (Checked) toggled by each click.</summary>
	public class BarCheckItem : BarItem
	{
		public BarCheckItem() { CheckOnClick = true; }
	}
}
