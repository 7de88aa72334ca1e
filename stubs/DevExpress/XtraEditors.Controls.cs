// Stand-in for the DevExpress library (DevExpress.XtraEditors.Controls): the items of a RadioGroup.
using System;
using System.Collections.ObjectModel;

namespace DevExpress.XtraEditors.Controls
{
	public class RadioGroupItem
	{
		private string description;

		public RadioGroupItem(object value, string description) { Value = value; this.description = description; }

		public object Value { get; set; }
		/// <summary>The text shown beside the item's radio button.</summary>
		public string Description { get { return description; } set { description = value; Owner?.OnChanged(); } }

		internal RadioGroupItemCollection Owner;
	}

	public class RadioGroupItemCollection : Collection<RadioGroupItem>
	{
		/// <summary>Raised when items are added, removed or a Description changes.</summary>
		public event EventHandler Changed;

		public void AddRange(RadioGroupItem[] items)
		{
			foreach (RadioGroupItem item in items) { item.Owner = this; Items.Add(item); }
			OnChanged();
		}

		protected override void InsertItem(int index, RadioGroupItem item) { item.Owner = this; base.InsertItem(index, item); OnChanged(); }
		protected override void SetItem(int index, RadioGroupItem item) { item.Owner = this; base.SetItem(index, item); OnChanged(); }
		protected override void RemoveItem(int index) { base.RemoveItem(index); OnChanged(); }
		protected override void ClearItems() { base.ClearItems(); OnChanged(); }

		internal void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
	}
}
