/*
 * Builds reports for the example model through the form's ribbon command and reads them back from
 * the pages of the print preview, checking titles, the governing check's style, page breaks, a
 * node's connection check, early exits and the restricted-mode watermark. Preview sets the private
 * selection fields, clicks the command and lets a timer take the pages while the modal preview is
 * open, as the click does not return until it closes. The form is never shown. Expected
 * utilisations are recomputed from the analysis results, and the last test drives ReportGraphics
 * alone to check its PDF, RTF and HTML exports.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using App.Tables;
using DevExpress.XtraBars.Ribbon;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Drawing;
using EN1993Library;
using XFrame2d;
using Xunit;

namespace App.Tests
{
    /// <summary>BuildReport on the example model as Program opens it, read from the pages its preview shows.</summary>
    public class ReportTests : IDisposable
    {
        const BindingFlags Private = BindingFlags.NonPublic | BindingFlags.Instance;
        readonly IStructure model;
        readonly DiagramForm form;
        /// <summary>
        /// The ReportGraphics of the last preview, kept so tests can read its printing system after
        /// the preview closes.
        /// </summary>
        ReportGraphics shown;

        public ReportTests()
        {
            model = Program.OpenModel(FrameModelTests.ExampleFile());
            form = new DiagramForm(model);
        }

        public void Dispose()
        {
            form.Dispose();
        }

        object Get(string field)
        {
            return typeof(DiagramForm).GetField(field, Private).GetValue(form);
        }

        List<BeamEntry> BeamList
        {
            get { return (List<BeamEntry>)Get("BeamList"); }
        }

        /// <summary>
        /// The pages of the print preview the ribbon's first report command shows for the selected beam or
        /// node (a selected node goes first), taken while the preview is open.
        /// </summary>
        List<Page> Preview(int beamIndex, int nodeIndex)
        {
            typeof(DiagramForm).GetField("selectedBeam", Private).SetValue(form, beamIndex);
            typeof(DiagramForm).GetField("selectedNode", Private).SetValue(form, nodeIndex);
            List<Page> pages = null;
            using (Timer timer = new Timer { Interval = 50 })
            {
                timer.Tick += (s, e) =>
                {
                    // Any modal form other than the diagram form is taken as the preview.
                    Form preview = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form && f.Modal);
                    if (preview == null)
                        return;
                    timer.Stop();
                    // Report and pages are taken before Close, while the preview still holds them.
                    shown = (ReportGraphics)Get("report");
                    pages = shown.PrintingSystem.Pages.ToList();
                    preview.Close();
                };
                timer.Start();
                ((RibbonPageGroup)Get("reportGroup")).ItemLinks[0].PerformClick();
            }
            // pages stays null when no modal form opened before the click returned, as when the
            // report ends early; the using disposes the timer either way.
            return pages;
        }

        static List<TextBrick> Texts(List<Page> pages)
        {
            // All text bricks in page order, so indexes and Last follow the layout.
            return pages.SelectMany(p => p.Bricks.OfType<TextBrick>()).ToList();
        }

        /// <summary>The largest utilisation over the C_STR combinations at 401 sections of each sub-beam of the beam.</summary>
        double LargestUtilisation(int beamIndex, Func<int, double, double, double> utilisation)
        {
            double largest = 0;
            for (int c = 0; c < model.ICombination.Count; c++)
            {
                // Only C_STR combinations count.
                if (model.ICombination[c].m_comtype != CombinationType.C_STR)
                    continue;
                foreach (ISubBeam sub in model.IBeam[beamIndex].m_subbeam)
                    for (int i = 0; i <= 400; i++)
                    {
                        // Section i lies at i/400 of the sub-beam's length, so i = 200 is its
                        // middle; x goes by ref.
                        double x = (sub.m_sectionE - sub.m_sectionA) * i / 400, m = 0, n = 0, v = 0, r = 0, w = 0;
                        // Combination results are numbered after the load cases, from 1: with 2
                        // cases, combination 0 is result set 3.
                        BeamMath.GetBeamResults(sub.ntrigA, model.ICase.Count + c + 1, 1, ValueKind.Position, ref x, ref m, ref n, ref v, ref r, ref w);
                        largest = Math.Max(largest, utilisation(c, m, n));
                    }
            }
            return largest;
        }

        [Theory]
        [InlineData(0, "124814")]
        [InlineData(1, "124457")]
        public void PreviewOfABeamShowsItsTitleAndItsGoverningBendingCheck(int beamIndex, string title)
        {
            List<TextBrick> texts = Texts(Preview(beamIndex, -1));

            Assert.Contains(texts, t => t.Text == title);
            // Each beam holds exactly one check here.
            BeamEntry.CheckEntry check = Assert.Single(BeamList[beamIndex].Checks);
            double uc;
            if (beamIndex == 0)
            {
                uc = check.SteelCheck.m_uc;
                // Sums the two force ratios and divides by 235, the strength the next test ties to
                // the grade number.
                Assert.Equal(LargestUtilisation(0, (c, m, n) => (Math.Abs(m) / 388600 + Math.Abs(n) / 5380) / 235), uc, 3);
            }
            else
            {
                // Both C_STR combinations hold the wind case: short-term, kmod 0.9 for glulam in service class 1.
                uc = check.TimberCheck.m_uc;
                // 0.9 × 24 / 1.25 = 17.28 divides the moment ratio.
                Assert.Equal(LargestUtilisation(1, (c, m, n) => Math.Abs(m) / 3733000 / (0.9 * 24 / 1.25)), uc, 3);
            }
            // The range keeps the check from passing on zero or on an overload.
            Assert.InRange(uc, 0.05, 1);
            // Below 1 the governing check's name is bold and RoyalBlue.
            TextBrick name = Assert.Single(texts, t => t.Text == "Bending");
            Assert.Equal(Color.RoyalBlue, name.ForeColor);
            Assert.True(name.Font.Bold);
            // The last such text is expected in dark green.
            TextBrick verdict = texts.Last(t => t.Text == "8382");
            Assert.Equal(Color.DarkGreen, verdict.ForeColor);
        }

        [Fact]
        public void SteelCheckTakesFyFromTheGradesNumberBeforeItsQuality()
        {
            double s235 = BeamList[0].Checks[0].SteelCheck.m_uc;
            // The grade now starts with 355 before its quality letters.
            model.IProfile[0].m_steel = "S355J2";

            // FillBeamList recomputes the checks from the changed profile.
            typeof(DiagramForm).GetMethod("FillBeamList", Private).Invoke(form, null);

            // uc scales with 1/fy: e.g. 0.5 at 235 becomes 0.5 × 235 / 355 ≈ 0.331.
            Assert.Equal(s235 * 235 / 355, BeamList[0].Checks[0].SteelCheck.m_uc, 9);
        }

        [Theory]
        [InlineData(0.95, 0, 1, KnownColor.RoyalBlue)]
        [InlineData(1.0, 0.2, 1, KnownColor.Red)]
        public void GoverningCheckIsTheFirstStrictlyLargestUtilisation(double largest, double first, int governing, KnownColor colour)
        {
            ResultRow row = BeamList[0].Checks[0].Result;
            BeamList[0].Checks.Clear();
            // Checks hold first, largest, largest; index 1 must govern, so the tie at index 2 does
            // not replace it.
            foreach (double uc in new[] { first, largest, largest })
                BeamList[0].Checks.Add(new BeamEntry.CheckEntry { SteelCheck = new EN1993_CalcCheck { m_uc = uc }, Result = row });

            List<TextBrick> names = Texts(Preview(0, -1)).Where(t => t.Text == "Bending").ToList();

            Assert.Equal(3, names.Count);
            for (int i = 0; i < 3; i++)
                Assert.Equal(i == governing, names[i].Font.Bold && names[i].ForeColor == Color.FromKnownColor(colour));
        }

        [Fact]
        public void LongCheckBreaksThePageWhereTheCodeAsks()
        {
            List<CalcResult> lines = BeamList[0].Checks[0].SteelCheck.m_stresult;
            lines.Clear();
            // 120 result lines are more than one page holds, so a break is needed.
            for (int i = 0; i < 120; i++)
                lines.Add(new CalcResult("line" + i, CheckInfoKind.Info));

            List<Page> pages = Preview(0, -1);

            Assert.Equal(2, pages.Count);
            // Text must stop two font lines above the page's usable bottom.
            float bottom = shown.Graph.ClientPageSize.Height - 2 * shown.Graph.Font.GetHeight();
            List<TextBrick> first = pages[0].Bricks.OfType<TextBrick>().ToList(), second = pages[1].Bricks.OfType<TextBrick>().ToList();
            Assert.All(first, t => Assert.True(t.Rect.Top <= bottom));
            Assert.Equal(0, second[0].Rect.Top);
            // Lines continue across the break with none lost or repeated: if the second page holds
            // 40 bricks, it starts at line80 and the first page ends at line79.
            Assert.Equal("line" + (lines.Count - second.Count), second[0].Text);
            Assert.Equal(first.Last().Text, "line" + (lines.Count - second.Count - 1));
        }

        [Fact]
        public void NodeReportRunsTheMomentCheckOfItsConnection()
        {
            Module203 module = model.IMoment[model.INodes[1].m_connection_nr].m_module;
            // 7 lies outside the expected range, so a match proves the report recomputed m_uc.
            module.m_uc = 7;

            Preview(2, 1);

            double expected = 0;
            // The largest moment or shear ratio over both sides and both entries.
            for (int i = 0; i < 2; i++)
                expected = Math.Max(expected, Math.Max(Math.Max(Math.Abs(module.MEdr[i]), Math.Abs(module.MEdl[i])) / module.m_MRd,
                    Math.Max(Math.Abs(module.VEdr[i]), Math.Abs(module.VEdl[i])) / module.m_VRd));
            Assert.InRange(expected, 0.01, 5);
            Assert.Equal(expected, module.m_uc, 9);
        }

        [Theory]
        [InlineData(1, -1)]
        [InlineData(-1, 0)]
        public void AReportThatEndsEarlyPutsTheCursorBack(int beamIndex, int nodeIndex)
        {
            // A timber beam whose profile number is not in the model, or a node without a connection.
            model.IBeam[1].m_prof = 99;

            // null shows no preview opened.
            Assert.Null(Preview(beamIndex, nodeIndex));

            // The cursor must be reset even when the report stops early.
            Assert.Equal(Cursors.Default, form.Cursor);
        }

        [Fact]
        public void RestrictedModeDrawsTheWatermarkInFrontAndHidesTwoCommands()
        {
            typeof(DiagramForm).GetField("reportMode", Private).SetValue(form, ReportMode.Diagramm_Ex_position);

            Preview(0, -1);

            Watermark watermark = shown.PrintingSystem.Watermark;
            Assert.Equal(form.Language.GetText(317), watermark.Text);
            // ShowBehind false draws the watermark in front of the content.
            Assert.False(watermark.ShowBehind);
            Assert.Equal(200, watermark.TextTransparency);
            Assert.Equal(Color.Gray, watermark.ForeColor);
            // Two preview commands, chosen by number, must be hidden.
            Assert.Equal(CommandVisibility.None, shown.PrintingSystem.GetCommandVisibility((PrintingSystemCommand)26));
            Assert.Equal(CommandVisibility.None, shown.PrintingSystem.GetCommandVisibility((PrintingSystemCommand)68));
        }

        [Fact]
        public void ExportsWriteTheLaidOutText()
        {
            // A standalone report outside the diagram form; one tab stop makes the tab in
            // WriteText split the line into two columns.
            ReportGraphics report = new ReportGraphics(new Form { Text = "Portal" }, false);
            report.ClearTabs();
            report.AddTab(157.48032f);
            report.UseTabs(true);
            report.WriteText("Beam 2\tGL24h", false, "");
            report.AddPageNumbers();
            report.Finish();
            report.CreateDocument();
            // A GUID in the name keeps parallel runs from sharing files.
            string path = Path.Combine(Path.GetTempPath(), "report-" + Guid.NewGuid().ToString("N"));

            Assert.True(report.Export_PDF(path + ".pdf") && report.Export_RTF(path + ".rtf") && report.Export_HTML(path + ".html"));
            // An empty path must give false rather than throw.
            Assert.False(report.Export_HTML(""));
            report.Release();

            string pdf = File.ReadAllText(path + ".pdf"), rtf = File.ReadAllText(path + ".rtf"), html = File.ReadAllText(path + ".html");
            // Each column is its own PDF text run, and AddPageNumbers writes 1 / 1 on the single
            // page.
            Assert.Contains("(Beam 2) Tj", pdf);
            Assert.Contains("(GL24h) Tj", pdf);
            Assert.Contains("(1 / 1) Tj", pdf);
            // In RTF the first column ends before a tab that leads to the second.
            Assert.Contains("Beam 2}\\tab", rtf);
            Assert.Contains("GL24h", rtf);
            Assert.Contains("Beam 2", html);
            Assert.Contains("GL24h", html);
            foreach (string ext in new[] { ".pdf", ".rtf", ".html" })
                File.Delete(path + ext);
        }
    }
}
