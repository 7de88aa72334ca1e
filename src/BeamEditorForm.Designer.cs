using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace App.Tables
{
    public partial class BeamEditorForm : XtraForm
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.OkButton = new Button();
            this.CancelButton = new Button();
            this.SuspendLayout();
            this.OkButton.DialogResult = DialogResult.OK;
            this.OkButton.Location = new System.Drawing.Point(149, 99);
            this.OkButton.Size = new System.Drawing.Size(70, 23);
            this.OkButton.TabIndex = 0;
            this.CancelButton.DialogResult = DialogResult.Cancel;
            this.CancelButton.Location = new System.Drawing.Point(73, 99);
            this.CancelButton.Size = new System.Drawing.Size(70, 23);
            this.CancelButton.TabIndex = 1;
            base.AcceptButton = this.OkButton;
            base.CancelButton = this.CancelButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(232, 137);
            this.Controls.Add(this.CancelButton);
            this.Controls.Add(this.OkButton);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.BeamEditorForm_Load);
            this.ResumeLayout(false);
        }

        /// <summary>The beam's group is edited with the beam; the buttons get the language's captions.</summary>
        private void BeamEditorForm_Load(object sender, System.EventArgs e)
        {
            beamGroup = Beam.m_group;
            OkButton.Text = documentModel.Language.GetText(420);
            CancelButton.Text = documentModel.Language.GetText(419);
        }
    }

    /// <summary>Binds a beam editor to the diagram window it edits for.</summary>
    public class BeamPresenter
    {
        public DiagramForm Diagram;

        public BeamPresenter(DiagramForm diagram)
        {
            Diagram = diagram;
        }
    }

    public class SelectionState
    {
    }

    public class ViewOptions
    {
    }
}
