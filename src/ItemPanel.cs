/*
 * Declares, inside the DevExpress user control ItemPanel, a private enum of item states, a private
 * enum of view modes, and a public struct carrying a selection flag, an index range and two native
 * pointers.
 */
using System;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using System.Drawing.Printing;
namespace App.Tables {
    public partial class ItemPanel : DevExpress.XtraEditors.XtraUserControl {
        private enum ItemState {
            None,
            Pending,
            Active,
            Paused,
            Completed,
            Failed,
        }
        private enum ViewMode {
            Compact,
            Standard,
            Detailed,
            Expanded
        }

        /// <summary>
        /// A default SpanInfo has IsSelected false, both indexes 0 and both addresses IntPtr.Zero.
        /// </summary>
        public struct SpanInfo {
            public bool IsSelected;
            public int StartIndex, EndIndex;
            public IntPtr BufferAddress, ContextAddress;
        }
    }
}
