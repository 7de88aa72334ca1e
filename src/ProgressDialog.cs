/*
 * A small fixed tool window that shows a status message above a progress bar, both updated by
 * callers through SetProgress.
 */
namespace App.Tables
{
    using DevExpress.XtraEditors;
    using DevExpress.XtraEditors.Repository;
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    public class ProgressDialog : XtraForm
    {
        private IContainer components;
        public TextEdit MessageEdit;
        private ProgressBar progressBar1;

        public ProgressDialog()
        {
            this.InitializeComponent();
        }

        public void SetProgress(int percent, string text)
        {
            // Clamps into the bar's default 0 to 100 range, so 150 becomes 100 and -5 becomes 0
            // instead of making the ProgressBar throw.
            percent = Math.Max(percent, 0);
            percent = Math.Min(percent, 100);
            this.MessageEdit.Text = text;
            this.progressBar1.Value = percent;
            // Repaints at once so the update shows even while the caller's thread stays busy.
            this.Refresh();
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
            this.MessageEdit = new TextEdit();
            this.progressBar1 = new ProgressBar();
            this.MessageEdit.Properties.BeginInit();
            base.SuspendLayout();
            this.MessageEdit.Location = new Point(12, 0x16);
            this.MessageEdit.Name = ResourceStrings.ReadString(0x1f874);
            this.MessageEdit.Properties.Appearance.BackColor = Color.WhiteSmoke;
            this.MessageEdit.Properties.Appearance.Options.UseBackColor = true;
            this.MessageEdit.Size = new Size(280, 20);
            this.MessageEdit.TabIndex = 0;
            this.progressBar1.Location = new Point(12, 0x39);
            this.progressBar1.MarqueeAnimationSpeed = 200;
            this.progressBar1.Name = ResourceStrings.ReadString(0x2a623);
            this.progressBar1.Size = new Size(280, 0x11);
            this.progressBar1.Step = 1;
            this.progressBar1.TabIndex = 3;
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            base.CausesValidation = false;
            this.ClientSize = new Size(0x138, 0x5b);
            base.ControlBox = false;
            base.Controls.Add(this.progressBar1);
            base.Controls.Add(this.MessageEdit);
            base.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            base.Name = ResourceStrings.ReadString(0x2a63c);
            base.Opacity = 0.9;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = ResourceStrings.ReadString(0x2a661);
            this.MessageEdit.Properties.EndInit();
            base.ResumeLayout(false);
        }
    }
}
