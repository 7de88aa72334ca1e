/*
 * Opens the example model in a shown DiagramForm and drives its canvas through the protected mouse
 * handlers, reading and writing the form's private fields by reflection. Model points become
 * pixels through the form's own OriginX, OriginY and Scale, so the tests follow whatever zoom the
 * form chose. The measure and dimension tools are judged by where their readout windows land, the
 * ruler by the lines a recording plotter sees, and the node and beam dialogs by a timer that acts
 * inside them while ShowDialog blocks. xUnit builds a new instance, and so a new model and form,
 * for each test, and Dispose closes that form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using App.Tables;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using XFrame2d;
using Xunit;

namespace App.Tests
{
    /// <summary>The measuring tools and the node and beam dialogs of the main window on the example model.</summary>
    public class OverlayTests : IDisposable
    {
        class LinePlotter : Plotter
        {
            /// <summary>
            /// One array per DrawLines call, holding only the first n points.
            /// </summary>
            public List<PointF[]> Lines = new List<PointF[]>();

            public override void DrawLines(PointF[] pts, int n, ArrowStyle style)
            {
                Lines.Add(pts.Take(n).ToArray());
                // Calling the base keeps normal drawing, so the canvas still paints as usual.
                base.DrawLines(pts, n, style);
            }
        }

        /// <summary>
        /// NonPublic with Instance finds the form's private instance fields and Control's protected
        /// mouse handlers.
        /// </summary>
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        readonly IStructure model;
        readonly DiagramForm form;
        readonly Control canvas;

        public OverlayTests()
        {
            model = Program.OpenModel(FrameModelTests.ExampleFile());
            form = new DiagramForm(model);
            form.Show();
            canvas = (Control)Get("Canvas");
            // The canvas is painted and pending messages run before any test reads its position
            // fields.
            canvas.Refresh();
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

        double D(string field)
        {
            return (double)Get(field);
        }

        /// <summary>Raises a canvas mouse event (OnMouseDown, OnMouseMove, OnMouseDoubleClick) at the model point (x, z) plus a pixel offset.</summary>
        void Mouse(string method, double x, double z, int offset = 0)
        {
            // Model z points up while screen y points down, hence the minus; e.g. OriginX 50,
            // Scale 0.1 and x 3000 give pixel 350. The offset puts the click a few pixels off the
            // exact point.
            MouseEventArgs e = new MouseEventArgs(MouseButtons.Left, 1, (int)Math.Round(D("OriginX") + x * D("Scale")) + offset, (int)Math.Round(D("OriginY") - z * D("Scale")) + offset, 0);
            typeof(Control).GetMethod(method, Private).Invoke(canvas, new object[] { e });
            // About 100 ms of message pumping lets work the handler posted run before the test
            // reads the form.
            for (int i = 0; i < 10; i++)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        Form Window(string name)
        {
            return (Form)Get(name);
        }

        /// <summary>Where DrawAngleOverlay puts a readout for the canvas pixel (x, y).</summary>
        Point Readout(float x, float y)
        {
            Control side = (Control)Get("SidePanel");
            // Horizontally the window is centred on the pixel, moved 8 right and past the side
            // panel when it shows; vertically it is centred and moved down by the ribbon height.
            // Both use the primary window's size, and the int cast truncates.
            return new Point((int)(double)x + form.Location.X - Window("PrimaryWindow").Width / 2 + 8 + (side.Visible ? side.Width : 0),
                (int)(double)y + form.Location.Y + form.Ribbon.Height - Window("PrimaryWindow").Height / 2);
        }

        /// <summary>Runs act on the dialog of type T once it is shown (ShowDialog blocks the caller), then closes it with the result act gives.</summary>
        static void WhenShown<T>(Func<T, DialogResult> act) where T : Form
        {
            // A Windows Forms timer ticks on the UI thread, which the dialog's modal loop keeps
            // pumping, so the tick runs while the dialog is open.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };
            timer.Tick += (s, e) =>
            {
                T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
                if (dialog == null)
                    return;
                // The timer stops before act runs, so act runs once even if it pumps messages
                // itself.
                timer.Stop();
                // Setting DialogResult on a modal form closes it and makes ShowDialog return that
                // value.
                dialog.DialogResult = act(dialog);
            };
            timer.Start();
        }

        [Fact]
        public void MeasureShowsLengthAndPartsAtTheMiddleOfTheirLines()
        {
            ((BarItem)Get("measureItem")).PerformClick();
            // The click is 3 px off the start node yet PointX and PointY must be exactly 0, so the
            // point snaps to the node.
            Mouse("OnMouseDown", 0, 0, 3);
            Assert.Equal(0, D("PointX"));
            Assert.Equal(0, D("PointY"));
            Mouse("OnMouseMove", 3000, 2000);
            // cursorX and cursorY hold the vector from the start; they give the end pixel (x1, y1)
            // by the same conversion as Mouse.
            double scale = D("Scale"), dx = D("cursorX"), dy = D("cursorY");
            float x0 = (float)D("OriginX"), y0 = (float)D("OriginY"), x1 = (float)(D("OriginX") + dx * scale), y1 = (float)(D("OriginY") - dy * scale);
            Assert.True(Window("PrimaryWindow").Visible && Window("SecondaryWindow").Visible && Window("TertiaryWindow").Visible);
            // The primary readout sits at the middle of the whole vector, the secondary at the
            // middle of its horizontal part at the start's height, and the tertiary at the middle
            // of its vertical part at the start's x.
            Assert.Equal(Readout((x0 + x1) / 2f, (y0 + y1) / 2f), Window("PrimaryWindow").Location);
            Assert.Equal(Readout((x0 + x1) / 2f, y0), Window("SecondaryWindow").Location);
            Assert.Equal(Readout(x0, (y0 + y1) / 2f), Window("TertiaryWindow").Location);
            Assert.Equal(Window("TertiaryWindow").Location, Window("ReadoutWindow").Location);
            // The primary readout's text must equal resource 32128.
            Assert.Equal(ResourceStrings.ReadString(32128), ((ReadoutForm)Get("PrimaryWindow")).ValueEdit.Text);
            // To the node above the start the vector is upright: it has no parts to show.
            Mouse("OnMouseMove", 0, 4000, 2);
            Assert.True(Window("PrimaryWindow").Visible);
            Assert.False(Window("SecondaryWindow").Visible || Window("TertiaryWindow").Visible);
            ((BarItem)Get("measureItem")).PerformClick();
            // The second click on measureItem left the tool, which hides the readouts.
            Assert.False(Window("PrimaryWindow").Visible);
        }

        [Fact]
        public void DimensionShowsTheLengthBesideTheGuide()
        {
            ((BarItem)Get("dimensionItem")).PerformClick();
            Mouse("OnMouseDown", 0, 0);
            Mouse("OnMouseMove", 6000, 4000, -2);
            // The guide lies GuideOffset pixels beside the line, so in model units shift =
            // GuideOffset / Scale; length = √(6000² + 4000²) ≈ 7211.
            double scale = D("Scale"), length = Math.Sqrt(6000 * 6000 + 4000 * 4000), shift = D("GuideOffset") / scale;
            // The shift runs along the normal (4000, 6000) / length: e.g. shift 100 moves x by
            // about 55.5 and y by about 83.2 model units before scaling to pixels.
            float x0 = (float)(D("OriginX") + shift * 4000 / length * scale), y0 = (float)(D("OriginY") + shift * 6000 / length * scale);
            Point primary = Readout((x0 + (float)(x0 + 6000 * scale)) / 2f, (y0 + (float)(y0 - 4000 * scale)) / 2f);
            Assert.Equal(primary, Window("PrimaryWindow").Location);
            // The secondary window has its place 4 px right of the primary but stays hidden for a
            // dimension.
            Assert.Equal(new Point(primary.X + Window("PrimaryWindow").Width + 4, primary.Y), Window("SecondaryWindow").Location);
            Assert.True(Window("PrimaryWindow").Visible);
            Assert.False(Window("SecondaryWindow").Visible);
        }

        [Fact]
        public void RulerAxesArePaintedAtItsPointUntilTheToolIsLeft()
        {
            LinePlotter plotter = new LinePlotter();
            // Swapping the private Plotter before the tool starts makes every later line pass
            // through the recorder.
            typeof(DiagramForm).GetField("Plotter", Private).SetValue(form, plotter);
            ((BarItem)Get("rulerItem")).PerformClick();
            Mouse("OnMouseDown", 6000, 4000, 4);
            // end lies Length pixels past the point, converted to model units: 6000 + Length /
            // Scale.
            float tick = (int)Get("TickSize"), end = (float)(6000 + (int)Get("Length") / D("Scale"));
            // Expected are a tick at x 6000 from -tick to +tick and a line at height tick from x
            // 6000 to end.
            Assert.Contains(plotter.Lines, l => l[0] == new PointF(6000, -tick) && l[1] == new PointF(6000, tick));
            Assert.Contains(plotter.Lines, l => l[0] == new PointF(6000, tick) && Math.Abs(l[1].X - end) < 0.01 && l[1].Y == tick);
            ((BarItem)Get("rulerItem")).PerformClick();
            // Lines are cleared after leaving the tool, so only the repaint that follows is
            // checked.
            plotter.Lines.Clear();
            canvas.Refresh();
            Assert.DoesNotContain(plotter.Lines, l => l[0] == new PointF(6000, -tick));
        }

        [Fact]
        public void NodeDialogWritesTheLoadOfTheChosenCaseAndAnalysesAgain()
        {
            double ux = 0, uz = 0, phi = 0;
            // Node 4's displacement before any change is the baseline for the reanalysis check.
            BeamMath.GetNodeDisplacement(4, 1, 1, ref ux, ref uz, ref phi);
            double before = ux, loaded = 0, afterAbc = 0, negated = 0;
            string error = null;
            int node = -1;
            // Runs inside the node dialog once it shows: read the loaded value, try text that is
            // not a number, enter the resource value, negate it, then confirm.
            WhenShown<NegateValueForm>(d =>
            {
                node = d.NodeIndex;
                loaded = d.FirstValue;
                d.FirstTextBox.Text = "abc";
                // Text that is not a number leaves FirstValue at its last valid value and puts an
                // error on the box.
                afterAbc = d.FirstValue;
                ErrorProvider provider = (ErrorProvider)typeof(NegateValueForm).GetField("errorProvider", Private).GetValue(d);
                error = provider.GetError(d.FirstTextBox);
                d.FirstTextBox.Text = ResourceStrings.ReadString(80846);
                ((Button)typeof(NegateValueForm).GetField("negateFirstButton", Private).GetValue(d)).PerformClick();
                negated = d.FirstValue;
                return DialogResult.OK;
            });
            // A mouse down comes first, as in a real double-click.
            Mouse("OnMouseDown", 6000, 4000, 2);
            Mouse("OnMouseDoubleClick", 6000, 4000, 2);
            // The dialog reports index 3 while the load written below is the one with m_node 4.
            Assert.Equal(3, node);
            // The text boxes show the hidden display format, which is read back as the value.
            Assert.Equal(double.Parse(ResourceStrings.ReadString(80846)), loaded);
            Assert.Equal(loaded, afterAbc);
            Assert.Equal(ResourceStrings.ReadString(129216), error);
            Assert.Equal(-loaded, negated);
            // OK writes the negated value as m_Fx of that node load in case 0.
            INodeLoad load = model.ICase[0].m_nodeloads.Single(l => l.m_node == 4);
            Assert.Equal(-loaded, load.m_Fx);
            BeamMath.GetNodeDisplacement(4, 1, 1, ref ux, ref uz, ref phi);
            // Reanalysis after OK must move node 4 more than 1 unit further in negative x.
            Assert.True(ux < before - 1);
            WhenShown<NegateValueForm>(d =>
            {
                d.FirstTextBox.Text = "0";
                return DialogResult.Cancel;
            });
            // After Cancel the typed 0 must not reach the load.
            Mouse("OnMouseDoubleClick", 6000, 4000, 2);
            Assert.Equal(-loaded, load.m_Fx);
        }

        [Fact]
        public void BeamDialogOpensForTheClickedBeam()
        {
            IBeam beam = null;
            WhenShown<BeamEditorForm>(d =>
            {
                beam = d.Beam;
                return DialogResult.Cancel;
            });
            Mouse("OnMouseDown", 1500, 4000);
            Mouse("OnMouseDoubleClick", 1500, 4000);
            // Assert.Same requires the dialog to hold the model's own beam object, not a copy; the
            // point (1500, 4000) must hit beam 1.
            Assert.Same(model.IBeam[1], beam);
        }
    }
}
