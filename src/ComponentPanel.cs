/*
 * Sets up the frame module when the panel loads (prepare, standard check, finish), guarded by a
 * flag, and clamps a ligger value into its limits.
 */
using System;
using System.Windows.Forms;
using DevExpress.XtraEditors;

using XFrame2d;

namespace App.Tables
{
    public partial class ComponentPanel : DevExpress.XtraEditors.XtraUserControl
    {
        private bool isInitialized = false;
        private void InitializeFrame()
        {
            PrepareFrame();
            FrameModule.CheckModule(ModuleCheckKind.Standard);
            FinishFrame();
        }

        public Module203 FrameModule;

	private void ClampToLimits(Ligger ligger)
	{
		// Raised to the minimum, then lowered to the maximum, so the maximum wins if they cross;
		// for example, 7 with limits 2 to 5 becomes 5.
		ligger.m_shor = Math.Max(ligger.m_shor,ligger.GetMinimum());
		ligger.m_shor = Math.Min(ligger.m_shor,ligger.GetMaximum());
	}
		private void HandleFrameLoad(object sender, EventArgs e)
		{
			if(!isInitialized)
			{
				InitializeFrame();
			}
		}
	}
}
