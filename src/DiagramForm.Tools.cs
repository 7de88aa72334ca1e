using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;

namespace App.Tables
{
    /// <summary>The measuring tools of the canvas and the node and beam dialogs opened by a double click.</summary>
    public partial class DiagramForm
    {
        private enum MeasureTool { None, Measure, Dimension, Ruler }

        private MeasureTool tool = MeasureTool.None;
        /// <summary>True once a click has picked the start point (PointX, PointY) of the tool.</summary>
        private bool pointSet;
        /// <summary>Whether the start point lies on a node.</summary>
        private bool pointOnNode;
        /// <summary>The model point under the cursor (snapped like the start point) and its node, once the mouse has moved.</summary>
        private bool cursorSet;
        private double cursorX, cursorY;
        private int cursorNode = -1;
        /// <summary>How far the dimension guide stands beside the measured line, in pixels.</summary>
        private double GuideOffset = 20;
        private NegateValueForm nodeDialog;
        private RibbonPageGroup toolGroup;
        private BarCheckItem measureItem, dimensionItem, rulerItem;

        /// <summary>The tool commands on the ribbon and the canvas events of the tools and dialogs.</summary>
        private void InitializeTools()
        {
            toolGroup = new RibbonPageGroup(Language.GetText(7160));
            measureItem = new BarCheckItem();
            dimensionItem = new BarCheckItem();
            rulerItem = new BarCheckItem();
            measureItem.Caption = Language.GetText(7161);
            dimensionItem.Caption = Language.GetText(7162);
            rulerItem.Caption = Language.GetText(7163);
            measureItem.Tag = MeasureTool.Measure;
            dimensionItem.Tag = MeasureTool.Dimension;
            rulerItem.Tag = MeasureTool.Ruler;
            foreach (BarCheckItem item in new BarCheckItem[] { measureItem, dimensionItem, rulerItem })
            {
                item.ItemClick += new ItemClickEventHandler(this.ToolItem_ItemClick);
                toolGroup.ItemLinks.Add(item);
            }
            diagramPage.Groups.Add(toolGroup);
            Canvas.MouseDown += new MouseEventHandler(this.Tool_MouseDown);
            Canvas.MouseMove += new MouseEventHandler(this.Tool_MouseMove);
            Canvas.Paint += new PaintEventHandler(this.Tool_Paint);
            Canvas.MouseDoubleClick += new MouseEventHandler(this.Canvas_MouseDoubleClick);
            Disposed += new EventHandler(this.Tools_Disposed);
        }

        private void Tools_Disposed(object sender, EventArgs e)
        {
            foreach (Form window in new Form[] { PrimaryWindow, SecondaryWindow, TertiaryWindow, ReadoutWindow, nodeDialog })
            {
                window?.Dispose();
            }
        }

        /// <summary>Chooses a tool, or leaves it when its item is clicked again; either way what the last tool drew goes.</summary>
        private void ToolItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            tool = e.Item.Checked ? (MeasureTool)e.Item.Tag : MeasureTool.None;
            foreach (BarItem item in toolGroup.ItemLinks)
            {
                item.Checked = item.Checked && item == e.Item;
            }
            pointSet = false;
            HideReadouts();
            Canvas.Invalidate();
        }

        private void HideReadouts()
        {
            PrimaryWindow.Hide();
            SecondaryWindow.Hide();
            TertiaryWindow.Hide();
        }

        /// <summary>The model point (x, z) under a canvas pixel; in the frame view a node within 8 pixels gives its index and position.</summary>
        private int ModelPoint(int px, int py, out double x, out double y)
        {
            x = (px - OriginX) / Scale;
            y = (OriginY - py) / Scale;
            if (viewMode != ViewMode.Frame)
            {
                return -1;
            }
            int found = -1;
            double best = 8;
            for (int n = 0; n < AnalysisModel.INodes.Count; n++)
            {
                double d = Geometry.Distance(px, py, OriginX + AnalysisModel.INodes[n].m_x * Scale, OriginY - AnalysisModel.INodes[n].m_z * Scale);
                if (d < best)
                {
                    best = d;
                    found = n;
                }
            }
            if (found != -1)
            {
                x = AnalysisModel.INodes[found].m_x;
                y = AnalysisModel.INodes[found].m_z;
            }
            return found;
        }

        /// <summary>A left click with a tool picks its start point.</summary>
        private void Tool_MouseDown(object sender, MouseEventArgs e)
        {
            if (tool == MeasureTool.None || e.Button != MouseButtons.Left)
            {
                return;
            }
            pointOnNode = ModelPoint(e.X, e.Y, out PointX, out PointY) != -1;
            pointSet = true;
            cursorSet = false;
            // The first move after a new start point always shows the readouts.
            LastX = LastY = double.MaxValue;
            HideReadouts();
            Canvas.Invalidate();
        }

        /// <summary>Keeps the model point under the cursor and repaints; the overlay follows the repaint.</summary>
        private void Tool_MouseMove(object sender, MouseEventArgs e)
        {
            if (tool == MeasureTool.None || !pointSet)
            {
                return;
            }
            cursorNode = ModelPoint(e.X, e.Y, out cursorX, out cursorY);
            cursorSet = true;
            Canvas.Invalidate();
        }

        /// <summary>
        /// The ruler's axes belong to the picture, so they are drawn with it; the overlay is drawn straight onto
        /// the canvas once the repaint is on the screen.
        /// </summary>
        private void Tool_Paint(object sender, PaintEventArgs e)
        {
            if (tool == MeasureTool.None || !pointSet || AnalysisModel.INodes.Count == 0)
            {
                return;
            }
            if (tool == MeasureTool.Ruler)
            {
                Plotter.dc = e.Graphics;
                DrawAxes();
            }
            if (cursorSet)
            {
                BeginInvoke(new MethodInvoker(this.DrawOverlay));
            }
        }

        /// <summary>The tool's overlay from the start point to the cursor.</summary>
        private void DrawOverlay()
        {
            if (tool == MeasureTool.None || !pointSet || !cursorSet)
            {
                return;
            }
            double dx = cursorX - PointX, dy = cursorY - PointY;
            if (tool == MeasureTool.Ruler)
            {
                DrawTick(Brushes.RoyalBlue, dx);
                return;
            }
            DrawDashedLine(dx, dy);
            if (tool == MeasureTool.Measure)
            {
                DrawAngleOverlay(dx, dy);
            }
            else
            {
                DrawAngleGuide(GuideOffset, dx, dy);
            }
            DrawMarker((float)PointX, (float)PointY, pointOnNode ? MarkerShape.Rectangle2 : MarkerShape.Cross);
            if (cursorNode != -1)
            {
                DrawMarker((float)cursorX, (float)cursorY, MarkerShape.GradientSquare);
            }
        }

        /// <summary>
        /// Without a tool, a double click on a node (selected by the click before) edits its load, one on a
        /// beam opens the beam dialog.
        /// </summary>
        private void Canvas_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (tool != MeasureTool.None || viewMode != ViewMode.Frame || e.Button != MouseButtons.Left)
            {
                return;
            }
            if (selectedNode != -1)
            {
                EditNodeLoad(selectedNode);
            }
            else if (selectedBeam != -1)
            {
                using (BeamEditorForm dialog = new BeamEditorForm(this))
                {
                    dialog.Beam = AnalysisModel.IBeam[selectedBeam];
                    dialog.ShowDialog(this);
                }
            }
        }

        /// <summary>
        /// The node's load in x and z in the chosen load case (none for a combination); OK writes both back,
        /// analyses the model again and repaints.
        /// </summary>
        private void EditNodeLoad(int nodeIndex)
        {
            if (currentCase >= AnalysisModel.ICase.Count)
            {
                return;
            }
            XFrame2d.ICase loadCase = AnalysisModel.ICase[currentCase];
            int nr = AnalysisModel.INodes[nodeIndex].m_nr;
            XFrame2d.INodeLoad load = loadCase.m_nodeloads.Find(l => l.m_node == nr);
            // One dialog for the window's lifetime, so it opens again where it was closed.
            nodeDialog = nodeDialog ?? new NegateValueForm(this);
            nodeDialog.NodeIndex = nodeIndex;
            nodeDialog.FirstValue = load == null ? 0 : load.m_Fx;
            nodeDialog.SecondValue = load == null ? 0 : load.m_Fz;
            if (nodeDialog.ShowDialog(this) != DialogResult.OK)
            {
                return;
            }
            if (load == null)
            {
                load = new XFrame2d.INodeLoad { m_node = nr };
                loadCase.m_nodeloads.Add(load);
            }
            load.m_Fx = nodeDialog.FirstValue;
            load.m_Fz = nodeDialog.SecondValue;
            BeamMath.Analyse(AnalysisModel);
            FillBeamList();
            Canvas.Invalidate();
        }

        /// <summary>A filled arrowhead with its tip at the pixel (x, y), its body lying in the direction angle (degrees, anticlockwise).</summary>
        private void DrawArrowHead(Graphics g, double x, double y, double angle, Brush brush)
        {
            double a = angle * Math.PI / 180, length = 10, half = 3;
            double bx = x + length * Math.Cos(a), by = y - length * Math.Sin(a);
            double nx = half * Math.Sin(a), ny = half * Math.Cos(a);
            g.FillPolygon(brush, new PointF[] { new PointF((float)x, (float)y), new PointF((float)(bx + nx), (float)(by + ny)), new PointF((float)(bx - nx), (float)(by - ny)) });
        }

        /// <summary>The end mark of a line at the pixel (x, y): a half circle of MinArcRadius round it, open against the direction angle.</summary>
        private void DrawEndMark(Graphics g, Pen pen, double x, double y, double angle)
        {
            g.DrawArc(pen, (float)(x - MinArcRadius), (float)(y - MinArcRadius), 2 * MinArcRadius, 2 * MinArcRadius, (float)(-angle - 90), 180f);
        }
    }
}
