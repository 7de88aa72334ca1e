// Stand-in for the DevExpress library (DevExpress.XtraEditors): the editors on plain WinForms controls.
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraEditors
{
	public class XtraForm : Form
	{
	}

	public class XtraUserControl : UserControl
	{
	}

	public class LabelControl : Label
	{
		public LabelControl() { AutoSize = true; }
	}

	/// <summary>A Button (so DialogResult closes a modal form) with Appearance.Font and ImageOptions.</summary>
	public class SimpleButton : Button
	{
		public SimpleButton()
		{
			ImageOptions = new SimpleButtonImageOptions(this);
			Appearance.Changed += (s, e) => { if (Appearance.Options.UseFont && Appearance.Font != null) Font = Appearance.Font; };
		}

		public AppearanceObject Appearance { get; } = new AppearanceObject();
		public SimpleButtonImageOptions ImageOptions { get; }
	}

	public class SimpleButtonImageOptions
	{
		private readonly ButtonBase owner;
		private object imageList;
		private int imageIndex = -1;

		internal SimpleButtonImageOptions(ButtonBase owner) { this.owner = owner; }

		/// <summary>An ImageList (typed object as in the original).</summary>
		public object ImageList { get { return imageList; } set { imageList = value; Apply(); } }
		public int ImageIndex { get { return imageIndex; } set { imageIndex = value; Apply(); } }

		private void Apply()
		{
			// Only a WinForms ImageList reaches the button here; any other object, such as a
			// DevExpress image collection, which the real ImageOptions also accepts, leaves the
			// button without an image.
			owner.ImageList = imageList as ImageList;
			if (owner.ImageList != null && imageIndex >= 0) owner.ImageIndex = imageIndex;
		}
	}

	public class TextEdit : TextBox
	{
		public TextEdit()
		{
			Properties.Changed += (s, e) => { if (Properties.Appearance.Options.UseBackColor) BackColor = Properties.Appearance.BackColor; };
		}

		public RepositoryItemTextEdit Properties { get; } = new RepositoryItemTextEdit();
	}

	/// <summary>A panel of one RadioButton per item; EditValue (an item's Value) and SelectedIndex (-1: none) stay in step.</summary>
	public class RadioGroup : Panel
	{
		private object editValue;
		private int selectedIndex = -1;
		private bool updating;

		public RadioGroup()
		{
			Properties.Changed += (s, e) => Rebuild();
		}

		public RepositoryItemRadioGroup Properties { get; } = new RepositoryItemRadioGroup();
		public event EventHandler SelectedIndexChanged;

		public object EditValue
		{
			get { return editValue; }
			set { editValue = value; Select(IndexOf(value)); }
		}

		public int SelectedIndex
		{
			get { return selectedIndex; }
			set
			{
				if (value < -1 || value >= Properties.Items.Count) return;
				editValue = value < 0 ? null : Properties.Items[value].Value;
				Select(value);
			}
		}

		private int IndexOf(object value)
		{
			for (int i = 0; i < Properties.Items.Count; i++)
				if (Equals(Properties.Items[i].Value, value)) return i;
			return -1;
		}

		private void Select(int index, bool raise = true)
		{
			updating = true;
			for (int i = 0; i < Controls.Count; i++) ((RadioButton)Controls[i]).Checked = i == index;
			updating = false;
			if (index == selectedIndex) return;
			selectedIndex = index;
			if (raise) SelectedIndexChanged?.Invoke(this, EventArgs.Empty);
		}

		private void Rebuild()
		{
			if (Controls.Count != Properties.Items.Count)
			{
				SuspendLayout();
				while (Controls.Count > 0) Controls[0].Dispose();
				for (int i = 0; i < Properties.Items.Count; i++)
				{
					int index = i;
					RadioButton button = new RadioButton();
					button.CheckedChanged += (s, e) =>
					{
						if (updating || !button.Checked) return;
						editValue = Properties.Items[index].Value;
						Select(index);
					};
					Controls.Add(button);
				}
				ResumeLayout(true);
			}
			for (int i = 0; i < Controls.Count; i++) Controls[i].Text = Properties.Items[i].Description;
			Select(IndexOf(editValue), false);
		}

		protected override void OnLayout(LayoutEventArgs levent)
		{
			base.OnLayout(levent);
			int n = Controls.Count;
			Rectangle r = ClientRectangle;
			for (int i = 0; i < n; i++)
				Controls[i].SetBounds(r.X + 4, r.Y + r.Height * i / n, r.Width - 8, r.Height / n);
		}
	}

	public static class XtraMessageBox
	{
		public static DialogResult Show(string text, string caption, MessageBoxButtons buttons, MessageBoxIcon icon)
		{
			// Shows the plain WinForms message box rather than the DevExpress-skinned dialog that
			// the real XtraMessageBox draws.
			return MessageBox.Show(text, caption, buttons, icon);
		}
	}

	public class CheckEdit : CheckBox
	{
	}

	public class ComboBoxEdit : ComboBox
	{
	}

	/// <summary>
	/// A plain single-choice ComboBox here, without the check-box drop-down list through which the
	/// real CheckedComboBoxEdit selects several items.
	/// </summary>
	public class CheckedComboBoxEdit : ComboBox
	{
	}

	public class ImageComboBoxEdit : ComboBox
	{
	}

	public class GridLookUpEdit : ComboBox
	{
	}

	public class SpinEdit : NumericUpDown
	{
	}

	public class GroupControl : GroupBox
	{
	}

	public class ZoomTrackBarControl : TrackBar
	{
	}
}
