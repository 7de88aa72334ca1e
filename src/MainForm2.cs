/*
 * Declares part of a DevExpress XtraForm that nests a private ReportRow data holder and four
 * int-backed enums for toggle, phase, level and visibility values.
 */
using DevExpress.XtraEditors;

namespace App.Tables
{
	public partial class MainForm2 : XtraForm
	{
		private class ReportRow
		{
			public string Name;
			public string Title;
			public string Code;
			public string Description;
			public string Address;
			public string Label;
			public string Notes;
			public string Owner;
			public int Priority;
			public int Rank;

			/// <summary>
			/// Copies each argument into the field of the same position without validation, so null
			/// strings are stored as given.
			/// </summary>
			public ReportRow(string name, string title, string code, string description, string address, string label, string notes, string owner, int priority, int rank)
			{
				this.Name = name;
				this.Title = title;
				this.Code = code;
				this.Description = description;
				this.Address = address;
				this.Label = label;
				this.Notes = notes;
				this.Owner = owner;
				this.Priority = priority;
				this.Rank = rank;
			}
		}

		public enum ToggleState : int { Disabled = 0, Enabled = 1 }

		/// <summary>
		/// Ready through Archived continue implicitly from Loading, giving Ready 2 and Archived 5.
		/// </summary>
		public enum Phase : int { Idle = 0, Loading = 1, Ready, Failed, Closed, Archived }

		/// <summary>
		/// Medium through Highest take the implicit values 2 to 5.
		/// </summary>
		public enum Level : int { Lowest = 0, Low = 1, Medium, High, Higher, Highest }

		public enum Visibility : int { Hidden = 0, Shown = 1 }
	}
}
