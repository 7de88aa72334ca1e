/*
 * Tests a CurveTable built without message resources. The areas covered are the factor lookup by
 * temperature, temperatures at points of a section read between stored isotherms, the blend
 * between two section widths, the depth of a temperature station per level, the level
 * descriptions, and a generated chart compared with the stored one. Expected values are worked out
 * in the tests from stored distances such as 17.2 and 24.7 mm, so a change to the tables shows up
 * as a numeric mismatch. AtDepth turns a depth into a point of the section, and AllLevels feeds
 * every enum value to the per-level theory.
 */
using System;
using System.Linq;
using App.Tables;
using Xunit;

namespace App.Tests
{
    public class CurveTableTests
    {
        /// <summary>
        /// xUnit builds a new class instance for each test, so every test gets its own table; only
        /// the label theory needs resources and constructs a second table.
        /// </summary>
        private readonly CurveTable table = new CurveTable((MessageResources)null);

        [Fact]
        public void ComputeFactorsReadsTable32aBetweenRows()
        {
            double strength, compression, modulus;
            // 450 lies between stored rows, so all three factors are interpolated values rather
            // than row entries, and they are checked to nine decimals.
            table.ComputeFactors(null, 450, out strength, out compression, out modulus);
            Assert.Equal(0.89, strength, 9);
            Assert.Equal(0.65, modulus, 9);
            Assert.Equal(0.635, compression, 9);
        }

        /// <summary>
        /// Both 10 and 1200 lie outside the table, and the factors come back as exactly zero
        /// instead of being held at the nearest end row.
        /// </summary>
        [Theory]
        [InlineData(10)]
        [InlineData(1200)]
        public void ComputeFactorsOutsideTheTableGivesZero(double temperature)
        {
            double strength, compression, modulus;
            table.ComputeFactors(null, temperature, out strength, out compression, out modulus);
            Assert.Equal(0, strength);
            Assert.Equal(0, modulus);
            Assert.Equal(0, compression);
        }

        /// <summary>
        /// Worked value: 20 mm lies 2.8 of the 7.5 mm between the 400 and 300 isotherms, so the
        /// result is 400 - 100 * 2.8 / 7.5 ≈ 362.667.
        /// </summary>
        [Fact]
        public void TemperatureAtAPointOfBand02LiesBetweenTheStoredIsotherms()
        {
            // At mid-height the 400 and 300 isotherms stand at 17.2 and 24.7 mm from the side face.
            Assert.Equal(400 - 100 * (20 - 17.2) / (24.7 - 17.2), table.ComputeProfile(CurveTable.Level.Band02, 20, 150), 6);
            // Nearer the corner than the 700 isotherm the hottest station stands.
            Assert.Equal(700, table.ComputeProfile(CurveTable.Level.Band02, 10, 10));
        }

        /// <summary>
        /// The 1e-6 allowance lets the two values be equal where the isotherm runs level; only a
        /// rise towards the middle fails.
        /// </summary>
        [Fact]
        public void TemperatureOfBand06DoesNotRiseTowardsTheMiddleOfTheBottom()
        {
            // 15 mm above the bottom face the 700 isotherm runs level from x 130 to the middle at 150.
            Assert.True(table.ComputeProfile(CurveTable.Level.Band06, 150, 15) <= table.ComputeProfile(CurveTable.Level.Band06, 130, 15) + 1e-6);
        }

        [Fact]
        public void ResolveClampedTriesTheSwappedPointOnSquareColumnsOnly()
        {
            // On Band13 the point (40, 100) and the swapped point (100, 40) give the same answer,
            // while on Band05 they differ, so the swap depends on the level.
            Assert.Equal(table.ResolveClamped(CurveTable.Level.Band13, 40, 100), table.ResolveClamped(CurveTable.Level.Band13, 100, 40));
            Assert.NotEqual(table.ResolveClamped(CurveTable.Level.Band05, 40, 100), table.ResolveClamped(CurveTable.Level.Band05, 100, 40));
        }

        [Fact]
        public void ResolveWithinInterpolatesByWidthAndTakesTheLargerOutside()
        {
            // narrow ≈ 400 - 100 * 2.8 / 7.5 ≈ 362.667 on Band02, and wide ≈ 600 - 100 * 5.2 / 6.8
            // ≈ 523.529 on Band05.
            double narrow = 400 - 100 * (20 - 17.2) / (24.7 - 17.2);
            double wide = 600 - 100 * (20 - 14.8) / (21.6 - 14.8);
            // A width of 230 is weighted halfway between the two levels, so the result is the
            // plain average ≈ 443.098. A width of 400 lies outside both, and the larger (wide)
            // value is returned.
            Assert.Equal((narrow + wide) / 2, table.ResolveWithin(CurveTable.Level.Band02, CurveTable.Level.Band05, 230, 20, 300), 6);
            Assert.Equal(wide, table.ResolveWithin(CurveTable.Level.Band02, CurveTable.Level.Band05, 400, 20, 300), 6);
        }

        [Theory]
        [MemberData(nameof(AllLevels))]
        public void TemperatureFallsWithDepthOnEveryLevel(CurveTable.Level level)
        {
            // Four depths are taken from the side face and from the bottom; the hottest (5 mm)
            // must lie in 100..1000.
            double[] depths = { 5, 15, 30, 60 };
            double[] side = depths.Select(d => AtDepth(level, d, false)).ToArray();
            double[] bottom = depths.Select(d => AtDepth(level, d, true)).ToArray();
            foreach (double[] temperatures in new[] { side, bottom })
            {
                Assert.InRange(temperatures[0], 100, 1000);
                // Only the first-to-last drop must be strict; neighbouring depths may give equal
                // temperatures on flat stretches.
                Assert.True(temperatures[0] > temperatures[3], level + ": " + string.Join(", ", temperatures));
                for (int i = 1; i < temperatures.Length; i++)
                    Assert.True(temperatures[i] <= temperatures[i - 1], level + ": " + string.Join(", ", temperatures));
            }
        }

        [Fact]
        public void ComputeForStationReadsTheStationAtMidSideAndMidBottom()
        {
            double c1, c2;
            // Station 300 at mid-side returns 24.7 mm, the same isotherm distance used above. At
            // mid-bottom it returns a value 0.9 of the way from 25.8 to 25.5, i.e. 25.53.
            table.ComputeForStation(CurveTable.Level.Band02, 300, out c1, out c2);
            Assert.Equal(24.7, c1, 6);
            Assert.Equal(25.8 + (25.5 - 25.8) * 0.9, c2, 6);
            table.ComputeDefault(CurveTable.Level.Band02, out c1, out c2);
            Assert.Equal(11.6, c1, 6);
            Assert.Equal(11.6, c2, 6);
        }

        [Fact]
        public void ComputeBetweenInterpolatesInsideTheWidthsAndTakesTheLargerOutside()
        {
            double c1, c2;
            // At width 230 both depths are halfway between the levels: c1 = (11.6 + 21.6) / 2 =
            // 16.6 and c2 = (11.6 + 22.6) / 2 = 17.1.
            table.ComputeBetween(CurveTable.Level.Band02, CurveTable.Level.Band05, 230, out c1, out c2);
            Assert.Equal((11.6 + 21.6) / 2, c1, 6);
            Assert.Equal((11.6 + 22.6) / 2, c2, 6);
            // With the levels given in reverse order and a width of 400 outside both, the larger
            // depths 21.6 and 22.6 still come back, so argument order does not pick the result.
            table.ComputeBetween(CurveTable.Level.Band05, CurveTable.Level.Band02, 400, out c1, out c2);
            Assert.Equal(21.6, c1, 6);
            Assert.Equal(22.6, c2, 6);
        }

        [Fact]
        public void CircularColumnsGiveAGrowing500DegreeDepthWhateverStationIsAsked()
        {
            double previous = 0, c1, c2, other, unused;
            // The loop relies on Band16 to Band19 being consecutive enum values; c1 must grow
            // strictly from level to level.
            for (CurveTable.Level level = CurveTable.Level.Band16; level <= CurveTable.Level.Band19; level++)
            {
                table.ComputeDefault(level, out c1, out c2);
                table.ComputeForStation(level, 300, out other, out unused);
                Assert.True(c1 > previous, level + ": " + c1);
                // The depth is measured from the surface: the radius less that of the 500 °C arc.
                Assert.Equal(table.GetWidth(level) / 2 - table.GetCurve(level).Single(p => p.X == 0 && p.Station == 500).Y, c1, 6);
                Assert.Equal(c1, c2);
                // On these levels the station argument makes no difference: the station-300 answer
                // equals the default, and c2 equals c1.
                Assert.Equal(c1, other);
                previous = c1;
            }
        }

        [Theory]
        [InlineData(CurveTable.Level.Band01, "296172", 80, 150, 30)]
        [InlineData(CurveTable.Level.Band03, "296330", 160, 300, 60)]
        [InlineData(CurveTable.Level.Band11, "296988", 500, 800, 240)]
        [InlineData(CurveTable.Level.Band14, "297233", 300, 300, 90)]
        [InlineData(CurveTable.Level.Band19, "297570", 300, 300, 120)]
        public void LevelsDescribeTheirSectionAndFire(CurveTable.Level level, string label, double width, double height, double minutes)
        {
            // DescribeLevel needs real MessageResources to produce the label; the other getters
            // are read from the same table.
            CurveTable described = new CurveTable(new MessageResources());
            Assert.Equal(label, described.DescribeLevel(level));
            Assert.Equal(width, described.GetWidth(level));
            Assert.Equal(height, described.GetHeight(level));
            Assert.Equal(minutes, described.GetMinutes(level));
            // Every level listed here must store at least one point of the 500 station, which
            // other tests look up.
            Assert.Contains(described.GetCurve(level), p => p.Station == 500);
        }

        [Fact]
        public void CalculatedChartOfBand13MatchesItsStored500DegreeIsotherm()
        {
            CurveTable.CurvePoint stored = table.GetCurve(CurveTable.Level.Band13).Single(p => p.Station == 500 && p.X == 150);
            // The last generated 500-station point must reach X 150 to six decimals and lie within
            // ±5 mm of the stored Y there.
            CurveTable.CurvePoint calculated = table.GenerateCurve(CurveTable.Level.Band13).Last(p => p.Station == 500);
            Assert.Equal(150, calculated.X, 6);
            Assert.InRange(calculated.Y, stored.Y - 5, stored.Y + 5);
        }

        public static TheoryData<CurveTable.Level> AllLevels()
        {
            TheoryData<CurveTable.Level> levels = new TheoryData<CurveTable.Level>();
            // Enum.GetValues yields each declared level, so a newly added level is tested without
            // any change here.
            foreach (CurveTable.Level level in Enum.GetValues(typeof(CurveTable.Level)))
                levels.Add(level);
            return levels;
        }

        // A point at the given depth from the side face at mid-height, or from the bottom at
        // mid-width; on circular columns a point at that depth on the diagonal.
        private double AtDepth(CurveTable.Level level, double depth, bool fromBottom)
        {
            // From Band16 up the levels are circular: the point (a, a) with a = (150 - depth) / √2
            // lies 150 - depth from the origin. For example, depth 5 gives a ≈ 102.53.
            if (level >= CurveTable.Level.Band16)
                return table.ComputeProfile(level, (150 - depth) / Math.Sqrt(2), (150 - depth) / Math.Sqrt(2));
            // half and mid locate the centre lines, so x counts from the side face and y from the
            // bottom face.
            double half = table.GetWidth(level) / 2, mid = table.GetHeight(level) / 2;
            return fromBottom ? table.ComputeProfile(level, half, depth) : table.ComputeProfile(level, depth, mid);
        }
    }
}
