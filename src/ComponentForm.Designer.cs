using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace App.Tables
{
    public partial class ComponentForm : XtraForm
    {
        private void InitializeComponent()
        {
            this.components = new Container();
            base.SuspendLayout();
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(0x1c8, 0x158);
            base.FormBorderStyle = FormBorderStyle.FixedDialog;
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.ShowIcon = false;
            base.StartPosition = FormStartPosition.CenterParent;
            base.ResumeLayout(false);
        }
    }
}
