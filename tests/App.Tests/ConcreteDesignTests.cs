/*
 * Checks ConcreteDesign's material, crack-control, bond and minimum-reinforcement calculations
 * against values worked out from the EN 1992 tables and formulas that the test names cite. Each
 * test builds its own ConcreteDesign, so the Checks a test inspects hold only what that test
 * produced. Concrete (BondInfo) and steel (CrackLimitInfo) objects take the design as an argument:
 * they pick up any stored material with the same name from it and record their checks in it.
 */
using System.Linq;
using App.Tables;
using EN1992Library;
using UtlLibrary;
using Xunit;

namespace App.Tests
{
    public class ConcreteDesignTests
    {
        /// <summary>
        /// The grade string of resource 148144; its row in DuctilityClassesSetEukAndK has εuk 0.05
        /// and k 1.08.
        /// </summary>
        static readonly string Bar500B = ResourceStrings.ReadString(148144);

        static ConcreteDesign NewDesign(CalcOptions annex = CalcOptions.Default)
        {
            // Only the annex varies between tests; the first argument is null and the last is 0.
            return new ConcreteDesign(null, annex, 0);
        }

        // 1. Concrete material from its grade

        [Fact]
        public void C30GivesTheTable31Values()
        {
            ConcreteDesign design = NewDesign();
            // fck 30 gives fcm = 30 + 8 = 38, fctm = 0.3 · 30^(2/3) ≈ 2.90, Ecm = 22000 · (38 /
            // 10)^0.3 ≈ 32837 and fcd = 30 / 1.5 = 20; the 3.0 in the last modulus equals 1 + 2.0,
            // the second constructor argument.
            var concrete = new ConcreteDesign.BondInfo("C30/37", 2.0, design);
            Assert.Equal(30, concrete.m_fck);
            Assert.Equal(38, concrete.m_fcm);
            Assert.Equal(2.90, concrete.MeanTensileStrength, 2);
            Assert.Equal(32837, concrete.m_Ecm, 0);
            Assert.Equal(0.00216, concrete.m_eps_c1, 5);
            Assert.Equal(0.0035, concrete.m_eps_cu1, 6);
            Assert.Equal(20, concrete.m_fcd, 6);
            Assert.Equal(0.7 * 0.3 * System.Math.Pow(30, 2.0 / 3) / 1.5, concrete.DesignTensileStrength, 6);
            Assert.Equal(32837 / 1.2 / 3.0, concrete.m_moduli[5], 0);
            // Building one material records exactly one check in the design.
            Assert.Single(design.Checks);
        }

        [Fact]
        public void GradesAbove50TakeTheHighStrengthFormulas()
        {
            // Above C50/60 the high-strength formulas apply: fctm = 2.12 · ln(1 + 68 / 10) ≈ 4.35,
            // εc2 = 2.0 + 0.085 · 10^0.53 ≈ 2.29 ‰, εcu2 = 2.6 + 35 · 0.3^4 ≈ 2.88 ‰ (reused as
            // εcu3), n = 1.4 + 23.4 · 0.3^4 ≈ 1.59 and εc3 = 1.75 + 0.55 · 10 / 40 ≈ 1.89 ‰.
            var concrete = new ConcreteDesign.BondInfo("C60/75", 2.0, NewDesign());
            Assert.Equal(4.35, concrete.MeanTensileStrength, 2);
            Assert.Equal(0.00229, concrete.m_eps_c2, 5);
            Assert.Equal(0.00288, concrete.m_eps_cu2, 5);
            Assert.Equal(concrete.m_eps_cu2, concrete.m_eps_cu3, 9);
            Assert.Equal(1.59, concrete.m_n, 2);
            Assert.Equal(0.00189, concrete.m_eps_c3, 5);
        }

        [Fact]
        public void AnUnparsableGradeLeavesClearedResultsAndNoCheck()
        {
            ConcreteDesign design = NewDesign();
            // The grade has no /cube part and cannot be parsed, so every field stays 0 and no
            // check is recorded.
            var concrete = new ConcreteDesign.BondInfo("C30", 2.0, design);
            Assert.Equal(0, concrete.m_fck);
            Assert.Equal(0, concrete.MeanTensileStrength);
            Assert.Empty(design.Checks);
        }

        [Fact]
        public void AStoredNonStandardConcreteIsCopied()
        {
            ConcreteDesign design = NewDesign();
            // A stored record with a matching grade replaces the table values: fck 32 and fctm 3.0
            // come through as stored, 1.4 = 2.1 / 1.5, and modulus 0 is fcd / εc3 = 32 / 1.5 /
            // 0.002.
            design.ConcreteMaterials.Add(new Material_Concrete
            {
                m_grade = "C30/37", m_fck = 32, m_fcm = 40, m_fctm = 3.0, m_fctk_0_05 = 2.1,
                m_Ecm = 33000, m_eps_c3 = 0.002, m_eps_cu3 = 0.0035, m_n = 1.75
            });
            var concrete = new ConcreteDesign.BondInfo("C30/37", 2.0, design);
            Assert.Equal(32, concrete.m_fck);
            Assert.Equal(3.0, concrete.MeanTensileStrength);
            Assert.Equal(1.4, concrete.DesignTensileStrength, 9);
            Assert.Equal(32 / 1.5 / 0.002, concrete.m_moduli[0], 6);
            Assert.Equal(1.75, concrete.m_n);
            Assert.Equal(33000 / 3.0, concrete.m_moduli[3], 6);
        }

        // 2. Reinforcing steel and its stress-strain diagrams

        [Fact]
        public void Steel500BGivesFydAndADesignDiagramEndingAtEud()
        {
            // fyd = 500 / 1.15 ≈ 434.8; Curves holds the design diagram first and the
            // characteristic one second.
            var steel = new ConcreteDesign.CrackLimitInfo(Bar500B, ConcreteDesign.CheckKind.Default, NewDesign());
            Assert.Equal(434.8, steel.DesignYieldStrength, 1);
            Assert.Equal(2, steel.Curves.Count);
            ConcreteDesign.CheckMessage design = steel.Curves[0];
            Assert.Equal(ConcreteDesign.ClauseId.Design, design.Clause);
            Assert.Equal(ConcreteDesign.ClauseId.Characteristic, steel.Curves[1].Clause);
            Assert.Equal(5, design.Segments.Count);
            // Segment 3 is the sloped plastic branch. It ends at εud = 0.9 · 0.05 = 0.045 with a
            // stress of k · fyk / γs = 1.08 · 500 / 1.15 ≈ 469.6, and the rupture segment follows
            // it.
            ConcreteDesign.CurveSegment plastic = design.Segments[3];
            Assert.Equal(ConcreteDesign.SourceReference.TensionPlastic, plastic.Branch);
            Assert.Equal(0.9 * 0.05, plastic.StrainTo, 9);
            Assert.Equal(1.08 * 500 / 1.15, plastic.Slope * plastic.StrainTo + plastic.Intercept, 6);
            Assert.Equal(ConcreteDesign.SourceReference.Rupture, design.Segments[4].Branch);
        }

        [Fact]
        public void TheHorizontalBranchDiagramStaysAtTheYieldStress()
        {
            // With HorizontalBranch, the characteristic plastic segment stays flat at fyk 500 out
            // to εuk 0.05, and the diagram still has five segments.
            var steel = new ConcreteDesign.CrackLimitInfo(Bar500B, ConcreteDesign.CheckKind.HorizontalBranch, NewDesign());
            ConcreteDesign.CurveSegment plastic = steel.Curves[1].Segments[3];
            Assert.Equal(5, steel.Curves[1].Segments.Count);
            Assert.Equal(0, plastic.Slope);
            Assert.Equal(500, plastic.Intercept);
            Assert.Equal(0.05, plastic.StrainTo, 9);
        }

        [Theory]
        [InlineData(362454, 0.025, 1.05)]
        [InlineData(148144, 0.05, 1.08)]
        [InlineData(362469, 0.075, 1.15)]
        public void DuctilityClassesSetEukAndK(int grade, double euk, double k)
        {
            // fyk stays 500 for all three grades, and ftk is k · fyk, e.g. 1.15 · 500 = 575 for
            // εuk 0.075.
            var steel = new ConcreteDesign.CrackLimitInfo(ResourceStrings.ReadString(grade), NewDesign());
            Assert.Equal(500, steel.YieldStrength);
            Assert.Equal(euk, steel.UltimateStrain);
            Assert.Equal(k, steel.StrainHardeningFactor);
            Assert.Equal(k * 500, steel.UltimateStrength, 9);
        }

        [Fact]
        public void TheReducedAnnexTakesEudAs08Euk()
        {
            // Under CalcOptions.Reduced, εud = 0.8 · 0.05 = 0.04 instead of 0.9 · εuk.
            var steel = new ConcreteDesign.CrackLimitInfo(Bar500B, NewDesign(CalcOptions.Reduced));
            Assert.Equal(0.04, steel.DesignUltimateStrain, 9);
        }

        [Fact]
        public void AStoredNonStandardSteelOverridesTheGrade()
        {
            ConcreteDesign design = NewDesign();
            // Get_St_StaBu finds the stored B550 by name, giving fyk 550, class C, εud = 0.9 ·
            // 0.075 = 0.0675 and fyd = 550 / 1.15 ≈ 478.3.
            design.ReinforcementMaterials.Add(new Material_Reinforcement
            {
                m_betonstaal = "B550", m_fyk = 550, m_ductility = ConcreteDesign.BarClass.ClassC,
                m_ftk = 632.5, m_K = 1.15, m_Es = 200000, m_eps_uk = 0.075
            });
            var steel = design.Get_St_StaBu("B550");
            Assert.Equal(550, steel.YieldStrength);
            Assert.Equal(ConcreteDesign.BarClass.ClassC, steel.DuctilityClass);
            Assert.Equal(0.9 * 0.075, steel.DesignUltimateStrain, 9);
            Assert.Equal(550 / 1.15, steel.DesignYieldStrength, 9);
        }

        [Fact]
        public void MaterialReinforcementFillsItsRecordFromTheGrade()
        {
            // The grade string alone fills the record: ftk = 1.08 · 500 = 540 and G = Es / (2 · (1
            // + 0.3)) = 200000 / 2.6.
            var record = new Material_Reinforcement(Bar500B);
            Assert.Equal(500, record.m_fyk);
            Assert.Equal(540, record.m_ftk, 9);
            Assert.Equal(0.05, record.m_eps_uk);
            Assert.Equal(200000 / 2.6, record.m_G, 6);
            Assert.True(record.m_bstandaard);
        }

        [Fact]
        public void CreateCurveAppliesTheTable32aFactors()
        {
            var steel = new ConcreteDesign.CrackLimitInfo(Bar500B, NewDesign());
            // CreateCurve returns a Computed diagram without adding it to Curves. For argument 500
            // the plateau sits at 0.78 · 500, segment 0's intercept is −0.57 · 500 and segment 2's
            // slope is 0.60 · Es.
            ConcreteDesign.CheckMessage hot = steel.CreateCurve(ConcreteDesign.CheckKind.HorizontalBranch, 500);
            Assert.Equal(ConcreteDesign.ClauseId.Computed, hot.Clause);
            Assert.Equal(2, steel.Curves.Count);
            Assert.Equal(0.78 * 500, hot.Segments[3].Intercept, 6);
            Assert.Equal(-0.57 * 500, hot.Segments[0].Intercept, 6);
            Assert.Equal(0.60 * 200000, hot.Segments[2].Slope, 6);
        }

        // 3. Crack control without direct calculation

        [Fact]
        public void Sigma240WithWk03ReadsPhi16AndSpacing200()
        {
            ConcreteDesign design = NewDesign();
            Assert.Equal(16, design.InterpolateBondFactor(240, 0.3), 9);
            Assert.Equal(200, design.InterpolateProfile(240, 0.3), 9);
        }

        /// <summary>
        /// Stresses between rows and wk between columns blend linearly. At 220 with wk 0.4, halfway
        /// between rows 200 (Ø32, 300) and 240 (Ø20, 250), this gives 26 and 275. A wk below 0.2
        /// takes the 0.2 column, a stress below the first row reads that row (100 gives Ø32, 300),
        /// and a stress beyond the table gives 0.
        /// </summary>
        [Theory]
        [InlineData(240, 0.4, 20, 250)]
        [InlineData(240, 0.35, 18, 225)]
        [InlineData(240, 0.2, 12, 100)]
        [InlineData(240, 0.1, 12, 100)]
        [InlineData(220, 0.4, 26, 275)]
        [InlineData(100, 0.3, 32, 300)]
        [InlineData(500, 0.3, 0, 0)]
        public void RatioBandsPickAndBlendTheColumns(double stress, double wk, double diameter, double spacing)
        {
            ConcreteDesign design = NewDesign();
            Assert.Equal(diameter, design.InterpolateBondFactor(stress, wk), 9);
            Assert.Equal(spacing, design.InterpolateProfile(stress, wk), 9);
        }

        [Theory]
        [InlineData(ConcreteDesign.MaterialFactors.Factor1, 0.4)]
        [InlineData(ConcreteDesign.MaterialFactors.Factor2, 0.3)]
        public void ExposureClassGivesWmax(ConcreteDesign.MaterialFactors exposure, double wmax)
        {
            Assert.Equal(wmax, NewDesign().ComputeMaterialFactor(exposure));
        }

        [Fact]
        public void CrackWidthFormulasAndTheirReverseLookups()
        {
            ConcreteDesign design = NewDesign();
            // φs* = 16 at σs 240 and wk 0.3 gives 16 · 2.9 / 2.9 · 0.4 · 100 / (2 · (500 − 450)) =
            // 6.4, and the simplified form gives 16 · 100 / (8 · 50) = 4. EvaluateCrackWidth works
            // back to σs 240 from Ø6.4 or from a 200 spacing.
            Assert.Equal(6.4, design.ReportCrackWidth(2.9, 0.4, 100, 500, 450, 240, 0.3), 9);
            Assert.Equal(4, design.ReportCrackWidthSimplified(2.9, 100, 500, 450, 240, 0.3), 9);
            Assert.Equal(240, design.EvaluateCrackWidth(2.9, 0.4, 100, 500, 450, 6.4, 0.3), 9);
            Assert.Equal(240, design.EvaluateCrackWidth(200, 0.3), 9);
            Assert.Equal(2, design.Checks.Count);
        }

        [Theory]
        [InlineData(6, 300, true)]
        [InlineData(12, 150, true)]
        [InlineData(12, 250, false)]
        public void CheckCapacityPassesOnDiameterOrSpacing(double barDiameter, double spacing, bool passes)
        {
            ConcreteDesign design = NewDesign();
            // The check passes when the bar diameter is within the 6.4 limit or the spacing within
            // the 200 limit. A failure records an error check with two result lines; a pass
            // records an info check with one.
            Assert.Equal(passes, design.CheckCapacity(2.9, 0.4, 100, 500, 450, 240, 0.3, barDiameter, spacing));
            Assert.Equal(6.4, design.Result.CrackWidth, 9);
            Assert.Equal(200, design.Result.ProfileLimit, 9);
            EN1992_CalcCheck check = design.Checks.Last();
            Assert.Equal(passes ? CheckInfo.Info : CheckInfo.Error, check.m_info);
            Assert.Equal(passes ? 1 : 2, check.m_stresult.Count);
        }

        [Fact]
        public void BondLengthFactorOfASection()
        {
            ConcreteDesign design = NewDesign();
            var steel = new ConcreteDesign.CrackLimitInfo(Bar500B, design);
            var concrete = new ConcreteDesign.BondInfo("C30/37", 2.0, design);
            // A 300 × 500 rectangle with its neutral axis at mid-height and three Ø16 bars 100
            // apart, 50 above the bottom edge.
            var section = new SectionData { NeutralAxisY = 250, MinY = 0, MaxY = 500, CentroidY = 250 };
            foreach (double[] corner in new[] { new double[] { -150, 0 }, new double[] { 150, 0 }, new double[] { 150, 500 }, new double[] { -150, 500 } })
                section.Outline.Add(new Vertex { X = corner[0], Y = corner[1] });
            foreach (double x in new double[] { -100, 0, 100 })
                section.Bars.Add(new SectionData.Bar { X = x, Y = 50, Layer = 1, Area = 201, Diameter = 16, Material = steel });
            section.Zones.Add(new SectionData.Zone { LowerEdge = 0, UpperEdge = 500, Material = concrete });
            // Table 7.3N gives σs 360 for 100 spacing; it governs the 280 of Table 7.2N for Ø16.
            double expected = 0.4 * concrete.MeanTensileStrength * 150 / 360;
            Assert.Equal(expected, design.ComputeBondLengthFactor(section, 0, 1, 4, 4, ConcreteDesign.MaterialFactors.Factor0), 6);
            // Ø6 bars 300 apart just below the neutral axis and the sign reversed: no bar lies on the tension
            // side, so the outermost one stands in. Table 7.3N has no row for 300; Table 7.2N gives σs 202.5
            // for φs* = 6 · 2.9 / fctm · 2 · 260 / (0.4 · 250) = 31.24.
            section.Bars.Clear();
            foreach (double x in new double[] { -150, 150 })
                section.Bars.Add(new SectionData.Bar { X = x, Y = 240, Layer = 1, Area = 28, Diameter = 6, Material = steel });
            Assert.Equal(-0.4 * concrete.MeanTensileStrength * 150 / 202.54, design.ComputeBondLengthFactor(section, 0, -1, 4, 4, ConcreteDesign.MaterialFactors.Factor0), 3);
        }

        // 4. Bond strength and anchorage length (the values rest on the hidden cap grade; these check the branches)

        [Theory]
        [InlineData(40, new[] { "289531", "289624" })]
        [InlineData(20, new[] { "289624" })]
        public void Eta2LineOnlyForBarsAbove32(double diameter, string[] lines)
        {
            // A diameter above 32 adds an extra result line ahead of the common one.
            ConcreteDesign design = NewDesign();
            var concrete = new ConcreteDesign.BondInfo("C30/37", 2.0, design);
            design.ComputeBondStrength(concrete, diameter, ConcreteDesign.LoadCategory.Good);
            Assert.Equal(lines, design.Checks.Last().m_stresult.Select(r => r.m_msg));
        }

        [Theory]
        [InlineData(ConcreteDesign.RestraintCondition.Straight, "289994")]
        [InlineData(ConcreteDesign.RestraintCondition.ValueToHeight, "290136")]
        public void Alpha2FollowsTheBarShape(ConcreteDesign.RestraintCondition shape, string line)
        {
            // Only the bar shape changes between the cases, and it alone picks the first result
            // line.
            ConcreteDesign design = NewDesign();
            var concrete = new ConcreteDesign.BondInfo("C30/37", 2.0, design);
            design.ComputeDesignCapacity(concrete, 20, ConcreteDesign.LoadCategory.Good, 435, shape, 50, 0, 0, 0);
            Assert.Equal(line, design.Checks.Last().m_stresult[0].m_msg);
        }

        // 5. Minimum reinforcement

        [Fact]
        public void MinimumSteelAreaAndItsCap()
        {
            ConcreteDesign design = NewDesign();
            var concrete = new ConcreteDesign.BondInfo("C30/37", 2.0, design);
            var steel = new ConcreteDesign.CrackLimitInfo(Bar500B, design);
            // 0.26 · fctm / fyk · 300 · 450 ≈ 0.26 · 2.90 / 500 · 135000 ≈ 203; with a last
            // argument of 100 instead of 1000 the result drops to 120.
            double expected = 0.26 * concrete.MeanTensileStrength / 500 * 300 * 450;
            Assert.Equal(expected, design.ComputeMinimumSteelArea(concrete, steel, 300, 450, 1000), 6);
            Assert.Equal(120, design.ComputeMinimumSteelArea(concrete, steel, 300, 450, 100), 6);
        }
    }
}
