// Stand-in for the DevExpress library (DevExpress.XtraBars.Ribbon): the ribbon is a menu strip, one menu per page.
using System.Collections.ObjectModel;
using System.Windows.Forms;

namespace DevExpress.XtraBars.Ribbon
{
	/// <summary>A Form whose Ribbon (never null) is docked at the top.</summary>
	public class RibbonForm : Form
	{
		public RibbonForm()
		{
			Ribbon = new RibbonControl();
			Ribbon.Dock = DockStyle.Top;
			Controls.Add(Ribbon);
			MainMenuStrip = Ribbon;
		}

		public RibbonControl Ribbon { get; }
	}

	/// <summary>The ribbon: Pages.Add(page), page.Groups.Add(group), group.ItemLinks.Add(item).</summary>
	public class RibbonControl : MenuStrip
	{
		public RibbonControl() { Pages = new RibbonPageCollection(this); }

		public RibbonPageCollection Pages { get; }
	}

	public class RibbonPageCollection : Collection<RibbonPage>
	{
		private readonly RibbonControl owner;

		internal RibbonPageCollection(RibbonControl owner) { this.owner = owner; }

		protected override void InsertItem(int index, RibbonPage item) { base.InsertItem(index, item); owner.Items.Insert(index, item); }
	}

	/// <summary>A page: a top-level menu of its groups' items, groups parted by separators.</summary>
	public class RibbonPage : ToolStripMenuItem
	{
		public RibbonPage() { Groups = new RibbonPageGroupCollection(this); }
		public RibbonPage(string text) : this() { Text = text; }

		public RibbonPageGroupCollection Groups { get; }

		internal void Rebuild()
		{
			DropDownItems.Clear();
			foreach (RibbonPageGroup group in Groups)
			{
				if (DropDownItems.Count > 0) DropDownItems.Add(new ToolStripSeparator());
				foreach (BarItem item in group.ItemLinks) DropDownItems.Add(item);
			}
		}
	}

	public class RibbonPageGroupCollection : Collection<RibbonPageGroup>
	{
		private readonly RibbonPage owner;

		internal RibbonPageGroupCollection(RibbonPage owner) { this.owner = owner; }

		protected override void InsertItem(int index, RibbonPageGroup item) { item.Page = owner; base.InsertItem(index, item); owner.Rebuild(); }
	}

	public class RibbonPageGroup
	{
		public RibbonPageGroup() { ItemLinks = new BarItemLinkCollection(this); }
		public RibbonPageGroup(string text) : this() { Text = text; }

		public string Text { get; set; }
		public BarItemLinkCollection ItemLinks { get; }
		internal RibbonPage Page;
	}

	/// <summary>The items of a group; an item shows in one group only.</summary>
	public class BarItemLinkCollection : Collection<BarItem>
	{
		private readonly RibbonPageGroup owner;

		internal BarItemLinkCollection(RibbonPageGroup owner) { this.owner = owner; }

		protected override void InsertItem(int index, BarItem item) { base.InsertItem(index, item); owner.Page?.Rebuild(); }
	}
}
