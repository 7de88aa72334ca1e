/*
 * Frees the panel's component container on explicit disposal, then always lets the base control
 * run its own cleanup.
 */
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;

namespace App.Tables
{
    public partial class ComponentPanel : XtraUserControl
    {
        protected override void Dispose(bool disposing)
        {
            // Finalizer calls skip managed objects, which may already be gone.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
    }
}
