/*
 * Tests BeamMath on beams built in code, whose results are compared with closed-form formulas for
 * a simply supported beam and a cantilever. It also checks the example portal frame opened through
 * Program for equilibrium, combinations, envelopes and file errors. Results are read through
 * BeamMath's static tables and lookups, so each test reads them right after its own Analyse or
 * OpenModel call.
 */
using System;
using System.IO;
using App.Tables;
using Newtonsoft.Json;
using XFrame2d;
using Xunit;

namespace App.Tests
{
    public class FrameModelTests
    {
        const double E = 210000, I = 1e8;

        internal static string ExampleFile()
        {
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            // Walks up from the test binary's folder until it finds a folder that holds
            // examples/portal-frame.json.
            while (!File.Exists(Path.Combine(dir.FullName, "examples", "portal-frame.json")))
                dir = dir.Parent;
            return Path.Combine(dir.FullName, "examples", "portal-frame.json");
        }

        /// <summary>A straight beam along x of length L in one element, with the given supports at its two nodes.</summary>
        static IStructure Beam(double L, bool clampA, bool holdE, params IBeamLoad[] loads)
        {
            // Node 1 is held in x and z and is clamped against rotation only when clampA is set.
            // Node 2 sits at x = L and is held in z only when holdE is set. The model is analysed
            // before it is returned.
            IStructure m = new IStructure();
            m.IProfile.Add(new IProfile { m_nr = 1, m_steel = "S235", m_E = E, m_A = 1e4, m_I = I });
            m.INodes.Add(new INode { m_nr = 1, m_bFixX = true, m_bFixZ = true, m_bFixPhi = clampA });
            m.INodes.Add(new INode { m_nr = 2, m_x = L, m_bFixZ = holdE });
            m.IBeam.Add(new IBeam { m_nr = 1, m_prof = 1, m_subbeam = { new ISubBeam { m_nrA = 1, m_nrE = 2 } } });
            m.ICase.Add(new ICase { m_nr = 1 });
            m.ICase[0].m_beamloads.AddRange(loads);
            BeamMath.Analyse(m);
            return m;
        }

        static double[] At(int sub, int lc, double x)
        {
            double m = 0, n = 0, v = 0, r = 0, w = 0;
            BeamMath.GetBeamResults(sub, lc, 1, ValueKind.Position, ref x, ref m, ref n, ref v, ref r, ref w);
            // Unlike the window tests, this keeps rotation r, so the order is moment, normal,
            // shear, rotation, deflection.
            return new[] { m, n, v, r, w };
        }

        [Fact]
        public void ProgramOpensTheExampleModelAnalysedAsTheProgramModel()
        {
            IStructure model = Program.OpenModel(ExampleFile());
            Assert.Same(model, NumericHelpers.Context.AnalysisModel);
            Assert.Equal(5, model.INodes.Count);
            Assert.True(model.IBeam[0].IsSteel && model.IBeam[1].IsTimber);
            Assert.Equal(Options.BorderStyle.Mid, model.IProfile[1].m_timber.m_klimaatklasse);
            // OpenModel also analyses the model and registers it as the analysis model, and the
            // number of result sets equals the cases plus the combinations.
            Assert.Equal(model.ICase.Count + model.ICombination.Count, BeamMath.ILastCase);
            Assert.Equal(3000, model.IBeam[1].m_subbeam[1].m_sectionA);
            Module203 connection = model.IMoment[model.INodes[1].m_connection_nr].m_module;
            Assert.True(connection.MEdr[0] >= connection.MEdr[1] && connection.MEdr[1] < 0);
        }

        [Fact]
        public void MissingOrBrokenModelFileIsRefused()
        {
            Assert.Throws<FileNotFoundException>(() => Program.OpenModel(Path.Combine(Path.GetTempPath(), "no-such-model.json")));
            string broken = Path.GetTempFileName();
            // A truncated JSON object must raise a JsonException subtype; an empty file raises
            // InvalidDataException instead.
            File.WriteAllText(broken, "{ \"INodes\": [ { \"m_nr\": ");
            Assert.ThrowsAny<JsonException>(() => Program.OpenModel(broken));
            File.WriteAllText(broken, "");
            Assert.Throws<InvalidDataException>(() => Program.OpenModel(broken));
            File.Delete(broken);
        }

        [Fact]
        public void SimplySupportedBeamUnderUniformLoad()
        {
            // Worked values: M = 10 · 6000² / 8 = 45,000,000, w = 5 · 10 · 6000⁴ / (384 · 210000 ·
            // 1e8) ≈ 8.036, and the end shear is 10 · 6000 / 2 = 30,000.
            double L = 6000, q = 10;
            Beam(L, false, true, new IBeamLoad { m_beam = 1, m_x1 = L, m_q0 = q, m_q1 = q });
            double[] mid = At(0, 1, L / 2);
            Assert.Equal(q * L * L / 8, mid[0], 3);
            Assert.Equal(5 * q * Math.Pow(L, 4) / (384 * E * I), mid[4], 9);
            Assert.Equal(q * L / 2, At(0, 1, 0)[2], 6);
        }

        [Fact]
        public void CantileverWithEndLoad()
        {
            double L = 3000, P = 1000;
            IStructure m = Beam(L, true, false);
            m.ICase[0].m_nodeloads.Add(new INodeLoad { m_node = 2, m_Fz = -P });
            // The node load is added after Beam has already analysed, so the model is analysed
            // again.
            BeamMath.Analyse(m);
            double normalA = 0, shearA = 0, momentA = 0, normalE = 0, shearE = 0, momentE = 0, ux = 0, uz = 0, phi = 0;
            // This overload returns the forces at both ends of the sub-beam.
            BeamMath.GetBeamResults(0, 1, 1, ref normalA, ref shearA, ref momentA, ref normalE, ref shearE, ref momentE);
            BeamMath.GetNodeDisplacement(2, 1, 1, ref ux, ref uz, ref phi);
            // Worked values: momentA = -1000 · 3000 = -3,000,000, uz = -1000 · 3000³ / (3 ·
            // 2.1e13) ≈ -0.4286, and phi = -1000 · 3000² / (2 · 2.1e13) ≈ -2.143e-4.
            Assert.Equal(-P * L, momentA, 3);
            Assert.Equal(0, momentE, 3);
            Assert.Equal(-P * L * L * L / (3 * E * I), uz, 9);
            Assert.Equal(-P * L * L / (2 * E * I), phi, 12);
        }

        [Fact]
        public void PortalFrameReactionsBalanceTheLoads()
        {
            IStructure model = Program.OpenModel(ExampleFile());
            double rx = 0, rz = 0;
            // Both columns start at their support and point upwards: N acts along z, V against x.
            foreach (int beam in new[] { 0, 2 })
            {
                double[] a = At(model.IBeam[beam].m_subbeam[0].ntrigA, 3, 0);
                rx -= a[2];
                rz -= a[1];
            }
            // Load case 3: a line load averaging (0.5 + 1) / 2 over 4000 gives 3000, plus 1500, so
            // the bases must carry -4500.
            Assert.Equal(-(0.5 + 1) / 2 * 4000 - 1500, rx, 6);
            double[] bases = new double[2];
            foreach (int beam in new[] { 0, 2 })
                bases[beam / 2] = -At(model.IBeam[beam].m_subbeam[0].ntrigA, 1, 0)[1];
            Assert.Equal(2 * 6000, bases[0] + bases[1], 6);
        }

        [Fact]
        public void CombinationIsTheFactoredSumOfItsCases()
        {
            IStructure model = Program.OpenModel(ExampleFile());
            ICombination comb = model.ICombination[0];
            // Combination results are numbered after all cases, so the first combination is load
            // case count + 1.
            int lc = model.ICase.Count + 1;
            double[] sum = new double[5];
            for (int c = 0; c < model.ICase.Count; c++)
            {
                double[] one = At(1, c + 1, 1200);
                for (int i = 0; i < 5; i++)
                    sum[i] += comb.m_factors[c] * one[i];
            }
            double[] result = At(1, lc, 1200);
            for (int i = 0; i < 5; i++)
                Assert.Equal(sum[i], result[i], 6);
            Assert.Equal(3, BeamMath.LoadList.Count);
        }

        [Fact]
        public void EnvelopeMaximumIsNeverBelowItsMinimum()
        {
            Program.OpenModel(ExampleFile());
            foreach (var table in new[] { BeamMath.shearStr, BeamMath.shearSgn, BeamMath.normalStr, BeamMath.normalSgn, BeamMath.momentStr, BeamMath.momentSgn })
                foreach (EnvelopeRow row in table)
                {
                    Assert.NotEmpty(row.points[0]);
                    // points[0] holds the maximum branch and points[1] the minimum branch; they
                    // are compared point by point.
                    for (int j = 0; j < row.points[0].Count; j++)
                        Assert.True(row.points[0][j].y >= row.points[1][j].y);
                    Assert.True(row.extreme[(int)SegmentEnd.Max] >= row.extreme[(int)SegmentEnd.Min]);
                }
            // The EnvelopeValue overload without a table argument reads envelopeTable, so it is
            // set first.
            BeamMath.envelopeTable = BeamMath.momentStr;
            Assert.True(BeamMath.EnvelopeValue(1, SegmentEnd.Max, DiagramKind.Moment, 0, 3000) >= BeamMath.EnvelopeValue(1, SegmentEnd.Min, DiagramKind.Moment, 0, 3000));
        }

        [Fact]
        public void EnvelopePeakLiesUnderAPointLoadOfAnyCombination()
        {
            double L = 6000, P = 1000;
            IStructure m = Beam(L, false, true);
            m.ICase.Add(new ICase { m_nr = 2, m_beamloads = { new IBeamLoad { m_beam = 1, m_x0 = 1000, m_P = P } } });
            m.ICombination.Add(new ICombination { m_nr = 1, m_comtype = CombinationType.C_STR, m_factors = { 1, 0 } });
            m.ICombination.Add(new ICombination { m_nr = 2, m_comtype = CombinationType.C_STR, m_factors = { 1, 1 } });
            BeamMath.Analyse(m);
            // Only combination 2 includes the point load, and the peak still appears: P · a · b /
            // L = 1000 · 1000 · 5000 / 6000 ≈ 833,333.3 at x = 1000.
            Assert.Equal(P * 1000 * 5000 / L, BeamMath.momentStr[0].extreme[(int)SegmentEnd.Max], 6);
            Assert.Equal(1000, BeamMath.momentStr[0].x_extreme[(int)SegmentEnd.Max], 6);
        }

        [Fact]
        public void Start2FindsAnInteriorExtremumOnlyWhereThereIsOne()
        {
            double L = 6000, x = 0, m = 0, n = 0, v = 0, r = 0, w = 0;
            Beam(L, false, true, new IBeamLoad { m_beam = 1, m_x1 = L, m_q0 = 10, m_q1 = 10 });
            // With the uniform load alone, Start2 reports no result and returns false.
            Assert.False(BeamMath.GetBeamResults(0, 1, 1, ValueKind.Start2, ref x, ref m, ref n, ref v, ref r, ref w));
            // An upward point load larger than the whole distributed load turns the shear round at midspan.
            Beam(L, false, true, new IBeamLoad { m_beam = 1, m_x1 = L, m_q0 = 10, m_q1 = 10 }, new IBeamLoad { m_beam = 1, m_x0 = L / 2, m_P = -100000 });
            // The upward point load of 100,000 exceeds the total of 10 · 6000 = 60,000. Start2 now
            // returns true at x = 3000, with |v| = 50,000, half the point load.
            Assert.True(BeamMath.GetBeamResults(0, 1, 1, ValueKind.Start2, ref x, ref m, ref n, ref v, ref r, ref w));
            Assert.Equal(L / 2, x, 3);
            Assert.Equal(50000, Math.Abs(v), 3);
        }

        [Fact]
        public void UnsupportedFrameIsRefused()
        {
            // With no rotational clamp at node 1 and no support at node 2, the beam is a
            // mechanism, and the analysis refuses it with InvalidOperationException.
            Assert.Throws<InvalidOperationException>(() => Beam(1000, false, false));
        }
    }
}
