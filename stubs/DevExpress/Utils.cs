// Stand-in for the DevExpress library (DevExpress.Utils): appearance settings applied to plain WinForms controls.
using System;
using System.Drawing;

namespace DevExpress.Utils
{
	/// <summary>Font and back colour that the owning control takes while the matching Options flag is on.</summary>
	public class AppearanceObject
	{
		private Font font;
		private Color backColor;

		public AppearanceObject() { Options = new AppearanceOptions(this); }

		/// <summary>Raised when a value or a Use* flag changes.</summary>
		internal event EventHandler Changed;
		public Font Font { get { return font; } set { font = value; OnChanged(); } }
		public Color BackColor { get { return backColor; } set { backColor = value; OnChanged(); } }
		public AppearanceOptions Options { get; }

		internal void OnChanged() { Changed?.Invoke(this, EventArgs.Empty); }
	}

	public class AppearanceOptions
	{
		private readonly AppearanceObject owner;
		private bool useFont, useBackColor;

		internal AppearanceOptions(AppearanceObject owner) { this.owner = owner; }

		public bool UseFont { get { return useFont; } set { useFont = value; owner.OnChanged(); } }
		public bool UseBackColor { get { return useBackColor; } set { useBackColor = value; owner.OnChanged(); } }
	}
}
