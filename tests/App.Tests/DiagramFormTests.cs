/*
 * Drives the main window on the example model. The constructor opens the model through Program,
 * builds a DiagramForm and swaps its private Plotter for a RecordingPlotter before showing it.
 * Each test then clicks ribbon items, calls the private paint handler onto a bitmap, and compares
 * the recorded polylines and texts with BeamMath results. Lines are picked out by pen colour and
 * taken in beam, then sub-beam order, and drawn y values are divided by the form's private factors
 * to get back analysis values. Fields and methods are reached by name through reflection, so
 * renaming them fails only at run time.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using App.Tables;
using DevExpress.XtraBars;
using DevExpress.XtraTab;
using XFrame2d;
using Xunit;

namespace App.Tests
{
    /// <summary>The main window on the example model, as Program opens it, painting its canvas.</summary>
    public class DiagramFormTests : IDisposable
    {
        /// <summary>
        /// One recorded polyline: the pen colour, its points in drawing-call coordinates, and the
        /// screen positions of its two ends.
        /// </summary>
        class Line
        {
            public Color Color;
            public PointF[] Points;
            public PointF First, Last;
        }

        /// <summary>A Plotter that keeps what it is asked to draw (in the coordinates of the drawing call).</summary>
        class RecordingPlotter : Plotter
        {
            /// <summary>
            /// Both lists grow with every drawing call; Paint empties them first so each paint is
            /// checked on its own.
            /// </summary>
            public List<Line> Lines = new List<Line>();
            public List<Tuple<double, double, string>> Texts = new List<Tuple<double, double, string>>();

            public override void DrawLines(PointF[] pts, int n, ArrowStyle style)
            {
                // Take(n) keeps only the points in use, because the array may be longer than n.
                // The ends go through ToScreen with the transform that applies at call time, which
                // the deflection test compares with node pixels. The base call still draws.
                Lines.Add(new Line { Color = pen_graph.Color, Points = pts.Take(n).ToArray(), First = ToScreen(pts[0].X, pts[0].Y), Last = ToScreen(pts[n - 1].X, pts[n - 1].Y) });
                base.DrawLines(pts, n, style);
            }

            public override void DrawText(double x, double y, string text)
            {
                Texts.Add(Tuple.Create(x, y, text));
                base.DrawText(x, y, text);
            }
        }

        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        readonly IStructure model;
        readonly DiagramForm form;
        readonly RecordingPlotter plotter = new RecordingPlotter();

        public DiagramFormTests()
        {
            model = Program.OpenModel(FrameModelTests.ExampleFile());
            form = new DiagramForm(model);
            // The swap has to happen before Show so that the first paint already goes through the
            // recorder.
            typeof(DiagramForm).GetField("Plotter", Private).SetValue(form, plotter);
            form.Show();
            // Processes the pending show and layout messages so that the canvas has its real size
            // before any test paints.
            Application.DoEvents();
        }

        public void Dispose()
        {
            form.Dispose();
        }

        object Get(string field)
        {
            return typeof(DiagramForm).GetField(field, Private).GetValue(form);
        }

        void Click(string item)
        {
            ((BarItem)Get(item)).PerformClick();
        }

        void Paint()
        {
            plotter.Lines.Clear();
            plotter.Texts.Clear();
            Control canvas = (Control)Get("Canvas");
            // The bitmap matches the canvas size, and Canvas_Paint is invoked directly instead of
            // waiting for a window paint, so drawing happens synchronously inside the test.
            using (Bitmap bmp = new Bitmap(canvas.Width, canvas.Height))
            using (Graphics g = Graphics.FromImage(bmp))
                typeof(DiagramForm).GetMethod("Canvas_Paint", Private).Invoke(form, new object[] { canvas, new PaintEventArgs(g, canvas.ClientRectangle) });
        }

        /// <summary>
        /// Returns moment, negated normal force, shear and deflection; the order matches the value
        /// index the tests use, and rotation is dropped. ntrigA serves as the sub-beam index, and
        /// lc defaults to the first load case.
        /// </summary>
        static double[] At(ISubBeam sub, double x, int lc = 1)
        {
            double m = 0, n = 0, v = 0, r = 0, w = 0;
            BeamMath.GetBeamResults(sub.ntrigA, lc, 1, ValueKind.Position, ref x, ref m, ref n, ref v, ref r, ref w);
            return new[] { m, -n, v, w };
        }

        /// <summary>
        /// The allowance is 1e-4 of the diagram's largest value plus 1e-6; for example, a size of
        /// 5000 allows a difference of 0.5000001.
        /// </summary>
        static void Near(double expected, double actual, double size)
        {
            Assert.True(Math.Abs(expected - actual) <= 1e-4 * size + 1e-6, expected + " != " + actual);
        }

        List<ISubBeam> SubBeams()
        {
            // Beam order, then sub-beam order within each beam, which is the order in which the
            // diagram lines are expected to be drawn.
            return model.IBeam.SelectMany(b => b.m_subbeam).ToList();
        }

        [Theory]
        [InlineData("momentItem", "factorMoment", 0)]
        [InlineData("normalItem", "factorNormal", 1)]
        [InlineData("shearItem", "factorShear", 2)]
        public void PaintingDrawsTheChosenDiagramWithTheAnalysisValues(string item, string factorField, int value)
        {
            Click(item);
            Paint();
            // value selects both the pen colour and the component of At: 0 is moment in DarkCyan,
            // 1 is normal force in DarkBlue, 2 is shear in Red.
            Color color = new[] { Color.DarkCyan, Color.DarkBlue, Color.Red }[value];
            List<Line> lines = plotter.Lines.Where(l => l.Color.ToArgb() == color.ToArgb()).ToList();
            List<ISubBeam> subs = SubBeams();
            Assert.Equal(subs.Count, lines.Count);
            double factor = (double)Get(factorField);
            for (int k = 0; k < subs.Count; k++)
            {
                PointF[] pts = lines[k].Points;
                // The largest drawn |y| converted back to analysis units sets the scale of the
                // tolerance for this sub-beam.
                double size = pts.Max(p => Math.Abs(p.Y)) / factor;
                Assert.True(pts.Length > 10);
                // The end points are skipped and only interior points are compared; their X is
                // taken directly as the position along the sub-beam.
                for (int i = 1; i < pts.Length - 1; i++)
                    Near(At(subs[k], pts[i].X)[value], pts[i].Y / factor, size);
            }
        }

        [Fact]
        public void TheChosenResultSetIsDrawn()
        {
            List<BarItem> results = ((DevExpress.XtraBars.Ribbon.RibbonPageGroup)Get("resultGroup")).ItemLinks.ToList();
            Assert.Equal(model.ICase.Count + model.ICombination.Count, results.Count);
            // The buttons list load cases first and then combinations, and clicking button 4 sets
            // result_combination to 4. The comparison below uses load case 5, one higher than that
            // index.
            results[4].PerformClick();
            Assert.Equal(4, model.result_combination);
            Paint();
            List<Line> lines = plotter.Lines.Where(l => l.Color.ToArgb() == Color.DarkCyan.ToArgb()).ToList();
            double factor = (double)Get("factorMoment");
            // Index 1 takes the second sub-beam's moment line, which is checked against
            // SubBeams()[1].
            PointF[] pts = lines[1].Points;
            for (int i = 1; i < pts.Length - 1; i++)
                Near(At(SubBeams()[1], pts[i].X, 5)[0], pts[i].Y / factor, pts.Max(p => Math.Abs(p.Y)) / factor);
        }

        [Fact]
        public void AnalyticalValuesLabelTheLargestDeflectionAndCheckTheLimitForCharacteristicCombinations()
        {
            Click("deflectionItem");
            Paint();
            // Deflection labels stay off until the option is ticked, after which there is exactly
            // one label per sub-beam.
            Assert.Empty(plotter.Texts);
            ((OptionsForm)Get("OptionsForm")).cbAnalyticalValues.Checked = true;
            Paint();
            Assert.Equal(SubBeams().Count, plotter.Texts.Count);
            Assert.All(plotter.Texts, t => Assert.Equal(ResourceStrings.ReadString(80032), t.Item3));
            // Each label stands on the deflection line of its sub-beam.
            double factor = (double)Get("factorDeflection");
            for (int k = 0; k < SubBeams().Count; k++)
                Near(At(SubBeams()[k], plotter.Texts[k].Item1)[3] * factor, plotter.Texts[k].Item2, 100 * factor);
            // A combination's button comes after all case buttons, so its index is the case count
            // plus its place in the combination list.
            int characteristic = model.ICase.Count + model.ICombination.FindIndex(c => c.m_comtype == CombinationType.C_SGN);
            ((DevExpress.XtraBars.Ribbon.RibbonPageGroup)Get("resultGroup")).ItemLinks[characteristic].PerformClick();
            Paint();
            // The timber beam (2) is checked against its limit with creep; the steel columns are not checked.
            Assert.Equal(new[] { "80032", "80053", "80053", "80032" }, plotter.Texts.Select(t => t.Item3));
            // Its creep part takes kdef of glued laminated timber in service class 2 (EN 1995-1-1 Table 3.2).
            Assert.Equal(0.8, NumericHelpers.Context.timber_parameters.kdef);
            // A model of load cases alone is labelled too.
            model.ICombination.Clear();
            // Re-analysing after clearing the combinations rebuilds the results, so that button 0
            // selects the first load case of the reduced model.
            BeamMath.Analyse(model);
            ((DevExpress.XtraBars.Ribbon.RibbonPageGroup)Get("resultGroup")).ItemLinks[0].PerformClick();
            Paint();
            Assert.Equal(new[] { "80032", "80032", "80032", "80032" }, plotter.Texts.Select(t => t.Item3));
        }

        [Fact]
        public void DeflectionIsDrawnAlongTheDeflectedChord()
        {
            Click("deflectionItem");
            Paint();
            List<Line> lines = plotter.Lines.Where(l => l.Color.ToArgb() == Color.DarkGreen.ToArgb()).ToList();
            List<ISubBeam> subs = SubBeams();
            Assert.Equal(subs.Count, lines.Count);
            double factor = (double)Get("factorDeflection"), scale = (double)Get("Scale");
            double originX = (double)Get("OriginX"), originY = (double)Get("OriginY");
            for (int k = 0; k < subs.Count; k++)
            {
                PointF[] ends = new PointF[2];
                int[] nodes = { subs[k].m_nrA, subs[k].m_nrE };
                for (int j = 0; j < 2; j++)
                {
                    INode node = model.INodes.Find(n => n.m_nr == nodes[j]);
                    double ux = 0, uz = 0, phi = 0;
                    BeamMath.GetNodeDisplacement(node.m_nr, 1, 1, ref ux, ref uz, ref phi);
                    // The screen y is origin minus model z times scale, because y grows downwards;
                    // displacements are enlarged by the drawing factor.
                    ends[j] = new PointF((float)(originX + (node.m_x + ux * factor) * scale), (float)(originY - (node.m_z + uz * factor) * scale));
                }
                // Each end of the drawn line must sit within 0.05 pixel of its displaced node.
                Assert.InRange(lines[k].First.X - ends[0].X, -0.05, 0.05);
                Assert.InRange(lines[k].First.Y - ends[0].Y, -0.05, 0.05);
                Assert.InRange(lines[k].Last.X - ends[1].X, -0.05, 0.05);
                Assert.InRange(lines[k].Last.Y - ends[1].Y, -0.05, 0.05);
                PointF[] pts = lines[k].Points;
                // stretch is the drawn chord length over the sub-beam length. For example, 3003
                // over 3000 gives 1.001, and dividing a point's X by it returns the position along
                // the sub-beam.
                double stretch = pts[pts.Length - 1].X / (subs[k].m_sectionE - subs[k].m_sectionA);
                double size = pts.Max(p => Math.Abs(p.Y)) / factor;
                for (int i = 1; i < pts.Length - 1; i++)
                    Near(At(subs[k], pts[i].X / stretch)[3], pts[i].Y / factor, size);
            }
        }

        [Fact]
        public void TheEnvelopeChoiceDrawsBothBranchesOfTheEnvelope()
        {
            Click("envelopeStrItem");
            Paint();
            List<Line> lines = plotter.Lines.Where(l => l.Color.ToArgb() == Color.DarkCyan.ToArgb()).ToList();
            // Each sub-beam gets two lines, the maximum branch and then the minimum branch, and k
            // walks through them in that order.
            Assert.Equal(2 * SubBeams().Count, lines.Count);
            double factor = (double)Get("factorMoment");
            int k = 0;
            for (int b = 0; b < model.IBeam.Count; b++)
                foreach (ISubBeam sub in model.IBeam[b].m_subbeam)
                {
                    bool differ = false;
                    foreach (SegmentEnd end in new[] { SegmentEnd.Max, SegmentEnd.Min })
                    {
                        PointF[] pts = lines[k++].Points;
                        double size = pts.Max(p => Math.Abs(p.Y)) / factor;
                        for (int i = 1; i < pts.Length - 1; i++)
                        {
                            // other is the opposite branch at the same point. It is used only to
                            // require that the branches differ somewhere by more than one drawn
                            // unit.
                            double other = BeamMath.EnvelopeValue(BeamMath.momentStr, b, end == SegmentEnd.Max ? SegmentEnd.Min : SegmentEnd.Max, DiagramKind.Moment, 0, sub.m_sectionA + pts[i].X);
                            // Envelope positions are counted along the whole beam, so sectionA is
                            // added to the local X.
                            Near(BeamMath.EnvelopeValue(BeamMath.momentStr, b, end, DiagramKind.Moment, 0, sub.m_sectionA + pts[i].X), pts[i].Y / factor, size);
                            differ |= Math.Abs(other * factor - pts[i].Y) > 1;
                        }
                    }
                    Assert.True(differ);
                }
        }

        [Fact]
        public void LabelsMarkTheEndsOfEverySubBeamUntilTheyAreSwitchedOff()
        {
            Paint();
            List<ISubBeam> subs = SubBeams();
            // By default each sub-beam gets a start label at X ≈ 0 and an end label at X ≈ its
            // length, in that order.
            Assert.Equal(2 * subs.Count, plotter.Texts.Count);
            for (int k = 0; k < subs.Count; k++)
            {
                Assert.Equal(ResourceStrings.ReadString(79898), plotter.Texts[2 * k].Item3);
                Assert.InRange(plotter.Texts[2 * k].Item1, -0.01, 0.01);
                Assert.Equal(ResourceStrings.ReadString(79991), plotter.Texts[2 * k + 1].Item3);
                Assert.InRange(plotter.Texts[2 * k + 1].Item1, subs[k].m_sectionE - subs[k].m_sectionA - 0.01, subs[k].m_sectionE - subs[k].m_sectionA + 0.01);
            }
            // The shear envelope hides these labels and draws in DarkRed. Later, clicking
            // labelsItem after going back to moment turns the labels off.
            Click("shearEnvelopeItem");
            Paint();
            Assert.Empty(plotter.Texts);
            Assert.Contains(plotter.Lines, l => l.Color.ToArgb() == Color.DarkRed.ToArgb());
            Click("momentItem");
            Click("labelsItem");
            Paint();
            Assert.Empty(plotter.Texts);
        }

        [Fact]
        public void AClickedBeamIsShownStraightOnTheBeamPage()
        {
            Paint();
            double scale = (double)Get("Scale"), originX = (double)Get("OriginX"), originY = (double)Get("OriginY");
            // The click goes to the screen point of model position (1000, 4000): origin plus x
            // times scale, and origin minus z times scale.
            typeof(DiagramForm).GetMethod("Canvas_MouseDown", Private).Invoke(form, new object[] { null,
                new MouseEventArgs(MouseButtons.Left, 1, (int)(originX + 1000 * scale), (int)(originY - 4000 * scale), 0) });
            Assert.Equal(1, (int)Get("selectedBeam"));
            ((XtraTabControl)Get("tabControl")).SelectedTabPageIndex = 1;
            Paint();
            List<Line> lines = plotter.Lines.Where(l => l.Color.ToArgb() == Color.DarkCyan.ToArgb()).ToList();
            Assert.Equal(model.IBeam[1].m_subbeam.Count, lines.Count);
            // On the beam page every moment line of the selected beam must end at (0, 0).
            Assert.All(lines, l => Assert.Equal(new PointF(0, 0), l.Points[l.Points.Length - 1]));
        }

        [Fact]
        public void PlotterTurnsThenMovesAPointAndDrawsYDownwards()
        {
            Plotter p = new Plotter { OriginX = 10, OriginY = 20, Zoom = 2 };
            // Worked example: (10, 0) is turned 90° to (0, 10), moved by (100, 50) to (100, 60),
            // zoomed ×2 to (200, 120), and offset by the origin to (210, 140).
            p.Rotate(90, Plotter.ArrowStyle.None);
            p.Translate(100, 50);
            PointF s = p.ToScreen(10, 0);
            Assert.Equal(210, s.X, 3);
            Assert.Equal(140, s.Y, 3);
            p.Rotate(0, Plotter.ArrowStyle.None);
            p.Translate(0, 0);
            // With no turn and no move, (1, 1) maps to 10 + 2 and 20 + 2, which shows that y
            // increases downwards on screen.
            Assert.Equal(new PointF(12, 22), p.ToScreen(1, 1));
        }
    }
}
