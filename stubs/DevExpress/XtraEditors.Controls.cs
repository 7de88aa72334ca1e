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
		/// <summary>Raised when items are added or a Description changes.</summary>
		internal event EventHandler Changed;

		public void AddRange(RadioGroupItem[] items)
		{
			foreach (RadioGroupItem item in items) { item.Owner = this; Items.Add(item); }
			OnChanged();
		}

		internal void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
	}
}
