/*
 * Defines a DevExpress XtraForm that holds a load generator reference, run settings (result, log
 * and output paths plus an auto-start flag), a large set of editor, label, group and button
 * controls, a pair of numeric bounds and two error severities. The constructor's only step is
 * InitializeComponent, and the public fields are left for callers to fill in.
 */
using System.ComponentModel;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.DXErrorProvider;
using XFrame2d;

namespace App.Tables
{
    public partial class ComponentForm : XtraForm
    {
        /// <summary>
        /// Public and never set here, so it stays null until a caller assigns a generator.
        /// </summary>
        public ILoadGenerator LoadGenerator;
        /// <summary>
        /// Private and defaults to false, since it has no initializer.
        /// </summary>
        private bool isRunning;
        /// <summary>
        /// ResultFilePath, LogFilePath and OutputFolder have no initializers, so each is null until
        /// a caller sets it.
        /// </summary>
        public string ResultFilePath;
        public string LogFilePath;
        public string OutputFolder;
        /// <summary>
        /// Defaults to false, so nothing starts on its own unless a caller sets it.
        /// </summary>
        public bool AutoStart;

        #region 控件
        /// <summary>
        /// Holds an IContainer and is null until assigned.
        /// </summary>
        private IContainer components;
        private Button BrowseButton;
        private Button CancelButton;
        private LabelControl TitleLabel;
        private SimpleButton StartButton;
        private LabelControl UrlLabel;
        private LabelControl UserLabel;
        private LabelControl PasswordLabel;
        private TextEdit UrlEdit;
        private ComboBoxEdit MethodComboBox;
        private LabelControl MethodLabel;
        private ComboBoxEdit ProtocolComboBox;
        private TextEdit UserEdit;
        private LabelControl ThreadsLabel;
        /// <summary>
        /// A DXErrorProvider shows an error icon and message next to an editor, graded by an
        /// ErrorType.
        /// </summary>
        private DXErrorProvider ValidationProvider;
        private CheckEdit KeepAliveCheck;
        private CheckEdit FollowRedirectsCheck;
        private CheckEdit CacheCheck;
        private CheckEdit SecureCheck;
        private LabelControl DurationLabel;
        private LabelControl RateLabel;
        private TextEdit RateEdit;
        private LabelControl ConcurrencyLabel;
        private LabelControl TimeoutLabel;
        private TextEdit TimeoutEdit;
        private LabelControl HeadersLabel;
        private LabelControl BodyLabel;
        private TextEdit BodyEdit;
        private LabelControl HeaderLabel;
        private LabelControl ContentTypeLabel;
        private TextEdit ContentTypeEdit;
        private LabelControl AcceptLabel;
        private LabelControl AuthLabel;
        private TextEdit AuthEdit;
        private TextEdit HeaderEdit;
        private LabelControl NoteLabel;
        private LabelControl ResultLabel;
        private GroupControl RequestGroup;
        private GroupControl ResponseGroup;
        private GroupControl OptionsGroup;
        private GroupControl TargetGroup;
        private LabelControl SummaryLabel;
        private TextEdit SummaryEdit;
        private TextEdit NotesEdit;
        private ComboBoxEdit ScenarioComboBox;
        private GroupControl ScheduleGroup;
        private LabelControl ScheduleLabel;
        private TextEdit ScheduleEdit;
        private TextEdit IntervalEdit;
        private ComboBoxEdit UnitComboBox;
        private GroupControl AdvancedGroup;
        private LabelControl RetryLabel;
        private TextEdit RetryEdit;
        private TextEdit BackoffEdit;
        private ComboBoxEdit LevelComboBox;
        private ComboBoxEdit FormatComboBox;
        private PictureBox LogoBox;
        private ComboBoxEdit EncodingComboBox;
        private LabelControl EncodingLabel;
        private ComboBoxEdit RegionComboBox;
        private LabelControl RegionLabel;
        private LabelControl PortLabel;
        private TextEdit PortEdit;
        private LabelControl HostLabel;
        private SimpleButton StopButton;
        private TextEdit HostEdit;
        private LabelControl ProxyLabel;
        private CheckEdit ProxyCheck;
        private CheckEdit VerboseCheck;
        private Button ResetButton;
        private GroupControl ProxyGroup;
        private LabelControl ProxyUserLabel;
        private TextEdit ProxyUserEdit;
        private CheckEdit DebugCheck;
        private LabelControl ProxyPasswordLabel;
        private TextEdit ProxyPasswordEdit;
        private LabelControl ProxyHostLabel;
        #endregion

        /// <summary>
        /// 9.999999e+06 equals 9,999,999, so together with LowerLimit the bounds run symmetrically
        /// from -9,999,999 to 9,999,999.
        /// </summary>
        private double UpperLimit = 9.999999e+06;
        private double LowerLimit = -9.999999e+06;
        /// <summary>
        /// The primary severity starts as Critical, and the one below starts as Warning; both are
        /// public, so callers can change them.
        /// </summary>
        public ErrorType ErrorKind
             = ErrorType.Critical;
        public ErrorType SecondaryErrorKind = ErrorType.Warning;

        /// <summary>
        /// The constructor does no work of its own, so callers set the public fields after
        /// construction.
        /// </summary>
        public ComponentForm()
        {
            // Every control field above is null until this call assigns it, so this call must come
            // before any code that touches a control.
            InitializeComponent();
        }
    }
}
