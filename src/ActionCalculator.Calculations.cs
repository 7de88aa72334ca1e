/*
 * Calculation side of ActionCalculator: it maps article codes and result kinds to display texts,
 * computes a pressure and a displacement that are kept in instance fields, and looks up
 * coefficients, either by linear interpolation in ShapeCoefficientTable or by thickness bands.
 * Each Calculate method builds an EN1991_CalcCheck tagged with an article code and writes a
 * formatted line into it. The record is appended to CalcChecks only while LogChecks is set, so
 * SetLogChecks must be called before the calculations whose records are wanted. CalculatePressure
 * reads TurbulenceIntensity and WindSpeed from the instance, so those fields must be set first.
 * ClearChecks empties the collected records.
 */
using System;

using EN1991Library;

namespace App.Tables
{
    public partial class ActionCalculator
    {
        /// <summary>
        /// Maps eight article codes to their message text. Any other code gives an empty string,
        /// including codes that GetNoteMessage does handle.
        /// </summary>
        public string GetArticleMessage(ArticleCode article)
        {
            switch (article)
            {
                case ArticleCode.c8939db397174df33944c702be012f0f2: return Messages.GetText(1033000);
                case ArticleCode.c2712c449ae612feeb7f782a96a2d5e78: return Messages.GetText(1033001);
                case ArticleCode.c498284f6e03578b1e464e247ad80a689: return Messages.GetText(1032000);
                case ArticleCode.c69a60af69e188ba9581d9cd2bcf45322: return Messages.GetText(1032001);
                case ArticleCode.c2391022bca485637bd5850fd3174a04a: return Messages.GetText(1032002);
                case ArticleCode.cfe3dfc312428218a6758c6038500322b: return Messages.GetText(1032003);
                case ArticleCode.c950e9618a4242d2499c97903d09c6dfe: return Messages.GetText(1032005);
                case ArticleCode.cc6981ab62f374ea78d3caeac014ae121: return Messages.GetText(1032004);
                default: return "";
            }
        }
        /// <summary>
        /// Builds a note from one of two shared prefix messages followed by a code-specific
        /// resource string. The first twelve non-empty cases use one prefix and the last four use
        /// the other. The code in the first case, and every unlisted code, yields an empty string.
        /// </summary>
        public string GetNoteMessage(ArticleCode article)
        {
            switch (article)
            {
                case ArticleCode.ce588b10048e9df8d76f7596c28d97c11:return "";
                case ArticleCode.c498284f6e03578b1e464e247ad80a689: return Messages.GetText(1034023) + ResourceStrings.ReadString(303504);
                case ArticleCode.c69a60af69e188ba9581d9cd2bcf45322: return Messages.GetText(1034023) + ResourceStrings.ReadString(303517);
                case ArticleCode.c2391022bca485637bd5850fd3174a04a: return Messages.GetText(1034023) + ResourceStrings.ReadString(303530);
                case ArticleCode.cfe3dfc312428218a6758c6038500322b: return Messages.GetText(1034023) + ResourceStrings.ReadString(303539);
                case ArticleCode.c950e9618a4242d2499c97903d09c6dfe: return Messages.GetText(1034023) + ResourceStrings.ReadString(303548);
                case ArticleCode.cc6981ab62f374ea78d3caeac014ae121: return Messages.GetText(1034023) + ResourceStrings.ReadString(303557);
                case ArticleCode.cba585be087931c0a98226d211e96487c: return Messages.GetText(1034023) + ResourceStrings.ReadString(303570);
                case ArticleCode.c4363750228259413dc52b2198e7a13fb: return Messages.GetText(1034023) + ResourceStrings.ReadString(303583);
                case ArticleCode.cbaa0592d65267a8fd4721e8165adb431: return Messages.GetText(1034023) + ResourceStrings.ReadString(303596);
                case ArticleCode.cf32b08b13cf5c95069adc41c3a717a50: return Messages.GetText(1034023) + ResourceStrings.ReadString(303609);
                case ArticleCode.c588f124082c7536f7627ab6392bf6201: return Messages.GetText(1034023) + ResourceStrings.ReadString(303622);
                case ArticleCode.cc25769a458fec15acf49359ae90c3f34: return Messages.GetText(1034023) + ResourceStrings.ReadString(303635);
                case ArticleCode.c102da93c13cff0c84c377f28de8dfc2d: return Messages.GetText(1034022) + ResourceStrings.ReadString(303648);
                case ArticleCode.cef4d239566baf0886115ce6f31f80bda: return Messages.GetText(1034022) + ResourceStrings.ReadString(303657);
                case ArticleCode.c9cdf7792a3381203b13b38f6729fe1da: return Messages.GetText(1034022) + ResourceStrings.ReadString(303666);
                case ArticleCode.c5f39c62eb96ec803e2936d4d5ba38c99: return Messages.GetText(1034022) + ResourceStrings.ReadString(303675);
                default : return "";
            }
        }
        /// <summary>
        /// Holds a start and an end position with a value at each. The constructor copies its four
        /// arguments in order and checks nothing, so End may lie below Start.
        /// </summary>
        public class CheckEntry
        {
            public double Start;
            public double End;
            public double StartValue;
            public double EndValue;
            public CheckEntry(double start, double end, double startValue, double endValue)
            {
                Start = start;
                End = end;
                StartValue = startValue;
                EndValue = endValue;
            }
        }

        /// <summary>
        /// The pressure comes from the instance fields TurbulenceIntensity and WindSpeed, not from
        /// the arguments. It is stored in Pressure and also returned.
        /// </summary>
        public double CalculatePressure(double value
            , ResultKind kind
            , ValueSelector selector
            , int caseNumber)
        {

            // A fresh check record is made on each call and tagged with an article code that both
            // GetArticleMessage and GetNoteMessage handle.
            EN1991_CalcCheck ecc = new EN1991_CalcCheck();
            ecc.m_art = ArticleCode.cfe3dfc312428218a6758c6038500322b;
            double baseValue = LookupCoefficient(value
                , kind
                , selector
                , caseNumber
                );
            // Air density is a constant in this method; no argument or field changes it.
            double airDensity = 1.25;
            // The formula is (1 + 7·Iv) · ½ · ρ · v² / 1000, where WindSpeed plays the role of v.
            // Example: Iv = 0.2 and WindSpeed = 25 give 2.4 · 0.5 · 1.25 · 625 / 1000 = 0.9375. With
            // ρ in kg/m³ and speed in m/s, the /1000 turns N/m² into kN/m².
            Pressure = (1 + 7 * TurbulenceIntensity)*1 / 2 * airDensity * Math.Pow(WindSpeed,2) / 1000;

            // The resource format string receives the half symbol, the intensity, the density, the
            // speed and the result, in that order.
            ecc.AddLine(string.Format(ResourceStrings.ReadString(302845)
                , HalfSymbol.ToString(), TurbulenceIntensity,
                airDensity, WindSpeed, Pressure));

            // When logging is off, the record is built and then dropped, but Pressure has already
            // been updated.
            if (LogChecks)
            {
                CalcChecks.Add(ecc);
            }
            return Pressure;
        }

        /// <summary>
        /// Stores the value in Displacement, records the step, and returns the value unchanged.
        /// </summary>
        public double CalculateDisplacement(double value)
        {
            EN1991_CalcCheck ecc = new EN1991_CalcCheck();
            ecc.m_art=ArticleCode.c950e9618a4242d2499c97903d09c6dfe;

            // Displacement holds the value after the call, whether or not the record is kept.
            Displacement = value;
            ecc.AddLine(string.Format(ResourceStrings.ReadString(303103)
                , Displacement));

            if (LogChecks)
            {
                CalcChecks.Add(ecc);
            }
            return Displacement;
        }
        /// <summary>
        /// The tabulated value for a height, kind and selector (the ShapeCoefficientTable lookup);
        /// caseNumber does not change it.
        /// </summary>
        double LookupCoefficient(double value, ResultKind kind, ValueSelector selector, int caseNumber)
        {
            return InterpolateCoefficient(value, kind, selector);
        }
        /// <summary>
        /// Picks one coordinate of a table vertex: X for one selector value, Y for a second, and Z
        /// for every other value. An unrecognised selector therefore reads Z rather than failing.
        /// </summary>
        private double SelectZoneValue(Point3D point, ValueSelector selector)
        {
            if (selector == ValueSelector.c02b620ca6fad1d2cf0b9a91d8dffb495)
            {
                return point.CoordinateX;
            }
            else if (selector == ValueSelector.c7a5eb857b36678d7710a56e16f5c1c63)
            {
                return point.CoordinateY;
            }
            else
            {
                return point.CoordinateZ;
            }

        }
        /// <summary>
        /// Scans consecutive row pairs of ShapeCoefficientTable, whose Weights must ascend, and
        /// interpolates in the first pair whose Weights enclose position. The kind chooses Vertex1,
        /// Vertex2 or Vertex3, and the selector chooses one coordinate of that vertex. Example:
        /// Weights 10 and 20 with coordinates 0.8 and 1.2, at position 15, give 0.8 + 0.04 · 5 =
        /// 1.0.
        /// </summary>
        public double InterpolateCoefficient(double position
            , ResultKind kind
            , ValueSelector selector)
        {
            for (int i = 0; i < ShapeCoefficientTable.Length - 1; i++)
            {
                // Both ends are inclusive. A position equal to a shared Weight is served by the
                // lower pair, and a position equal to the first or last Weight is still found.
                if (ShapeCoefficientTable[i].Weight <= position &&
                    position <= ShapeCoefficientTable[i + 1].Weight)
                {
                    //interpolation

                    if (kind == ResultKind.c8eee5fd7506bfc3f05694bfe4574fdac)
                    {
                        return LinearInterpolate(ShapeCoefficientTable[i].Weight, 
                            SelectZoneValue(ShapeCoefficientTable[i].Vertex1, selector)
                            , ShapeCoefficientTable[i + 1].Weight,
                            SelectZoneValue(ShapeCoefficientTable[i + 1].Vertex1, selector)
                            , position);
                    }
                    else if (kind == ResultKind.cccf3219366667efa2d4911e9b9a1322e)
                    {
                        return LinearInterpolate(ShapeCoefficientTable[i].Weight, 
                            SelectZoneValue(ShapeCoefficientTable[i].Vertex2, selector),
                            ShapeCoefficientTable[i + 1].Weight, 
                            SelectZoneValue(ShapeCoefficientTable[i + 1].Vertex2, selector)
                            , position);
                    }
                    else if (kind == ResultKind.c39694b54b10b711ee1a3da6e618c9d26)
                    {
                        return LinearInterpolate(ShapeCoefficientTable[i].Weight, 
                            SelectZoneValue(ShapeCoefficientTable[i].Vertex3, selector),
                            ShapeCoefficientTable[i + 1].Weight,
                            SelectZoneValue(ShapeCoefficientTable[i + 1].Vertex3, selector)
                            , position);
                    }
                }
            }

            // Reached when position lies outside the table, when the table has fewer than two
            // rows, or when kind is none of the three handled. The caller gets 0 and no error.
            return 0;
        }
        /// <summary>
        /// linear interpolation between two points
        /// </summary>
        static double LinearInterpolate(double x1,
            double y1, double x2, double y2,
            double x)
        {
            // Equal x values would divide by zero, so a zero-width interval returns y1.
            if (x1 != x2)
            {
                // The slope times the distance from x1, plus y1. Nothing clamps x, so a value
                // outside x1..x2 would extrapolate.
                return (y2 - y1)
                    / (x2 - x1)
                    * (x - x1) + y1;
            }
            return y1;
        }

        /// <summary>
        /// Returns a coefficient from three thickness bands for each of eight kinds: up to 10,
        /// above 10 up to 18, and above 18 up to 25. A thickness above 25, or any other kind, falls
        /// through to 0. Example: the first kind with thickness 15 fails t ≤ 10, meets 10 &lt; t ≤
        /// 18 and returns 0.65; with 30 it returns 0.
        /// </summary>
        public double GetCoefficient(double thickness
            , ResultKind kind)
        {
            if (kind == ResultKind.c03c7b2b7a78bd9b96dbcfb5200670d5d)
            {
                // Each band includes its upper bound, so exactly 10 gives 0.5 and exactly 18 gives
                // 0.65. Zero and negative thicknesses land in the first band.
                if (thickness <= 10)
                    return 0.5;                                           // 	t <= 10
                else if (thickness > 10 && thickness <= 18)
                    return 0.65;                                              // 10 < t ≤ 18
                else if (thickness > 10 && thickness <= 25)
                    return 0.75;                                              // 18 < t ≤ 25
            }
            else if (kind == ResultKind.c699c764b9ff0ebf357cb9a8a2ee192dc)
            {
                if (thickness <= 10)
                    return 0.65;                                          // 	t <= 10
                else if (thickness > 10 && thickness <= 18)
                    return 0.8;                                               // 10 < t ≤ 18
                else if (thickness > 10 && thickness <= 25)
                    return 0.9;                                               // 18 < t ≤ 25
            }
            else if (kind == ResultKind.c947e3bd140afd487fb54a5b9e6c5bf6d)
            {
                if (thickness <= 10)
                    return 0.85;                                          // 	t <= 10
                else if (thickness > 10 && thickness <= 18)
                    return 1;                                                   // 10 < t ≤ 18
                else if (thickness > 10 && thickness <= 25)
                    return 1.1;                                               // 18 < t ≤ 25
            }
            else if (kind == ResultKind.cd60fb5b97e7f17024676d27586d3afae)
            {
                if (thickness <= 10)
                    return 0.8;                                           // 	t <= 10
                else if (thickness > 10 && thickness <= 18)
                    return 0.95;                                              // 10 < t ≤ 18
                else if (thickness > 10 && thickness <= 25)
                    return 1.1;                                               // 18 < t ≤ 25
            }
            else if (kind == ResultKind.c235a93766f5ddb1d9e1c09ac110cb552)
            {
                if (thickness <= 10)
                    return 1.05;                                          // 	t ≤ 10
                else if (thickness > 10 && thickness <= 18)
                    return 1.2;                                               // 10 < t ≤ 18
                else if (thickness > 10 && thickness <= 25)
                    return 1.3;                                               // 18 < t ≤ 25
            }
            else if (kind == ResultKind.c6d7058718f2106a1498dc0378a637b71)
            {
                if (thickness <= 10)
                    return 0.95;                                          // 	t ≤ 10
                else if (thickness > 10 && thickness <= 18)
                    return 1.15;                                              // 10 < t ≤ 18
                else if (thickness > 10 && thickness <= 25)
                    return 1.3;                                               // 18 < t ≤ 25
            }
            else if (kind == ResultKind.c29bb6e28e564e6531de3c48983e5f2c7)
            {
                if (thickness <= 10)
                    return 1.25;                                          // 	t ≤ 10
                else if (thickness > 10 && thickness <= 18)
                    return 1.4;                                               // 10 < t ≤ 18
                else if (thickness > 10 && thickness <= 25)
                    return 1.55;                                              // 18 < t ≤ 25
            }
            else if (kind == ResultKind.c4ce5179a978f418a031a41369512e72b)
            {
                // This kind has a value only up to thickness 10; every larger thickness gives 0,
                // the same as the final return.
                if (thickness <= 10)
                    return 1.4;                                           // t ≤ 10
                else if (thickness > 10 && thickness <= 18)
                    return 0;                                           // 10 < t ≤ 18 (not applicable)
                else if (thickness > 10)
                    return 0;                       // 18 < t (not applicable)
            }
            return 0;
        }


        /// <summary>
        /// Resource text for the same eight kinds that GetCoefficient handles; any other kind gives
        /// an empty string. Because the method is static, it needs no instance.
        /// </summary>
        public static string GetCategoryName(ResultKind kind)
        {
            if (kind == ResultKind.c03c7b2b7a78bd9b96dbcfb5200670d5d)
            {
                return ResourceStrings.ReadString(303142);
            }
            else if (kind == ResultKind.c699c764b9ff0ebf357cb9a8a2ee192dc)
            {
                return ResourceStrings.ReadString(303167);
            }
            else if (kind == ResultKind.c947e3bd140afd487fb54a5b9e6c5bf6d)
            {
                return ResourceStrings.ReadString(303192);
            }
            else if (kind == ResultKind.cd60fb5b97e7f17024676d27586d3afae)
            {
                return ResourceStrings.ReadString(303251);
            }
            else if (kind == ResultKind.c235a93766f5ddb1d9e1c09ac110cb552)
            {
                return ResourceStrings.ReadString(303276);
            }
            else if (kind == ResultKind.c6d7058718f2106a1498dc0378a637b71)
            {
                return ResourceStrings.ReadString(303335);
            }
            else if (kind == ResultKind.c29bb6e28e564e6531de3c48983e5f2c7)
            {
                return ResourceStrings.ReadString(303360);
            }
            else if (kind == ResultKind.c4ce5179a978f418a031a41369512e72b)
            {
                return ResourceStrings.ReadString(303463);
            }
            return "";
        }

        /// <summary>
        /// Affects only records built after the call. Records already in CalcChecks stay there
        /// until ClearChecks.
        /// </summary>
        public void SetLogChecks(bool enabled)
        {
            LogChecks = enabled;
        }

        public void SetOptions(CalcOptions options)
        {
            Options = options;
        }

        public void ClearChecks()
        {
            // Removes every collected record, while Pressure and Displacement keep their last
            // values.
            CalcChecks.Clear();
        }

        /// <summary>
        /// The members are declared in order, so Low, Medium and High have the underlying values 0,
        /// 1 and 2.
        /// </summary>
        public enum Level
        {
            Low,
            Medium,
            High
        }


    }


}
