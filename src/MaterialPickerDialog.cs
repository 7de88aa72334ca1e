/*
 * A fixed-size modal dialog that lets the user pick one of five materials from a radio group and
 * previews the pick with an image. Each selection change writes the radio index into the public
 * SelectedMaterial field and swaps the picture. On load, the handler runs once to bring both in
 * line with the initial selection, and then every caption is replaced with localized text.
 */
namespace App.Tables
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Controls;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class MaterialPickerDialog : XtraForm
    {
        /// <summary>
        /// Holds the last clicked choice even when Cancel closes the dialog, so callers should also
        /// check the dialog result.
        /// </summary>
        public MaterialType SelectedMaterial;
        private IContainer components;
        private SimpleButton simpleButton1;
        private SimpleButton SimpleButton2;
        private PictureBox MatImage;
        private LabelControl LabelControl1;
        public RadioGroup MaterialGroup;

        public MaterialPickerDialog()
        {
            this.InitializeComponent();
        }

        private void MaterialGroup_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The radio index is cast straight onto MaterialType; any index other than the Steel
            // or Concrete values clears the picture.
            this.SelectedMaterial = (MaterialType)this.MaterialGroup.SelectedIndex;
            switch (this.SelectedMaterial)
            {
                case MaterialType.Steel:
                    this.MatImage.Image = MaterialImages.steel_med;
                    return;

                case MaterialType.Concrete:
                    this.MatImage.Image = MaterialImages.concrete_med;
                    return;
            }
            this.MatImage.Image = null;
        }

        private void MaterialPickerDialog_Load(object sender, EventArgs e)
        {
            // Runs the change handler first so SelectedMaterial and the picture match the initial
            // EditValue of 0 before the form appears.
            this.MaterialGroup_SelectedIndexChanged(sender, e);
            base.Text = AppState.Session.Language.GetText(0x16b);
            this.LabelControl1.Text = AppState.Session.Language.GetText(0x16a);
            // These lines rely on the five items added in InitializeComponent; a shorter item list
            // would throw an index error here.
            this.MaterialGroup.Properties.Items[0].Description = AppState.Session.Language.GetText(0x16c);
            this.MaterialGroup.Properties.Items[1].Description = AppState.Session.Language.GetText(0x16d);
            this.MaterialGroup.Properties.Items[2].Description = AppState.Session.Language.GetText(0x16e);
            this.MaterialGroup.Properties.Items[3].Description = AppState.Session.Language.GetText(0x24c);
            this.MaterialGroup.Properties.Items[4].Description = AppState.Session.Language.GetText(0x16f);
            this.SimpleButton2.Text = AppState.Session.Language.GetText(0x1a4);
            this.simpleButton1.Text = AppState.Session.Language.GetText(0x1a3);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.simpleButton1 = new SimpleButton();
            this.SimpleButton2 = new SimpleButton();
            this.LabelControl1 = new LabelControl();
            this.MatImage = new PictureBox();
            this.MaterialGroup = new RadioGroup();
            ((ISupportInitialize)this.MatImage).BeginInit();
            this.MaterialGroup.Properties.BeginInit();
            base.SuspendLayout();
            this.simpleButton1.DialogResult = DialogResult.Cancel;
            this.simpleButton1.Location = new Point(0x3e, 0xc1);
            this.simpleButton1.Name = ResourceStrings.ReadString(0x21046);
            this.simpleButton1.Size = new Size(80, 0x19);
            this.simpleButton1.TabIndex = 7;
            this.simpleButton1.Text = ResourceStrings.ReadString(0x20041);
            this.SimpleButton2.DialogResult = DialogResult.OK;
            this.SimpleButton2.Location = new Point(0xa4, 0xc1);
            this.SimpleButton2.Name = ResourceStrings.ReadString(0x20052);
            this.SimpleButton2.Size = new Size(80, 0x19);
            this.SimpleButton2.TabIndex = 6;
            this.SimpleButton2.Text = ResourceStrings.ReadString(0x5b3f);
            this.LabelControl1.Location = new Point(0x16, 12);
            this.LabelControl1.Name = ResourceStrings.ReadString(0x2a51a);
            this.LabelControl1.Size = new Size(0xb2, 13);
            this.LabelControl1.TabIndex = 10;
            this.LabelControl1.Text = ResourceStrings.ReadString(0x2a543);
            this.MatImage.Image = MaterialImages.concrete_med;
            this.MatImage.Location = new Point(0xb6, 0x3e);
            this.MatImage.Name = ResourceStrings.ReadString(0x617b);
            this.MatImage.Size = new Size(60, 70);
            this.MatImage.SizeMode = PictureBoxSizeMode.Zoom;
            this.MatImage.TabIndex = 9;
            this.MatImage.TabStop = false;
            this.MaterialGroup.EditValue = 0;
            this.MaterialGroup.Location = new Point(0x16, 0x2e);
            this.MaterialGroup.Name = ResourceStrings.ReadString(0x2a58e);
            RadioGroupItem[] items = new RadioGroupItem[] { new RadioGroupItem(0, ResourceStrings.ReadString(0x7d10)), new RadioGroupItem(1, ResourceStrings.ReadString(0x7db6)), new RadioGroupItem(2, ResourceStrings.ReadString(0x7eb9)), new RadioGroupItem(3, ResourceStrings.ReadString(0x2a5bb)), new RadioGroupItem(4, ResourceStrings.ReadString(0x2a5dc)) };
            this.MaterialGroup.Properties.Items.AddRange(items);
            this.MaterialGroup.Size = new Size(130, 0x8b);
            this.MaterialGroup.TabIndex = 11;
            this.MaterialGroup.SelectedIndexChanged += new EventHandler(this.MaterialGroup_SelectedIndexChanged);
            base.AcceptButton = this.SimpleButton2;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.CancelButton = this.simpleButton1;
            this.ClientSize = new Size(0x100, 0xe7);
            base.ControlBox = false;
            base.Controls.Add(this.MaterialGroup);
            base.Controls.Add(this.LabelControl1);
            base.Controls.Add(this.MatImage);
            base.Controls.Add(this.simpleButton1);
            base.Controls.Add(this.SimpleButton2);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.Name = ResourceStrings.ReadString(0x2a5e7);
            base.ShowIcon = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = ResourceStrings.ReadString(0x2a608);
            base.Load += new EventHandler(this.MaterialPickerDialog_Load);
            ((ISupportInitialize)this.MatImage).EndInit();
            this.MaterialGroup.Properties.EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
