// Stand-in for the DevExpress library (DevExpress.XtraEditors.Repository): the Properties objects of the editors.
using System;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
	/// <summary>What the Properties objects share: a change is reported once no BeginInit is pending.</summary>
	public class RepositoryItem
	{
		private int initCount;

		internal event EventHandler Changed;
		public void BeginInit() { initCount++; }
		public void EndInit() { if (initCount > 0 && --initCount == 0) OnChanged(); }
		protected void OnChanged() { if (initCount == 0) Changed?.Invoke(this, EventArgs.Empty); }
	}

	/// <summary>Properties of a TextEdit; Appearance.BackColor reaches the text box while Options.UseBackColor is on.</summary>
	public class RepositoryItemTextEdit : RepositoryItem
	{
		public RepositoryItemTextEdit() { Appearance.Changed += (s, e) => OnChanged(); }

		public AppearanceObject Appearance { get; } = new AppearanceObject();
	}

	/// <summary>Properties of a RadioGroup: its items; the buttons are rebuilt after EndInit or any change of the items.</summary>
	public class RepositoryItemRadioGroup : RepositoryItem
	{
		public RepositoryItemRadioGroup() { Items.Changed += (s, e) => OnChanged(); }

		public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
	}
}
