// Stand-in for the DevExpress library (DevExpress.XtraEditors.Repository): the Properties objects of the editors.
using System;
using DevExpress.Utils;
using DevExpress.XtraEditors.Controls;

namespace DevExpress.XtraEditors.Repository
{
	/// <summary>Properties of a TextEdit; Appearance.BackColor reaches the text box while Options.UseBackColor is on.</summary>
	public class RepositoryItemTextEdit
	{
		private int initCount;

		public RepositoryItemTextEdit() { Appearance.Changed += (s, e) => { if (initCount == 0) Changed?.Invoke(this, EventArgs.Empty); }; }

		internal event EventHandler Changed;
		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public void BeginInit() { initCount++; }
		public void EndInit() { if (initCount > 0 && --initCount == 0) Changed?.Invoke(this, EventArgs.Empty); }
	}

	/// <summary>Properties of a RadioGroup: its items; the buttons are rebuilt after EndInit or any change of the items.</summary>
	public class RepositoryItemRadioGroup
	{
		private int initCount;

		public RepositoryItemRadioGroup() { Items.Changed += (s, e) => { if (initCount == 0) Changed?.Invoke(this, EventArgs.Empty); }; }

		internal event EventHandler Changed;
		public RadioGroupItemCollection Items { get; } = new RadioGroupItemCollection();
		public void BeginInit() { initCount++; }
		public void EndInit() { if (initCount > 0 && --initCount == 0) Changed?.Invoke(this, EventArgs.Empty); }
	}
}
