/*
 * Exercises ActionCalculator, built from MessageResources and a CalcOptions value, through its
 * pressure, displacement, coefficient-table and text-lookup members. Each test takes a fresh
 * calculator, so check records and the logging switch do not carry from one test to another. The
 * assertions check results in three ways: the returned value, the value stored in a property, and
 * the entries added to CalcChecks while logging is on.
 */
using App.Tables;
using EN1991Library;
using Xunit;

namespace App.Tests
{
    public class ActionCalculatorTests
    {
        /// <summary>
        /// Aliases that give the enum members used below readable names; ThinOnly has a coefficient
        /// only in the thinnest band, as GetCoefficientFollowsTheThicknessBands shows.
        /// </summary>
        const ResultKind AreaI = ResultKind.c8eee5fd7506bfc3f05694bfe4574fdac;
        const ResultKind AreaII = ResultKind.cccf3219366667efa2d4911e9b9a1322e;
        const ResultKind CategoryA = ResultKind.c03c7b2b7a78bd9b96dbcfb5200670d5d;
        const ResultKind ThinOnly = ResultKind.c4ce5179a978f418a031a41369512e72b;
        const ValueSelector Coast = ValueSelector.c02b620ca6fad1d2cf0b9a91d8dffb495;
        const ValueSelector Rural = ValueSelector.c7a5eb857b36678d7710a56e16f5c1c63;
        const ArticleCode PeakPressure = ArticleCode.cfe3dfc312428218a6758c6038500322b;

        static ActionCalculator NewCalculator()
        {
            return new ActionCalculator(new MessageResources(), CalcOptions.Default);
        }

        [Fact]
        public void CalculatePressureGivesPeakPressureAndRecordsOnlyWhileLogging()
        {
            ActionCalculator calc = NewCalculator();
            calc.TurbulenceIntensity = 0.2;
            calc.WindSpeed = 25;
            // The call returns 0.9375 and also leaves it in Pressure; logging is on by default, so
            // it records one check with the PeakPressure article and a single result line.
            Assert.Equal(0.9375, calc.CalculatePressure(10, AreaI, Coast, 1), 12);
            Assert.Equal(0.9375, calc.Pressure, 12);
            EN1991_CalcCheck check = Assert.Single(calc.CalcChecks);
            Assert.Equal(PeakPressure, check.m_art);
            Assert.Equal(new[] { "302845" }, check.m_lines);

            // Turning logging off stops new checks but keeps the one already recorded; ClearChecks
            // empties the list without switching logging back on.
            calc.SetLogChecks(false);
            calc.CalculatePressure(10, AreaI, Coast, 1);
            Assert.Single(calc.CalcChecks);
            calc.ClearChecks();
            Assert.Empty(calc.CalcChecks);
            Assert.False(calc.LogChecks);
        }

        [Fact]
        public void CalculateDisplacementStoresAndRecordsTheValue()
        {
            ActionCalculator calc = NewCalculator();
            // The argument passes through unchanged to both the return value and Displacement, and
            // one check is recorded.
            Assert.Equal(3.5, calc.CalculateDisplacement(3.5));
            Assert.Equal(3.5, calc.Displacement);
            Assert.Equal(ArticleCode.c950e9618a4242d2499c97903d09c6dfe, Assert.Single(calc.CalcChecks).m_art);
        }

        [Fact]
        public void InterpolateCoefficientReadsBetweenRowsAndGivesZeroOutside()
        {
            ActionCalculator calc = NewCalculator();
            // Rows 10 and 15: area I coast 1.58 / 1.71, area II rural 0.85 / 0.98, area II built-up 0.68 / 0.8.
            Assert.Equal(1.645, calc.InterpolateCoefficient(12.5, AreaI, Coast), 12);
            // Height 12.5 lies halfway between rows 10 and 15, so each result is the mean of the
            // two rows, e.g. (1.58 + 1.71) / 2 = 1.645; the third column has no alias and is
            // reached by casting 2.
            Assert.Equal(0.915, calc.InterpolateCoefficient(12.5, AreaII, Rural), 12);
            Assert.Equal(0.74, calc.InterpolateCoefficient(12.5, AreaII, (ValueSelector)2), 12);
            Assert.Equal(1.58, calc.InterpolateCoefficient(10, AreaI, Coast), 12);
            // Heights outside the table, and kinds without a row such as CategoryA, give 0 instead
            // of failing.
            Assert.Equal(0, calc.InterpolateCoefficient(0.5, AreaI, Coast));
            Assert.Equal(0, calc.InterpolateCoefficient(250, AreaI, Coast));
            Assert.Equal(0, calc.InterpolateCoefficient(12.5, CategoryA, Coast));
        }

        [Fact]
        public void GetCoefficientFollowsTheThicknessBands()
        {
            ActionCalculator calc = NewCalculator();
            // CategoryA steps through 0.5, 0.65 and 0.75 at thicknesses 10, 18 and 25 and gives 0
            // past the last band at 26; ThinOnly has only the 1.4 of the first band, and an area
            // kind has no bands at all.
            Assert.Equal(0.5, calc.GetCoefficient(10, CategoryA));
            Assert.Equal(0.65, calc.GetCoefficient(18, CategoryA));
            Assert.Equal(0.75, calc.GetCoefficient(25, CategoryA));
            Assert.Equal(0, calc.GetCoefficient(26, CategoryA));
            Assert.Equal(1.4, calc.GetCoefficient(10, ThinOnly));
            Assert.Equal(0, calc.GetCoefficient(12, ThinOnly));
            Assert.Equal(0, calc.GetCoefficient(20, ThinOnly));
            Assert.Equal(0, calc.GetCoefficient(5, AreaI));
        }

        [Fact]
        public void NamesAndMessagesComeFromTheTables()
        {
            MessageResources texts = new MessageResources();
            ActionCalculator calc = new ActionCalculator(texts, CalcOptions.Reduced);
            Assert.Equal(CalcOptions.Reduced, calc.Options);
            // GetCategoryName is static and gives an empty string for kinds that have no category.
            Assert.Equal("303142", ActionCalculator.GetCategoryName(CategoryA));
            Assert.Equal("", ActionCalculator.GetCategoryName(AreaI));
            // Messages are read from the MessageResources passed to the constructor, so the
            // expectations compare against texts.GetText; a note message is a text followed by a
            // fixed code string, and articles without a message or note give an empty string.
            Assert.NotEqual("", calc.GetArticleMessage(PeakPressure));
            Assert.Equal(texts.GetText(1032003), calc.GetArticleMessage(PeakPressure));
            Assert.Equal("", calc.GetArticleMessage(ArticleCode.cba585be087931c0a98226d211e96487c));
            Assert.Equal(texts.GetText(1034023) + "303539", calc.GetNoteMessage(PeakPressure));
            Assert.Equal(texts.GetText(1034022) + "303675", calc.GetNoteMessage(ArticleCode.c5f39c62eb96ec803e2936d4d5ba38c99));
            Assert.Equal("", calc.GetNoteMessage(ArticleCode.ce588b10048e9df8d76f7596c28d97c11));
            Assert.Equal("", calc.GetNoteMessage(ArticleCode.c8939db397174df33944c702be012f0f2));
        }
    }
}
