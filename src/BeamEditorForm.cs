/*
 * Defines the fields and constructor of a DevExpress dialog for editing a beam that belongs to a
 * DiagramForm. The constructor builds the controls with InitializeComponent, keeps the diagram,
 * starts Scale and ZoomLevel at 1, and creates a BeamPresenter bound to that same diagram along
 * with a new SelectionState. Callers then reach most of the form's state directly, because the
 * beam, view settings, flags and texts are public fields rather than properties.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors;
using XFrame2d;
using DevExpress.XtraEditors.DXErrorProvider;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTab;

namespace App.Tables
{
    public partial class BeamEditorForm : XtraForm
    {
        /// <summary>
        /// Left null by the constructor, so a caller must assign a beam before any code reads it.
        /// </summary>
        public IBeam Beam;
        public int ColumnIndex;
        public int RowIndex;
        public int StartOffset;
        public int EndOffset;
        /// <summary>
        /// The new modifier hides the inherited Control.Scale methods behind this int, so inside
        /// this class Scale means the field, and the base methods need base.Scale.
        /// </summary>
        public new int Scale;
        public int ZoomLevel;
        public string Title;
        public double Tolerance;
        /// <summary>
        /// Like every bool field in this class, this starts false, since the constructor assigns
        /// none of them.
        /// </summary>
        public bool IsLocked;
        public bool IsVisible;
        public int SelectedIndex;
        public string Label;
        public ViewOptions ViewOptions;
        public int MaxItems;
        public double Weight;
        /// <summary>
        /// Set once in the constructor from its argument; it is the same object handed to the
        /// BeamPresenter.
        /// </summary>
        private DiagramForm documentModel;
        /// <summary>
        /// Starts as Point.Empty, that is (0, 0), since the constructor does not assign it.
        /// </summary>
        private Point anchorPoint;
        /// <summary>
        /// Stays null until something assigns it, because the constructor leaves it unset.
        /// </summary>
        private IBeamGroup beamGroup;
        public BeamPresenter Presenter;
        public SelectionState Selection;
        public bool IsDirty;
        public bool ShowGrid;
        public bool AllowDrag;
        public bool UseMetric;
        public bool IsReadOnly;
        public bool ShowLabels;
        public bool IsExpanded;
        public bool AutoRefresh;
        public bool EnableSnap;
        public bool IsConfirmed;
        public bool ShowHidden;
        public bool IsSelected;
        public bool HasChanges;
        public bool IsValid;
        public bool KeepAspect;
        public bool IsPrimary;
        private bool isCollapsed;
        public string DisplayName;
        public string Description;
        public string Notes;
        public bool IsBusy;
        private System.ComponentModel.IContainer components;
        private LabelControl TitleLabel;
        private LabelControl HintLabel;
        private Button OkButton;
        /// <summary>
        /// Hides Form.CancelButton, so assigning this field does not change the button that the
        /// Escape key triggers; that one is reached through base.CancelButton.
        /// </summary>
        private new Button CancelButton;
        public ImageComboBoxEdit IconComboBox;
        public ImageList IconList;
        public TextBox PathTextBox;
        private LabelControl StatusLabel;
        private SimpleButton BrowseButton;
        private ImageList ToolbarIcons;
        private SimpleButton AddButton;
        private SimpleButton RemoveButton;
        private GroupControl SettingsGroup;
        private LabelControl NoteLabel;
        private BindingSource ProfileBindings;
        private GroupControl FilterGroup;
        private TextEdit FilterTextEdit;
        private LabelControl FilterLabel;
        private CheckEdit EnableFilterCheck;
        private CheckedComboBoxEdit LayerCombo;
        private LabelControl LayerLabel;
        private SimpleButton ApplyButton;
        private GridLookUpEdit ProfileLookup;
        private GridView ProfileGridView;
        private BindingSource ProfileSource;
        private BindingSource NodeSource;
        private GridLookUpEdit NodeLookup;
        private GridView NodeGridView;
        private LabelControl NodeLabel;
        private LabelControl WidthLabel;
        public TextEdit WidthEdit;
        private LabelControl WidthUnitLabel;
        private DXErrorProvider ValidationProvider;
        private ComboBoxEdit UnitCombo;
        private ComboBoxEdit TypeCombo;
        private LabelControl TypeLabel;
        private LabelControl ScaleLabel;
        private ComboBoxEdit ScaleCombo;
        public CheckEdit ShowAxisCheck;
        private CheckEdit ShowGridCheck;
        private GroupControl PreviewGroup;
        private LabelControl PreviewLabel;
        private LabelControl HeightLabel;
        private TextEdit HeightEdit;
        private TextEdit DepthEdit;
        private LabelControl DepthLabel;
        private ZoomTrackBarControl ZoomTrackBar;
        private LabelControl ZoomLabel;
        private CheckEdit ShowLabelsCheck;
        private LabelControl OffsetLabel;
        private PictureBox PreviewPicture;
        private CheckedComboBoxEdit MaterialCombo;
        private CheckedComboBoxEdit LoadCaseCombo;
        private CheckEdit EnableLoadCheck;
        private LabelControl LoadLabel;
        private TextEdit LoadValueEdit;
        private RadioGroup DirectionGroup;
        private SpinEdit CountSpin;
        private TextEdit OffsetEdit;
        private RadioGroup AxisGroup;
        private SpinEdit AngleSpin;
        private LabelControl AngleLabel;
        private PictureBox SymbolPicture;
        private LabelControl SymbolLabel;
        private XtraTabControl MainTabs;
        private XtraTabPage GeneralTab;
        private CheckEdit UseDefaultCheck;
        private XtraTabPage AdvancedTab;
        private LabelControl FrictionLabel;
        private LabelControl MassLabel;
        private CheckEdit EnableMassCheck;
        private ComboBoxEdit ModeCombo;
        private LabelControl ModeLabel;
        private LabelControl RateLabel;
        private TextEdit RateEdit;
        private LabelControl RateUnitLabel;
        private LabelControl ThresholdLabel;
        private ComboBoxEdit ThresholdCombo;
        private LabelControl GapLabel;
        private LabelControl GapUnitLabel;
        private ComboBoxEdit GapCombo;
        private LabelControl ToleranceLabel;
        private CheckEdit EnableToleranceCheck;
        private PictureBox ToleranceIcon;
        private CheckEdit ShowToleranceCheck;
        private TextEdit ToleranceEdit;
        private LabelControl ToleranceUnitLabel;
        private LabelControl DirectionLabel;
        private TextEdit DirectionEdit;
        private CheckEdit FlipDirectionCheck;
        private XtraTabControl SecondaryTabs;
        private XtraTabPage LoadsTab;
        private XtraTabPage ResultsTab;
        private CheckEdit ShowResultsCheck;
        private SimpleButton ExportButton;
        private ComboBoxEdit ExportFormatCombo;
        private SimpleButton PrintButton;
        private SimpleButton SaveButton;
        private SimpleButton LoadButton;
        private SimpleButton ResetButton;
        private GridView MemberGridView;
        private GridColumn NameColumn;
        private GridColumn IdColumn;
        private GridColumn LengthColumn;
        private GridColumn SectionColumn;
        private GridView NodeResultsView;
        private GridColumn ValueColumn;
        private GridColumn UnitColumn;
        private GridColumn MinColumn;
        private GridColumn MaxColumn;
        public GridLookUpEdit MaterialLookup;
        public GridLookUpEdit SectionLookup;
        private SimpleButton DeleteButton;
        /// <summary>
        /// Created at declaration, so the list is empty rather than null as soon as the form
        /// exists, and callers can add to it right away.
        /// </summary>
        public List<IProfile> Profiles = new List<IProfile>();
        /// <summary>
        /// Private counterpart to Profiles, also created empty at declaration, so no null check is
        /// needed before the first use.
        /// </summary>
        private List<INode> nodes = new List<INode>();
        private double maxBound = 1e+25;
        private double minBound = -1e+25;
        /// <summary>
        /// ErrorType levels from DXErrorProvider, with Critical as the stronger severity and
        /// Warning as the milder one.
        /// </summary>
        private ErrorType ErrorKind = ErrorType.Critical;
        private ErrorType WarningKind = ErrorType.Warning;

        /// <summary>
        /// Needs the owning diagram, which it passes through to both documentModel and the
        /// presenter; a null argument is stored and passed on unchanged.
        /// </summary>
        public BeamEditorForm(DiagramForm diagram)
        {
            // Runs first, so the controls exist before any later line in the constructor or the
            // caller touches them.
            InitializeComponent();
            documentModel = diagram;
            // Chained assignment: ZoomLevel = 1 is evaluated and its value 1 is then also stored
            // in Scale, so both start at 1, not at the int default of 0.
            Scale = ZoomLevel = 1;

            // Built after documentModel is set, so the presenter and the form share one diagram
            // reference and changes through either are seen by both.
            Presenter = new BeamPresenter(documentModel);
            // Each form gets its own SelectionState, so two open editors do not share a selection.
            Selection = new SelectionState();
        }
    }
}
