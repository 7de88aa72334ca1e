/*
 * Checks four small helpers on fixed inputs: the resource reader, number parsing, line
 * intersection and the language table.
 */
using System;
using App.Tables;
using Xunit;

namespace App.Tests
{
    public class InfrastructureTests
    {
        [Fact]
        public void ReadStringGivesTheIdAsMarker()
        {
            Assert.Equal("288169", ResourceStrings.ReadString(288169));
        }

        [Fact]
        public void ParseNumberAcceptsNumbersAndRejectsText()
        {
            // "2,5" reading as 2.5 shows a comma is taken as the decimal separator; text with no
            // digits must throw FormatException.
            Assert.Equal(2.5, NumericHelpers.Context.ParseNumber("2,5"));
            Assert.Throws<FormatException>(() => NumericHelpers.Context.ParseNumber("abc"));
        }

        [Fact]
        public void IntersectLinesFindsTheCrossingAndRejectsParallels()
        {
            double[] result = new double[3];
            // The diagonals of the 10 by 10 square cross at (5, 5); 100 is the return the test
            // takes as a found crossing, and the horizontal lines y = 0 and y = 1 must not give
            // it.
            Assert.Equal(100, GeometryMath.IntersectLines(new double[] { 0, 0, 1 }, new double[] { 10, 10, 1 },
                new double[] { 0, 10, 1 }, new double[] { 10, 0, 1 }, result));
            Assert.Equal(5, result[0], 9);
            Assert.Equal(5, result[1], 9);
            Assert.NotEqual(100, GeometryMath.IntersectLines(new double[] { 0, 0, 1 }, new double[] { 10, 0, 1 },
                new double[] { 0, 1, 1 }, new double[] { 10, 1, 1 }, result));
        }

        [Fact]
        public void LanguageTableGivesItsTextsAndEmptyForUnknownIds()
        {
            MessageResources texts = new MessageResources();
            Assert.Equal("OK", texts.GetText(420));
            // Unknown ids give an empty string, not null or an exception.
            Assert.Equal("", texts.GetText(999999));
        }
    }
}
