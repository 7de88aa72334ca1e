using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using EN1993Library;
using EN1995Library;

namespace App.Tables
{
    /// <summary>The solver of the connection checks the node report runs.</summary>
    public class MomentCalculator
    {
        public MomentSolver Solver = new MomentSolver();

        public class MomentSolver
        {
            /// <summary>The connection the next checks are for.</summary>
            public XFrame2d.IMoment Moment;

            /// <summary>Takes the connection whose module the following RunCheck calls check.</summary>
            public void Prepare(XFrame2d.IMoment moment)
            {
                Moment = moment;
            }
        }
    }

    public partial class DiagramForm
    {
        private RibbonPage reportRibbonPage;
        private RibbonPageGroup reportGroup;
        /// <summary>Index in INodes of the node clicked on, -1 for none; a selected node is reported instead of the selected beam.</summary>
        private int selectedNode = -1;

        /// <summary>The report commands on the ribbon, node selection and the beam checks.</summary>
        private void InitializeReport()
        {
            reportRibbonPage = new RibbonPage(Language.GetText(7150));
            reportGroup = new RibbonPageGroup();
            ReportAction[] actions = { ReportAction.PrintPreview, ReportAction.PrintPreviewAll, ReportAction.Print, ReportAction.Export_RTF, ReportAction.Export_HTML, ReportAction.Export_PDF };
            int[] captions = { 7151, 7152, 7153, 9, 7154, 6 };
            for (int i = 0; i < actions.Length; i++)
            {
                BarButtonItem item = new BarButtonItem();
                item.Caption = Language.GetText(captions[i]);
                item.Tag = actions[i];
                item.ItemClick += new ItemClickEventHandler(this.ReportItem_ItemClick);
                reportGroup.ItemLinks.Add(item);
            }
            reportRibbonPage.Groups.Add(reportGroup);
            this.Ribbon.Pages.Add(reportRibbonPage);
            this.Canvas.MouseDown += new MouseEventHandler(this.ReportCanvas_MouseDown);
            FillBeamList();
        }

        private void ReportItem_ItemClick(object sender, ItemClickEventArgs e)
        {
            BuildReport((ReportAction)e.Item.Tag, selectedNode == -1 ? selectedBeam : -1, selectedNode);
        }

        /// <summary>After the beam selection: a click within 8 pixels of a node selects it.</summary>
        private void ReportCanvas_MouseDown(object sender, MouseEventArgs e)
        {
            if (viewMode != ViewMode.Frame || e.Button != MouseButtons.Left)
            {
                return;
            }
            double x, y;
            selectedNode = ModelPoint(e.X, e.Y, out x, out y);
        }

        /// <summary>
        /// BeamList for the analysed model: per beam (by index) the bending check of its material, EN 1993
        /// for steel and EN 1995 for timber, at the governing C_STR result: the section and combination of
        /// the largest utilisation (sections: 40 steps along each sub-beam and the ends of its loads).
        /// </summary>
        private void FillBeamList()
        {
            BeamList.Clear();
            for (int b = 0; b < AnalysisModel.IBeam.Count; b++)
            {
                BeamEntry entry = new BeamEntry();
                BeamList.Add(entry);
                XFrame2d.IBeam beam = AnalysisModel.IBeam[b];
                int iprof = FindProfileIndex(beam.m_prof);
                if (iprof == -1 || BeamMath.Model != AnalysisModel)
                {
                    continue;
                }
                XFrame2d.IProfile prof = AnalysisModel.IProfile[iprof];
                UtlLibrary.Material_Timber timber = beam.IsTimber ? TimberLibrary.FindByGrade(prof.m_timber.m_grade) : null;
                if (!beam.IsSteel && timber == null)
                {
                    continue;
                }
                double best = -1;
                for (int c = 0; c < AnalysisModel.ICombination.Count; c++)
                {
                    if (AnalysisModel.ICombination[c].m_comtype != CombinationType.C_STR)
                    {
                        continue;
                    }
                    int lc = AnalysisModel.ICase.Count + c + 1;
                    double fd, kmod = 0, gammaM = 0, fy = 0;
                    if (beam.IsSteel)
                    {
                        fy = double.Parse(new string(prof.m_steel.SkipWhile(ch => !char.IsDigit(ch)).TakeWhile(char.IsDigit).ToArray()));
                        fd = fy / EN1993_CalcCheck.GammaM0;
                    }
                    else
                    {
                        kmod = TimberLibrary.GetKmod(EN1995_CalcChecks.Product(timber.m_grade), prof.m_timber.m_klimaatklasse, GetLoadDuration(c));
                        gammaM = EN1995_CalcChecks.GammaM(timber.m_grade);
                        fd = kmod * timber.m_fmk / gammaM;
                    }
                    foreach (XFrame2d.ISubBeam sub in beam.m_subbeam)
                    {
                        XFrame2d.INode a = AnalysisModel.INodes[BeamMath.Find_Node(sub.m_nrA)], e = AnalysisModel.INodes[BeamMath.Find_Node(sub.m_nrE)];
                        double length = sub.m_sectionE - sub.m_sectionA, x = 0, moment = 0, normal = 0, shear = 0, rotation = 0, deflection = 0;
                        BeamMath.GetBeamResults(sub.ntrigA, lc, AnalysisModel.result_combination_run, ValueKind.Position, ref x, ref moment, ref normal, ref shear, ref rotation, ref deflection);
                        List<double> sections = Enumerable.Range(0, 41).Select(i => length * i / 40).ToList();
                        foreach (LoadEntry load in BeamMath.LoadList)
                        {
                            sections.Add(load.x0);
                            sections.Add(load.x1);
                        }
                        foreach (double section in sections)
                        {
                            x = section;
                            BeamMath.GetBeamResults(sub.ntrigA, lc, AnalysisModel.result_combination_run, ValueKind.Position, ref x, ref moment, ref normal, ref shear, ref rotation, ref deflection);
                            BeamEntry.CheckEntry check = new BeamEntry.CheckEntry();
                            if (beam.IsSteel)
                            {
                                check.SteelCheck = EN1993_CalcCheck.Bending(moment, normal, prof.m_W, prof.m_A, fy, Language);
                            }
                            else
                            {
                                check.TimberCheck = EN1995_CalcChecks.Bending(moment, prof.m_W, timber.m_fmk, kmod, gammaM, Language);
                            }
                            double uc = beam.IsSteel ? check.SteelCheck.m_uc : check.TimberCheck.m_uc;
                            if (uc > best)
                            {
                                best = uc;
                                check.Result = new ResultRow
                                {
                                    RegionNr = c,
                                    Characteristic = beam.IsSteel ? prof.m_steel : timber.m_grade,
                                    Bx = a.m_x + (e.m_x - a.m_x) * x / length,
                                    By = a.m_z + (e.m_z - a.m_z) * x / length,
                                    SigmaXEd = (moment < 0 ? -1 : 1) * uc * fd * 1e6
                                };
                                entry.Checks.Clear();
                                entry.Checks.Add(check);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>Ends the edit in progress, so that the report reads the value typed.</summary>
        private void CommitEdits()
        {
            ValidateChildren();
        }

        /// <summary>The page headers repeat the report's title line.</summary>
        private void PrepareReport()
        {
            report.HeaderText = appTitle + ResourceStrings.ReadString(120482) + versionText + ResourceStrings.ReadString(64329) + StringTable.GetText(316) + ResourceStrings.ReadString(120489);
        }

        private string GetCheckName(SteelCheckKind kind)
        {
            return StringTable.GetText(1031010 + (int)kind);
        }

        /// <summary>A region of the checks is the C_STR combination (index in ICombination) they were found in.</summary>
        private string RegionName(int regionNr)
        {
            XFrame2d.ICombination combination = AnalysisModel.ICombination[regionNr];
            return string.IsNullOrEmpty(combination.m_name) ? string.Format(Language.GetText(7117), combination.m_nr) : combination.m_name;
        }

        /// <summary>
        /// The beam's start, the points where the C_STR moment envelope (its largest values for Positive,
        /// its smallest for Negative) changes sign, and the beam's end: between them the edge is alternately
        /// in tension and not.
        /// </summary>
        private List<double> MaxEdgeTensionStressInterval(int beamIndex, LoadDirection direction)
        {
            List<double> bounds = new List<double>();
            List<EnvelopePoint> points = BeamMath.momentStr[beamIndex].points[(int)(direction == LoadDirection.Positive ? SegmentEnd.Max : SegmentEnd.Min)];
            for (int i = 0; i < points.Count; i++)
            {
                if (i > 0 && points[i - 1].y * points[i].y < 0)
                {
                    bounds.Add(points[i - 1].x + (points[i].x - points[i - 1].x) * points[i - 1].y / (points[i - 1].y - points[i].y));
                }
                if (i == 0 || i == points.Count - 1)
                {
                    bounds.Add(points[i].x);
                }
            }
            return bounds;
        }

        /// <summary>Index in IProfile of the profile numbered profile, -1 if none.</summary>
        private int FindProfileIndex(int profile)
        {
            return AnalysisModel.IProfile.FindIndex(p => p.m_nr == profile);
        }

        /// <summary>
        /// The load duration of a region (C_STR combination): that of its shortest-lasting case with a
        /// factor (EN 1995-1-1 3.1.3 (2)).
        /// </summary>
        private Options.MarginSettings GetLoadDuration(int regionNr)
        {
            Options.MarginSettings duration = Options.MarginSettings.Permanent;
            List<double> factors = AnalysisModel.ICombination[regionNr].m_factors;
            for (int i = 0; i < factors.Count && i < AnalysisModel.ICase.Count; i++)
            {
                if (factors[i] != 0 && AnalysisModel.ICase[i].m_duration > duration)
                {
                    duration = AnalysisModel.ICase[i].m_duration;
                }
            }
            return duration;
        }

        /// <summary>Clears the check result of the node's connection.</summary>
        private void ResetNodeResults(int nodeIndex)
        {
            int connection = AnalysisModel.INodes[nodeIndex].m_connection_nr;
            if (connection != -1)
            {
                AnalysisModel.IMoment[connection].m_module.m_uc = 0;
            }
        }

        private void CopyHtmlReport(string source, string destination)
        {
            if (File.Exists(source))
            {
                File.Copy(source, destination, true);
            }
        }
    }
}
