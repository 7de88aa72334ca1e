using System;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Skins;
using DevExpress.Utils;
using DevExpress.Utils.Paint;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.ViewInfo;
using DevExpress.XtraEditors.Drawing;
using System.Drawing.Printing;
namespace App.Tables {
    public partial class ItemPanel : DevExpress.XtraEditors.XtraUserControl {
        /// <summary>
        /// None is first, so it is the zero value an unassigned ItemState field holds.
        /// </summary>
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
        /// A default SpanInfo is unselected, with zero indexes and zero addresses; IntPtr fields
        /// take the process's pointer size.
        /// </summary>
        public struct SpanInfo {
            public bool IsSelected;
            public int StartIndex, EndIndex;
            public IntPtr BufferAddress, ContextAddress;
        }
    }
}
