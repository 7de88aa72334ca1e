using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;

namespace App.Tables
{
    public partial class ComponentPanel : XtraUserControl
    {
        private IContainer components;

        public ComponentPanel()
        {
            InitializeComponent();
        }

        private void PrepareFrame()
        {
            SuspendLayout();
        }

        private void FinishFrame()
        {
            ResumeLayout(false);
            isInitialized = true;
        }

        private void InitializeComponent()
        {
            this.components = new Container();
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.Size = new Size(300, 200);
            this.Load += new System.EventHandler(this.HandleFrameLoad);
        }
    }
}
