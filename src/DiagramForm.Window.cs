/*
 * Shows the results of an analysed 2D frame. The ribbon picks a result set (load cases first, then
 * combinations), a diagram kind and either one set or an envelope. Canvas_Paint draws them in one
 * order: FitView sets the scale, the origin and the diagram factors from LargestValue, DrawFrame
 * draws the beams and nodes, and DrawDiagram draws each sub-beam. The other partial files share
 * this state: AnalysisModel, currentCase, selectedBeam, and the pixel mapping in Scale, OriginX
 * and OriginY. The constructor's order matters because each initializer uses what the one before
 * it set up.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Docking;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraEditors;
using DevExpress.XtraTab;
using static App.Tables.BeamMath;

namespace App.Tables
{
    /// <summary>
    /// Canvas_Paint always draws ShearEnvelope as an envelope and always draws Deflection as a
    /// single result set, whatever side is chosen.
    /// </summary>
    public enum DiagramKind { Moment, Normal, Shear, ShearEnvelope, Deflection }

    /// <summary>Single: one load case or combination; Envelope: the envelope of the combinations of one type.</summary>
    public enum DiagramSide { Single, Envelope }

    /// <summary>
    /// The order matches the caption numbers in InitializeReport; each report button carries one of
    /// these values in its Tag, and that value goes to BuildReport.
    /// </summary>
    public enum ReportAction { PrintPreview, PrintPreviewAll, Print, Export_RTF, Export_HTML, Export_PDF }

    public enum ReportMode { Normal, Diagramm_Ex_position, ModelBuilder }

    public enum DesignCheckType { RCS, POS }

    /// <summary>
    /// In MaxEdgeTensionStressInterval, Positive reads the envelope's largest values and Negative
    /// its smallest.
    /// </summary>
    public enum LoadDirection { Positive, Negative }

    /// <summary>What the canvas shows: the whole frame, or the selected beam straightened.</summary>
    public enum ViewMode { Frame, Beam }

    /// <summary>The design checks of one beam.</summary>
    public class BeamEntry
    {
        /// <summary>
        /// FillBeamList keeps at most one entry here, the governing check. A new larger utilisation
        /// clears the earlier one. The list stays empty when the beam has no profile, a material
        /// without a check, or no C_STR combination.
        /// </summary>
        public List<CheckEntry> Checks = new List<CheckEntry>();

        /// <summary>
        /// FillBeamList sets only one of the two checks, the one for the beam's material; the other
        /// stays null.
        /// </summary>
        public class CheckEntry
        {
            public EN1993Library.EN1993_CalcCheck SteelCheck;
            public EN1995Library.EN1995_CalcCheck TimberCheck;
            /// <summary>
            /// FillBeamList fills this only on a check that became the governing one, so every
            /// stored entry has it.
            /// </summary>
            public ResultRow Result;
        }
    }

    /// <summary>The design forces a check was made at.</summary>
    public class ResultRow
    {
        /// <summary>
        /// Index in ICombination of the C_STR combination the result came from; RegionName turns it
        /// into a caption.
        /// </summary>
        public int RegionNr;
        /// <summary>
        /// The steel grade string of the profile, or the timber grade.
        /// </summary>
        public string Characteristic;
        /// <summary>
        /// Global x and z of the section, found by interpolating between the sub-beam's end nodes
        /// by x / length.
        /// </summary>
        public double Bx;
        public double By;
        /// <summary>
        /// Taken as sign(moment) * uc * fd * 1e6. For example, uc 0.5 and fd 200 give 1e8, or -1e8
        /// under a negative moment.
        /// </summary>
        public double SigmaXEd;
    }

    /// <summary>A small tool window showing one measured value.</summary>
    public class ReadoutForm : XtraForm
    {
        public TextEdit ValueEdit;

        /// <summary>
        /// The form has no border, stays on top, is kept off the taskbar and uses a manual start
        /// position, so it appears wherever its Location is set. The read-only box takes no tab
        /// stop, so focus stays with the canvas.
        /// </summary>
        public ReadoutForm()
        {
            this.ValueEdit = new TextEdit();
            this.SuspendLayout();
            this.ValueEdit.Dock = DockStyle.Fill;
            this.ValueEdit.ReadOnly = true;
            this.ValueEdit.TabStop = false;
            this.ClientSize = new Size(90, 20);
            this.Controls.Add(this.ValueEdit);
            this.FormBorderStyle = FormBorderStyle.None;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.TopMost = true;
            this.ResumeLayout(false);
        }
    }

    public class Styles
    {
        public Pen MarkerPen = new Pen(Color.Red);
    }

    /// <summary>The display options of the side panel.</summary>
    public class OptionsForm : XtraUserControl
    {
        /// <summary>
        /// Toggling it only repaints the canvas, through Option_Changed.
        /// </summary>
        public CheckEdit cbAnalyticalValues;

        public OptionsForm()
        {
            this.cbAnalyticalValues = new CheckEdit();
            this.SuspendLayout();
            this.cbAnalyticalValues.Location = new Point(8, 8);
            this.cbAnalyticalValues.Size = new Size(150, 20);
            this.cbAnalyticalValues.TabIndex = 0;
            this.Controls.Add(this.cbAnalyticalValues);
            this.Size = new Size(166, 40);
            this.ResumeLayout(false);
        }
    }

    /// <summary>The report settings: cover page, page header, numbering, page numbers.</summary>
    public class ReportOptions : XtraUserControl
    {
        public CheckEdit CoverPageCheck;
        public CheckEdit PageHeaderCheck;
        public CheckEdit NumberingCheck;
        public CheckEdit PageNumbersCheck;

        public ReportOptions()
        {
            this.CoverPageCheck = new CheckEdit();
            this.PageHeaderCheck = new CheckEdit();
            this.NumberingCheck = new CheckEdit();
            this.PageNumbersCheck = new CheckEdit();
            this.SuspendLayout();
            CheckEdit[] checks = { CoverPageCheck, PageHeaderCheck, NumberingCheck, PageNumbersCheck };
            // The boxes stack 24 pixels apart: the fourth sits at y = 80 and ends at 100, inside
            // the 110-pixel height.
            for (int i = 0; i < checks.Length; i++)
            {
                checks[i].Location = new Point(8, 8 + 24 * i);
                checks[i].Size = new Size(200, 20);
                checks[i].TabIndex = i;
                this.Controls.Add(checks[i]);
            }
            this.Size = new Size(220, 110);
            this.ResumeLayout(false);
        }
    }

    public partial class DiagramForm : RibbonForm
    {
        /// <summary>
        /// The tools draw a start point on a node as Rectangle2 and one off a node as Cross. A
        /// cursor on a node is drawn as GradientSquare.
        /// </summary>
        public enum MarkerShape { None, GradientSquare, Rectangle2, Polygon, Cross, FilledCircle }

        private XFrame2d.IStructure AnalysisModel;
        private XFrame2d.IStructure CombinationTable;
        private XFrame2d.IStructure CurrentModel;
        public XFrame2d.IStructure Structure;
        public MessageResources Language = AppState.Session.Language;
        private Plotter Plotter = new Plotter();
        /// <summary>
        /// FitView sets these four factors together, to a single value that turns a result value
        /// into model units on the drawing.
        /// </summary>
        private double factorMoment = 1;
        private double factorNormal = 1;
        private double factorShear = 1;
        private double factorDeflection = 1;
        /// <summary>Pixels per model unit of the canvas; hides Control.Scale.</summary>
        private new double Scale = 1;
        /// <summary>
        /// Canvas_Paint copies envelopeType here before each envelope DrawDiagram call.
        /// </summary>
        private CombinationType mcombtyp = CombinationType.C_STR;
        /// <summary>
        /// Canvas_Paint resets these to zero at the start of each result drawing.
        /// </summary>
        private double minNormal, minShear, maxShear;
        /// <summary>
        /// Canvas_Paint ORs this with the shear-envelope case for the length of one paint, then
        /// restores it.
        /// </summary>
        private bool bHideLabels;
        private List<DeltaEntry> mlist_delta;
        private Options TimberLibrary;
        private List<BeamEntry> BeamList = new List<BeamEntry>();
        private MomentCalculator momentCalculator;
        /// <summary>
        /// Index in ribbon order: 0 to ICase.Count - 1 are cases, and the combinations follow.
        /// Result sets are counted from 1, so calls pass currentCase + 1. With 3 cases, combination
        /// 0 is ribbon index 3 and result set 4, which matches ICase.Count + c + 1 in FillBeamList.
        /// </summary>
        private int currentCase;
        private DiagramKind diagramKind = DiagramKind.Moment;
        private DiagramSide diagramSide = DiagramSide.Single;
        private CombinationType envelopeType = CombinationType.C_STR;
        /// <summary>
        /// Index in IBeam of the beam clicked on, or -1 for none. Canvas_MouseDown sets it, and the
        /// beam view and the beam dialog read it.
        /// </summary>
        private int selectedBeam = -1;
        /// <summary>Position along its beam of the sub-beam being drawn; Brush_Text's x is counted along the beam.</summary>
        private double labelSection;

        /// <summary>
        /// Pixel of the model origin. Model z points up and screen y points down, so a pixel row is
        /// OriginY - z * Scale.
        /// </summary>
        private double OriginX, OriginY;
        /// <summary>
        /// The tool's start point in model units, snapped to a node by ModelPoint.
        /// </summary>
        private double PointX, PointY;
        /// <summary>
        /// Tool_MouseDown sets both to double.MaxValue whenever a new start point is picked.
        /// </summary>
        private double LastX, LastY;
        private int TickSize = 200;
        private int Length = 400;
        /// <summary>
        /// Radius, in pixels, of the half circle that DrawEndMark draws.
        /// </summary>
        private float MinArcRadius = 6f;
        private Styles Styles = new Styles();
        /// <summary>
        /// HideReadouts hides the first three; Tools_Disposed disposes all four, since none of them
        /// is in components.
        /// </summary>
        private ReadoutForm PrimaryWindow, SecondaryWindow, TertiaryWindow, ReadoutWindow;

        private ReportGraphics report;
        private ViewMode viewMode = ViewMode.Frame;
        private ReportMode reportMode = ReportMode.Normal;
        private DesignCheckType designCheckType;
        private string appTitle = Application.ProductName;
        private string versionText = Application.ProductVersion;
        private string exportCaption = Application.ProductName;
        /// <summary>
        /// A full path when the constructor gets a file name, otherwise empty.
        /// </summary>
        private string projectFileName = "";
        private Font fontNormal = new Font(FontFamily.GenericSansSerif, 9f);
        private Font fontSmall = new Font(FontFamily.GenericSansSerif, 7f);
        private Font fontHeading = new Font(FontFamily.GenericSansSerif, 11f, FontStyle.Bold);
        private Font fontCheck = new Font(FontFamily.GenericSansSerif, 9f, FontStyle.Italic);
        private Font fontBold = new Font(FontFamily.GenericSansSerif, 9f, FontStyle.Bold);
        private bool firstPage = true;
        private int previewPageIndex = -1;

        /// <summary>
        /// Holds only what InitializeComponent adds; Dispose disposes it.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private XtraTabControl tabControl;
        private XtraTabPage framePage;
        private XtraTabPage beamPage;
        private XtraTabPage reportPage;
        /// <summary>
        /// One PictureBox serves both views; TabControl_SelectedIndexChanged moves it onto the page
        /// shown.
        /// </summary>
        private PictureBox Canvas;
        private DockPanel SidePanel;
        private OptionsForm OptionsForm;
        private ReportOptions ReportOptions;
        private StatusStrip statusBar;
        private ToolStripStatusLabel statusLabel;
        private RibbonPage resultPage;
        private RibbonPageGroup resultGroup;
        private RibbonPage diagramPage;
        private RibbonPageGroup kindGroup;
        private RibbonPageGroup sideGroup;
        private BarCheckItem momentItem, normalItem, shearItem, shearEnvelopeItem, deflectionItem;
        private BarCheckItem singleItem, envelopeStrItem, envelopeSgnItem;
        private BarCheckItem labelsItem;

        public DiagramForm(XFrame2d.IStructure model, string fileName = null)
        {
            InitializeComponent();
            // A null model becomes an empty structure. All four fields then refer to the same
            // object.
            AnalysisModel = CurrentModel = CombinationTable = Structure = model ?? new XFrame2d.IStructure();
            if (fileName != null)
            {
                projectFileName = System.IO.Path.GetFullPath(fileName);
            }
            // Passes the same model to the NumericHelpers context used by the calculations.
            NumericHelpers.Context.AnalysisModel = AnalysisModel;
            // This must come before InitializeReport, because FillBeamList looks up timber grades
            // through TimberLibrary.
            TimberLibrary = new Options(Language);
            // InitializeReport adds its MouseDown handler after the one from InitializeComponent,
            // so a click selects the beam first and then the node. It also fills BeamList.
            InitializeReport();
            // The readout windows must exist before InitializeTools, whose handlers hide them and
            // whose Disposed handler disposes them.
            PrimaryWindow = new ReadoutForm();
            SecondaryWindow = new ReadoutForm();
            TertiaryWindow = new ReadoutForm();
            ReadoutWindow = new ReadoutForm();
            InitializeTools();
        }

        /// <summary>
        /// Another name for Language, used where texts are read by number.
        /// </summary>
        private MessageResources StringTable
        {
            get { return Language; }
        }

        private string StatusText
        {
            get { return statusLabel.Text; }
            set { statusLabel.Text = value; }
        }

        /// <summary>
        /// The readout windows and the node dialog are not in components. Tools_Disposed disposes
        /// them when the form is disposed.
        /// </summary>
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
            this.components = new System.ComponentModel.Container();
            this.tabControl = new XtraTabControl();
            this.framePage = new XtraTabPage();
            this.beamPage = new XtraTabPage();
            this.reportPage = new XtraTabPage();
            this.Canvas = new PictureBox();
            this.SidePanel = new DockPanel();
            this.OptionsForm = new OptionsForm();
            this.ReportOptions = new ReportOptions();
            this.statusBar = new StatusStrip();
            this.statusLabel = new ToolStripStatusLabel();
            this.resultPage = new RibbonPage();
            this.resultGroup = new RibbonPageGroup();
            this.diagramPage = new RibbonPage();
            this.kindGroup = new RibbonPageGroup();
            this.sideGroup = new RibbonPageGroup();
            this.momentItem = new BarCheckItem();
            this.normalItem = new BarCheckItem();
            this.shearItem = new BarCheckItem();
            this.shearEnvelopeItem = new BarCheckItem();
            this.deflectionItem = new BarCheckItem();
            this.singleItem = new BarCheckItem();
            this.envelopeStrItem = new BarCheckItem();
            this.envelopeSgnItem = new BarCheckItem();
            this.labelsItem = new BarCheckItem();
            ((System.ComponentModel.ISupportInitialize)(this.Canvas)).BeginInit();
            this.tabControl.SuspendLayout();
            this.SidePanel.SuspendLayout();
            this.SuspendLayout();

            this.kindGroup.ItemLinks.Add(this.momentItem);
            this.kindGroup.ItemLinks.Add(this.normalItem);
            this.kindGroup.ItemLinks.Add(this.shearItem);
            this.kindGroup.ItemLinks.Add(this.shearEnvelopeItem);
            this.kindGroup.ItemLinks.Add(this.deflectionItem);
            this.sideGroup.ItemLinks.Add(this.singleItem);
            this.sideGroup.ItemLinks.Add(this.envelopeStrItem);
            this.sideGroup.ItemLinks.Add(this.envelopeSgnItem);
            this.sideGroup.ItemLinks.Add(this.labelsItem);
            this.momentItem.Checked = true;
            this.singleItem.Checked = true;
            this.labelsItem.Checked = true;
            this.momentItem.Tag = DiagramKind.Moment;
            this.normalItem.Tag = DiagramKind.Normal;
            this.shearItem.Tag = DiagramKind.Shear;
            this.shearEnvelopeItem.Tag = DiagramKind.ShearEnvelope;
            this.deflectionItem.Tag = DiagramKind.Deflection;
            this.singleItem.Tag = CombinationType.C_STR;
            this.envelopeStrItem.Tag = CombinationType.C_STR;
            this.envelopeSgnItem.Tag = CombinationType.C_SGN;
            foreach (BarItem item in new BarItem[] { momentItem, normalItem, shearItem, shearEnvelopeItem, deflectionItem })
            {
                item.ItemClick += new ItemClickEventHandler(this.KindItem_ItemClick);
            }
            foreach (BarItem item in new BarItem[] { singleItem, envelopeStrItem, envelopeSgnItem })
            {
                item.ItemClick += new ItemClickEventHandler(this.SideItem_ItemClick);
            }
            this.labelsItem.ItemClick += new ItemClickEventHandler(this.LabelsItem_ItemClick);
            this.resultPage.Groups.Add(this.resultGroup);
            this.diagramPage.Groups.Add(this.kindGroup);
            this.diagramPage.Groups.Add(this.sideGroup);
            this.Ribbon.Pages.Add(this.resultPage);
            this.Ribbon.Pages.Add(this.diagramPage);

            this.Canvas.BackColor = Color.White;
            this.Canvas.Dock = DockStyle.Fill;
            this.Canvas.TabStop = false;
            this.Canvas.Paint += new PaintEventHandler(this.Canvas_Paint);
            this.Canvas.MouseDown += new MouseEventHandler(this.Canvas_MouseDown);
            this.Canvas.Resize += new EventHandler(this.Canvas_Resize);

            this.framePage.Controls.Add(this.Canvas);
            this.framePage.TabIndex = 0;
            this.beamPage.TabIndex = 1;
            this.reportPage.Controls.Add(this.ReportOptions);
            this.reportPage.TabIndex = 2;
            this.ReportOptions.Location = new Point(8, 8);
            this.tabControl.Controls.Add(this.framePage);
            this.tabControl.Controls.Add(this.beamPage);
            this.tabControl.Controls.Add(this.reportPage);
            this.tabControl.Dock = DockStyle.Fill;
            this.tabControl.TabIndex = 0;
            this.tabControl.SelectedIndexChanged += new EventHandler(this.TabControl_SelectedIndexChanged);

            this.OptionsForm.Dock = DockStyle.Top;
            this.OptionsForm.cbAnalyticalValues.CheckedChanged += new EventHandler(this.Option_Changed);
            this.SidePanel.Controls.Add(this.OptionsForm);
            this.SidePanel.Dock = DockingStyle.Left;
            this.SidePanel.Width = 170;
            this.SidePanel.TabIndex = 1;

            this.statusBar.Items.Add(this.statusLabel);

            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(1000, 700);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.SidePanel);
            this.Controls.Add(this.statusBar);
            this.Controls.SetChildIndex(this.Ribbon, this.Controls.Count - 1);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = appTitle;
            this.Load += new EventHandler(this.DiagramForm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Canvas)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.SidePanel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Captions are set here from Language rather than in InitializeComponent. The result sets
        /// are then listed last.
        /// </summary>
        private void DiagramForm_Load(object sender, EventArgs e)
        {
            this.resultPage.Text = Language.GetText(7101);
            this.diagramPage.Text = Language.GetText(7102);
            this.momentItem.Caption = Language.GetText(7103);
            this.normalItem.Caption = Language.GetText(7104);
            this.shearItem.Caption = Language.GetText(7105);
            this.shearEnvelopeItem.Caption = Language.GetText(7106);
            this.deflectionItem.Caption = Language.GetText(7107);
            this.singleItem.Caption = Language.GetText(7108);
            this.envelopeStrItem.Caption = Language.GetText(7109);
            this.envelopeSgnItem.Caption = Language.GetText(7110);
            this.labelsItem.Caption = Language.GetText(7111);
            this.OptionsForm.cbAnalyticalValues.Text = Language.GetText(7112);
            this.framePage.Text = Language.GetText(7113);
            this.beamPage.Text = Language.GetText(7114);
            this.reportPage.Text = Language.GetText(7115);
            this.ReportOptions.CoverPageCheck.Text = Language.GetText(7118);
            this.ReportOptions.PageHeaderCheck.Text = Language.GetText(7119);
            this.ReportOptions.NumberingCheck.Text = Language.GetText(7120);
            this.ReportOptions.PageNumbersCheck.Text = Language.GetText(7121);
            ShowResults();
        }

        /// <summary>Lists the result sets of the analysed model on the ribbon and repaints.</summary>
        private void ShowResults()
        {
            // Clearing first lets ShowResults run again without listing any set twice.
            resultGroup.ItemLinks.Clear();
            for (int i = 0; i < AnalysisModel.ICase.Count + AnalysisModel.ICombination.Count; i++)
            {
                BarCheckItem item = new BarCheckItem();
                if (i < AnalysisModel.ICase.Count)
                {
                    // A case without a name gets a numbered text built from its number; RegionName
                    // does the same for combinations.
                    item.Caption = string.IsNullOrEmpty(AnalysisModel.ICase[i].m_name) ? string.Format(Language.GetText(7116), AnalysisModel.ICase[i].m_nr) : AnalysisModel.ICase[i].m_name;
                }
                else
                {
                    XFrame2d.ICombination combination = AnalysisModel.ICombination[i - AnalysisModel.ICase.Count];
                    item.Caption = string.IsNullOrEmpty(combination.m_name) ? string.Format(Language.GetText(7117), combination.m_nr) : combination.m_name;
                }
                // The Tag is the running index, cases first, which is the value that SelectResult
                // and currentCase use.
                item.Tag = i;
                item.ItemClick += new ItemClickEventHandler(this.ResultItem_ItemClick);
                resultGroup.ItemLinks.Add(item);
            }
            // Keeps the earlier choice when it still exists. With no result sets, Min gives -1 and
            // Max raises it to 0, so no item is checked; Canvas_Paint guards that case by checking
            // that cases exist.
            SelectResult(Math.Max(0, Math.Min(currentCase, resultGroup.ItemLinks.Count - 1)));
        }

        private void SelectResult(int index)
        {
            // The model's result_combination and current_case follow the same index, so later
            // result reads use the chosen set.
            currentCase = AnalysisModel.result_combination = AnalysisModel.current_case = index;
            foreach (BarItem item in resultGroup.ItemLinks)
            {
                item.Checked = (int)item.Tag == index;
            }
            Canvas.Invalidate();
        }

        private void ResultItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            SelectResult((int)e.Item.Tag);
        }

        private void KindItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            diagramKind = (DiagramKind)e.Item.Tag;
            foreach (BarItem item in kindGroup.ItemLinks)
            {
                // Works like a group of option buttons: clicking the checked item again keeps it
                // checked.
                item.Checked = item == e.Item;
            }
            Canvas.Invalidate();
        }

        private void SideItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The single item also carries C_STR, so envelopeType becomes C_STR while the side is
            // Single.
            diagramSide = e.Item == singleItem ? DiagramSide.Single : DiagramSide.Envelope;
            envelopeType = (CombinationType)e.Item.Tag;
            foreach (BarItem item in new BarItem[] { singleItem, envelopeStrItem, envelopeSgnItem })
            {
                item.Checked = item == e.Item;
            }
            Canvas.Invalidate();
        }

        private void LabelsItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            // The ribbon item has already toggled itself, so labels are hidden exactly when it is
            // unchecked.
            bHideLabels = !labelsItem.Checked;
            Canvas.Invalidate();
        }

        private void Option_Changed(object sender, EventArgs e)
        {
            Canvas.Invalidate();
        }

        private void Canvas_Resize(object sender, EventArgs e)
        {
            Canvas.Invalidate();
        }

        /// <summary>Pages 0 and 1 show the canvas: the frame, or the selected beam straightened.</summary>
        private void TabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Page 2, the report page, leaves viewMode and the canvas where they are.
            if (tabControl.SelectedIndex == 0 || tabControl.SelectedIndex == 1)
            {
                viewMode = tabControl.SelectedIndex == 0 ? ViewMode.Frame : ViewMode.Beam;
                tabControl.SelectedTab.Controls.Add(Canvas);
                Canvas.Invalidate();
            }
        }

        /// <summary>A click near a beam of the frame selects it.</summary>
        private void Canvas_MouseDown(object sender, MouseEventArgs e)
        {
            if (viewMode != ViewMode.Frame || e.Button != MouseButtons.Left)
            {
                return;
            }
            // Keeps the sub-beam closest to the click, which must be less than 8 pixels away. A
            // click farther from every beam sets selectedBeam to -1.
            int found = -1;
            double best = 8;
            for (int b = 0; b < AnalysisModel.IBeam.Count; b++)
            {
                foreach (XFrame2d.ISubBeam sub in AnalysisModel.IBeam[b].m_subbeam)
                {
                    int nA = Find_Node(sub.m_nrA), nE = Find_Node(sub.m_nrE);
                    // A sub-beam whose end node cannot be found is not a candidate.
                    if (nA == -1 || nE == -1)
                    {
                        continue;
                    }
                    double xA = OriginX + AnalysisModel.INodes[nA].m_x * Scale, yA = OriginY - AnalysisModel.INodes[nA].m_z * Scale;
                    double xE = OriginX + AnalysisModel.INodes[nE].m_x * Scale, yE = OriginY - AnalysisModel.INodes[nE].m_z * Scale;
                    double l2 = (xE - xA) * (xE - xA) + (yE - yA) * (yE - yA);
                    // t is the click's projection onto the segment, clamped to 0..1, so the
                    // distance is measured to the nearest point of the segment and not of the
                    // endless line. A zero-length segment uses end A. Example: A (0,0), E (100,0),
                    // click (50,5) gives t = 0.5 and d = 5, which selects; click (120,3) gives t =
                    // 1 and d ≈ 20.2, which does not.
                    double t = l2 > 0 ? Math.Max(0, Math.Min(1, ((e.X - xA) * (xE - xA) + (e.Y - yA) * (yE - yA)) / l2)) : 0;
                    double d = Geometry.Distance(e.X, e.Y, xA + t * (xE - xA), yA + t * (yE - yA));
                    if (d < best)
                    {
                        best = d;
                        found = b;
                    }
                }
            }
            selectedBeam = found;
            Canvas.Invalidate();
        }

        /// <summary>
        /// Draws the frame and the chosen diagram along every sub-beam, or, in the beam view, the selected
        /// beam straightened with its own diagram.
        /// </summary>
        private void Canvas_Paint(object sender, PaintEventArgs e)
        {
            Plotter.dc = e.Graphics;
            // root is true in the beam view, where only the selected beam is drawn, straightened.
            bool root = viewMode == ViewMode.Beam;
            // Nothing is drawn without nodes, or in the beam view without a valid selected beam.
            if (AnalysisModel.INodes.Count == 0 || (root && (selectedBeam < 0 || selectedBeam >= AnalysisModel.IBeam.Count)))
            {
                return;
            }
            DiagramKind kind = diagramKind;
            // The side actually drawn: deflection only for one result set, the shear envelope only
            // as an envelope.
            DiagramSide side = kind == DiagramKind.Deflection ? DiagramSide.Single : kind == DiagramKind.ShearEnvelope ? DiagramSide.Envelope : diagramSide;
            // Results are drawn only when BeamMath holds this model's analysis, cases exist, and
            // the chosen set is within the analysed ones.
            bool results = BeamMath.Model == AnalysisModel && AnalysisModel.ICase.Count > 0 && currentCase < BeamMath.ILastCase;
            // FitView must come first: it sets Scale, the origin and the diagram factors, which
            // the drawing reads.
            FitView(root, kind, side, results);
            DrawFrame(root);
            if (!results)
            {
                return;
            }
            minNormal = minShear = maxShear = 0;
            bool hideLabels = bHideLabels;
            // The shear envelope has no value labels.
            bHideLabels |= kind == DiagramKind.ShearEnvelope;
            for (int b = 0; b < AnalysisModel.IBeam.Count; b++)
            {
                if (root && b != selectedBeam)
                {
                    continue;
                }
                if (AnalysisModel.IBeam[b].IsTimber)
                {
                    // kdef of the beam's product and service class, for the creep part of the deflection check.
                    XFrame2d.IProfile timber = AnalysisModel.IProfile[FindProfileIndex(AnalysisModel.IBeam[b].m_prof)];
                    NumericHelpers.Context.timber_parameters.kdef = TimberLibrary.GetKdef(EN1995Library.EN1995_CalcChecks.Product(timber.m_timber.m_grade), timber.m_timber.m_klimaatklasse);
                }
                for (int s = 0; s < AnalysisModel.IBeam[b].m_subbeam.Count; s++)
                {
                    // Brush_Text subtracts this from a label's x, so labels placed along the beam
                    // land on the right sub-beam.
                    labelSection = AnalysisModel.IBeam[b].m_subbeam[s].m_sectionA;
                    // For one result set only the first SegmentEnd is drawn. An envelope draws
                    // every end, one curve per end of the envelope.
                    foreach (SegmentEnd end in Enum.GetValues(typeof(SegmentEnd)))
                    {
                        if (side != DiagramSide.Single)
                        {
                            mcombtyp = envelopeType;
                        }
                        DrawDiagram(currentCase, b, s, root, kind, side, end, 0, true);
                        // Resets the Plotter transform after each diagram, so the next one starts
                        // untransformed.
                        Plotter.Rotate(0, App.Tables.Plotter.ArrowStyle.None);
                        Plotter.Translate(0, 0);
                        if (side == DiagramSide.Single)
                        {
                            break;
                        }
                    }
                }
            }
            bHideLabels = hideLabels;
        }

        /// <summary>
        /// Fits the frame (or the selected beam) into the canvas and the largest value of the chosen
        /// diagram to a sixth of the frame's size (or to half the height of the beam view).
        /// </summary>
        private void FitView(bool root, DiagramKind kind, DiagramSide side, bool results)
        {
            // 40-pixel margins on each side. The floor of 10 keeps the scale positive on a tiny
            // canvas.
            double margin = 40, width = Math.Max(Canvas.ClientSize.Width - 2 * margin, 10), height = Math.Max(Canvas.ClientSize.Height - 2 * margin, 10);
            double size;
            if (root)
            {
                XFrame2d.IBeam beam = AnalysisModel.IBeam[selectedBeam];
                // The beam's length is the end section of its last sub-beam, at least 1, so the
                // scale is never divided by zero.
                size = Math.Max(beam.m_subbeam.Count > 0 ? beam.m_subbeam[beam.m_subbeam.Count - 1].m_sectionE : 0, 1);
                Scale = width / size;
                OriginX = margin;
                Plotter.ViewHeight = Canvas.ClientSize.Height / 2.0;
                // Deflection is drawn about the middle of the canvas; other diagrams start from
                // the top edge.
                OriginY = kind == DiagramKind.Deflection ? Plotter.ViewHeight : 0;
                // size is redefined so that size / 6 equals half the drawing height in model
                // units. Example: height 620 and Scale 2 give size 930, and a target of 155 units,
                // which is 310 pixels.
                size = (height / 2) / Scale * 6;
            }
            else
            {
                double minX = double.MaxValue, maxX = double.MinValue, minZ = double.MaxValue, maxZ = double.MinValue;
                foreach (XFrame2d.INode node in AnalysisModel.INodes)
                {
                    minX = Math.Min(minX, node.m_x);
                    maxX = Math.Max(maxX, node.m_x);
                    minZ = Math.Min(minZ, node.m_z);
                    maxZ = Math.Max(maxZ, node.m_z);
                }
                // The larger extent of the nodes' bounding box, at least 1, sets how much room the
                // diagrams get.
                size = Math.Max(Math.Max(maxX - minX, maxZ - minZ), 1);
                // The diagrams may stand out by a sixth of the frame's size on every side.
                Scale = Math.Min(width / (maxX - minX + size / 3), height / (maxZ - minZ + size / 3));
                // Centres the bounding box; OriginY adds the z centre because z is drawn upward.
                OriginX = Canvas.ClientSize.Width / 2.0 - (minX + maxX) / 2 * Scale;
                OriginY = Canvas.ClientSize.Height / 2.0 + (minZ + maxZ) / 2 * Scale;
                Plotter.ViewHeight = 0;
            }
            Plotter.OriginX = OriginX;
            Plotter.OriginY = OriginY;
            Plotter.Zoom = Scale;
            if (results)
            {
                double largest = LargestValue(root, kind, side);
                double target = size / 6;
                if (root && kind == DiagramKind.Deflection)
                {
                    // The beam view turns each sub-beam by the tilt of its chord and keeps its length,
                    // so the sub-beams join only while the tilt stays small.
                    target /= 4;
                }
                // Maps the largest value onto the target. Example: largest 250 and target 1.67
                // give factor 0.0067. A largest value of 1e-9 or less keeps factor 1, which avoids
                // dividing by zero.
                factorMoment = factorNormal = factorShear = factorDeflection = largest > 1e-9 ? target / largest : 1;
            }
        }

        /// <summary>The largest absolute value of the diagram over the beams shown (for deflection, with the largest end displacement).</summary>
        private double LargestValue(bool root, DiagramKind kind, DiagramSide side)
        {
            double largest = 0;
            for (int b = 0; b < AnalysisModel.IBeam.Count; b++)
            {
                if (root && b != selectedBeam)
                {
                    continue;
                }
                foreach (XFrame2d.ISubBeam sub in AnalysisModel.IBeam[b].m_subbeam)
                {
                    double l = sub.m_sectionE - sub.m_sectionA;
                    // Samples 21 evenly spaced sections of each sub-beam, ends included.
                    for (int i = 0; i <= 20; i++)
                    {
                        double x = l * i / 20, moment = 0, normal = 0, shear = 0, rotation = 0, deflection = 0;
                        if (side == DiagramSide.Single)
                        {
                            BeamMath.GetBeamResults(sub.ntrigA, currentCase + 1, AnalysisModel.result_combination_run, ValueKind.Position, ref x, ref moment, ref normal, ref shear, ref rotation, ref deflection);
                            double value = kind == DiagramKind.Moment ? moment : kind == DiagramKind.Normal ? normal : kind == DiagramKind.Deflection ? deflection : shear;
                            largest = Math.Max(largest, Math.Abs(value));
                        }
                        else
                        {
                            // Any envelope type other than C_STR reads the Sgn tables.
                            bool str = envelopeType == CombinationType.C_STR;
                            List<EnvelopeRow> table = kind == DiagramKind.Moment ? (str ? momentStr : momentSgn) : kind == DiagramKind.Normal ? (str ? normalStr : normalSgn)
                                : kind == DiagramKind.Shear ? (str ? shearStr : shearSgn) : (str ? shearEnvStr : shearEnvSgn);
                            foreach (SegmentEnd end in Enum.GetValues(typeof(SegmentEnd)))
                            {
                                // Envelope tables are indexed by position along the whole beam, so
                                // the sub-beam's start section is added.
                                largest = Math.Max(largest, Math.Abs(EnvelopeValue(table, b, end, kind, 0, sub.m_sectionA + x)));
                            }
                        }
                    }
                }
            }
            double ends = 0;
            // In the frame view, the largest |ux| or |uz| of all nodes counts; in the beam view,
            // only |uz| at the selected beam's sub-beam ends counts. The end value stays zero for
            // other kinds.
            if (kind == DiagramKind.Deflection && !root)
            {
                foreach (XFrame2d.INode node in AnalysisModel.INodes)
                {
                    double ux = 0, uz = 0, phi = 0;
                    BeamMath.GetNodeDisplacement(node.m_nr, currentCase + 1, AnalysisModel.result_combination_run, ref ux, ref uz, ref phi);
                    ends = Math.Max(ends, Math.Max(Math.Abs(ux), Math.Abs(uz)));
                }
            }
            else if (kind == DiagramKind.Deflection)
            {
                foreach (XFrame2d.ISubBeam sub in AnalysisModel.IBeam[selectedBeam].m_subbeam)
                {
                    double uxA = 0, uzA = 0, rotA = 0, uxE = 0, uzE = 0, rotE = 0;
                    BeamMath.GetBeamEndDisplacement(sub.ntrigA, currentCase + 1, AnalysisModel.result_combination_run, ref uxA, ref uzA, ref rotA, ref uxE, ref uzE, ref rotE);
                    ends = Math.Max(ends, Math.Max(Math.Abs(uzA), Math.Abs(uzE)));
                }
            }
            // The deflection line stands on the displaced ends.
            largest += ends;
            return largest;
        }

        /// <summary>The beams as lines (the selected one thicker) with their nodes, or the axis of the beam view.</summary>
        private void DrawFrame(bool root)
        {
            // Clears any rotation or translation left from diagrams, so the frame is drawn in
            // plain model coordinates.
            Plotter.Rotate(0, App.Tables.Plotter.ArrowStyle.None);
            Plotter.Translate(0, 0);
            Plotter.Brush_Set(Color.Black);
            if (root)
            {
                XFrame2d.IBeam beam = AnalysisModel.IBeam[selectedBeam];
                // For deflection the axis lies at ordinate 0, which FitView put at half height;
                // otherwise the ViewHeight pixel offset is turned into model units by dividing by
                // Zoom.
                double y = diagramKind == DiagramKind.Deflection ? 0 : Plotter.ViewHeight / Plotter.Zoom;
                Plotter.SetPen(new Pen(Color.Black, 2f));
                Plotter.DrawLines(new PointF[] { new PointF(0, (float)y), new PointF((float)beam.GetDeflectionLimitNetLength(), (float)y) }, 2, App.Tables.Plotter.ArrowStyle.Solid);
                return;
            }
            for (int b = 0; b < AnalysisModel.IBeam.Count; b++)
            {
                // The selected beam is drawn orange and 3 pixels wide, the others black and 2
                // pixels wide.
                Plotter.SetPen(new Pen(b == selectedBeam ? Color.DarkOrange : Color.Black, b == selectedBeam ? 3f : 2f));
                foreach (XFrame2d.ISubBeam sub in AnalysisModel.IBeam[b].m_subbeam)
                {
                    int nA = Find_Node(sub.m_nrA), nE = Find_Node(sub.m_nrE);
                    if (nA != -1 && nE != -1)
                    {
                        // z is negated so that higher nodes are drawn higher on the screen,
                        // matching the row OriginY - z * Scale that ModelPoint uses.
                        Plotter.DrawLines(new PointF[] { new PointF((float)AnalysisModel.INodes[nA].m_x, (float)-AnalysisModel.INodes[nA].m_z),
                            new PointF((float)AnalysisModel.INodes[nE].m_x, (float)-AnalysisModel.INodes[nE].m_z) }, 2, App.Tables.Plotter.ArrowStyle.Solid);
                    }
                }
            }
            foreach (XFrame2d.INode node in AnalysisModel.INodes)
            {
                PointF p = Plotter.ToScreen(node.m_x, -node.m_z);
                // A 6-by-6-pixel square centred on the node.
                Plotter.dc.FillRectangle(Brushes.Black, p.X - 3, p.Y - 3, 6, 6);
            }
        }

        /// <summary>
        /// A value label at x along the beam (of the sub-beam being drawn, labelSection) and ordinate y,
        /// with the current brush; mode 1 (an extremum) also marks its point.
        /// </summary>
        private void Brush_Text(double x, double y, string text, StringAlignment alignment, StringAlignment lineAlignment, int mode)
        {
            Plotter.SetAlignment(alignment);
            Plotter.SetLineAlignment(lineAlignment);
            // x is counted along the beam. Example: on a sub-beam starting at 3, a label at 4.5 is
            // drawn at 1.5.
            Plotter.DrawText(x - labelSection, y, text);
            if (mode == 1)
            {
                PointF p = Plotter.ToScreen(x - labelSection, y);
                // A 4-pixel dot marks the extremum itself.
                Plotter.dc.FillEllipse(Plotter.brushcolor, p.X - 2, p.Y - 2, 4, 4);
            }
        }

        /// <summary>
        /// The sign of one region of a normal-force or shear diagram, drawn at its centroid (sub-beam
        /// coordinates and drawn ordinate) when the region is wide enough on screen.
        /// </summary>
        private void MaxInBrush(double xStart, double xEnd, double xCentroid, double yCentroid, DiagramKind kind)
        {
            // A sign is left out when its region is narrower than 20 pixels or its centroid lies
            // within 6 pixels of the axis.
            if (Math.Abs(xEnd - xStart) * Scale < 20 || Math.Abs(yCentroid) * Scale < 6)
            {
                return;
            }
            // Normal force is drawn with its sign flipped, shear as it is.
            bool positive = kind == DiagramKind.Normal ? yCentroid < 0 : yCentroid > 0;
            PointF p = Plotter.ToScreen(xCentroid, yCentroid);
            using Pen pen = new Pen(Plotter.pen_graph.Color, 1.5f);
            // The horizontal stroke is always drawn; a positive region adds the vertical stroke to
            // make a plus.
            Plotter.dc.DrawLine(pen, p.X - 4, p.Y, p.X + 4, p.Y);
            if (positive)
            {
                Plotter.dc.DrawLine(pen, p.X, p.Y - 4, p.X, p.Y + 4);
            }
        }
    }
}
