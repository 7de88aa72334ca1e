/*
 * Estimates a bond-related factor and crack widths for a reinforced concrete section, using lookup
 * tables that are filled by InitialisePoints and InitialiseProfile before each search.
 * ComputeBondLengthFactor finds the tension-side bar layer, its equivalent diameter and the
 * largest bar spacing, and the outermost concrete zone. It passes these to both EvaluateCrackWidth
 * overloads, which reverse-search a table for the X at which a column reaches a key.
 * InterpolateBondFactor does the forward lookup from X to a value, and the two Report methods use
 * it to compute a crack width and, when Verbose is set, add its working to Checks.
 */
using System;
using System.Linq;

using DevExpress.XtraEditors;
using DevExpress.XtraBars;
using EN1992Library;
using Newtonsoft.Json.Linq;
using DevExpress.XtraGrid.Columns;

// ====================================================================================

namespace App.Tables
{
    public partial class ConcreteDesign
    {
        // ==================================================================
        public double ComputeBondLengthFactor(SectionData section, double force, double sign, double spanLength, double referenceLength, MaterialFactors factors)
        {
            EN1992Library.EN1992_CalcCheck check = new EN1992Library.EN1992_CalcCheck(Verbose);
            int layer = 1;
            double extremeY, tensionDepth, zoneLimit, centroidDistance;
            double barOffset = 0;
            // A positive sign puts the tension zone below the neutral axis, toward MinY, and
            // starts the minimum searches at 999999. Any other sign, zero included, takes the else
            // branch. With a zero sign no bar or zone test below ever passes, so layer stays 1 and
            // bondInfo stays Zones[0].
            if (sign > 0)
            {
                extremeY = 999999;
                zoneLimit = 999999;
                tensionDepth = section.NeutralAxisY - section.MinY;
            }
            else
            {
                extremeY = -999999;
                zoneLimit = -999999;
                tensionDepth = section.MaxY - section.NeutralAxisY;
            }


            // This returns before Bars[0] is read, so a section without bars yields 0.
            if (section.Bars.Count == 0)
            {
                return 0;
            }
            CrackLimitInfo limitInfo = (CrackLimitInfo)section.Bars[0].Material;
            double factor, materialFactor, maxSpacing;
            BondInfo bondInfo;
            // This loop picks the layer of the outermost tension bar. Its Y is replaced at the
            // centroid step when bars lie on the tension side of the neutral axis.
            for (int i = 0; i < section.Bars.Count; i++)
            {
                if (section.Bars[i].Y < extremeY && sign > 0)
                {
                    extremeY = section.Bars[i].Y;
                    layer = section.Bars[i].Layer;
                }
                else if (section.Bars[i].Y > extremeY && sign < 0)
                {
                    extremeY = section.Bars[i].Y;
                    layer = section.Bars[i].Layer;
                }
            }

            // Only bars strictly on the tension side of the neutral axis count. A bar lying
            // exactly at NeutralAxisY is left out of both sums.
            double weightedSum = 0, areaSum = 0;

            for (int j = 0; j < section.Bars.Count; j++)
            {
                if (section.Bars[j].Y < section.NeutralAxisY && sign > 0)
                {
                    areaSum += section.Bars[j].Area;
                    weightedSum += section.Bars[j].Area * section.Bars[j].Y;

                }
                else if (section.Bars[j].Y > section.NeutralAxisY && sign < 0)
                {
                    areaSum += section.Bars[j].Area;
                    weightedSum += section.Bars[j].Area * section.Bars[j].Y;
                }
            }
            // extremeY is reused here. From this point it holds the area-weighted Y of all bars on
            // the tension side of the neutral axis, and only the layer found by the previous loop
            // is kept. Example: a 100 bar at Y=40 and a 200 bar at Y=60 give (4000+12000)/300 =
            // 53.33. With no bar on that side it keeps the outermost bar's Y.
            if (areaSum > 0)
                extremeY = weightedSum / areaSum;

            // For a positive sign, barOffset runs from the top face down to the bar centroid. With
            // MaxY=500, MinY=0 and a centroid at 53.33, barOffset is 446.67, so depth minus
            // barOffset later gives back 53.33.
            if (sign > 0)
            {
                centroidDistance = (section.MaxY - section.CentroidY);
                barOffset = (section.MaxY - extremeY);
            }
            else
            {
                centroidDistance = (section.CentroidY - section.MinY);
                barOffset = (extremeY - section.MinY);
            }


            // The span ratio is capped at 2. For example, 6000/4000 gives 1.5, while 10000/4000
            // gives 2.5, which is cut to 2.
            factor = System.Math.Min(spanLength / referenceLength, 2);
            materialFactor = ComputeMaterialFactor(factors) * factor;
            double diameterSum = 0, diameterSquareSum = 0, equivalentDiameter = 0;

            // Only bars in the outermost layer found above count. The equivalent diameter is the
            // sum of d² over the sum of d, so a 16 and a 20 bar give (256+400)/36 = 18.22.
            for (int k = 0; k < section.Bars.Count; k++)
            {
                if (layer == section.Bars[k].Layer)
                {
                    diameterSum += section.Bars[k].Diameter;
                    diameterSquareSum += System.Math.Pow(section.Bars[k].Diameter, 2);
                }
            }
            if (diameterSum > 0)
            {
                equivalentDiameter = (diameterSquareSum / diameterSum);
            }
            maxSpacing = 0;
            // Only bars that sit next to each other in the Bars list and are both in the layer are
            // compared. The largest X gap therefore depends on list order, and a layer with one
            // bar leaves maxSpacing at 0.
            for (int l = 0; l < section.Bars.Count - 1; l++)
            {

                if (layer == section.Bars[l].Layer)
                {
                    if (layer == section.Bars[l + 1].Layer)
                    {
                        maxSpacing = System.Math.Max(maxSpacing, (System.Math.Abs(section.Bars[l].X - section.Bars[l + 1].X)));

                    }
                }

            }

            // Zones must have at least one entry, because Zones[0] is read before the loop. For a
            // positive sign, the zone with the lowest LowerEdge supplies the bond data. For a
            // negative sign, the zone with the highest UpperEdge does, and the first zone wins
            // ties.
            bondInfo = (BondInfo)section.Zones[0].Material;
            for (int zone = 0; zone < section.Zones.Count; zone++)
            {
                if (section.Zones[zone].LowerEdge < zoneLimit && sign > 0)
                {
                    zoneLimit = section.Zones[zone].LowerEdge;
                    bondInfo = (BondInfo)section.Zones[zone].Material;
                }
                else if (section.Zones[zone].UpperEdge > zoneLimit && sign < 0)
                {
                    zoneLimit = section.Zones[zone].UpperEdge;
                    bondInfo = (BondInfo)section.Zones[zone].Material;
                }
            }
            // factor is reused here. From this point it holds the zone's StrengthFactor, and the
            // span-based value survives only inside materialFactor.
            factor = bondInfo.StrengthFactor;
            double stressRatio = 0.4;
            double depth = section.MaxY - section.MinY;

            // materialFactor is passed as the ratio argument, so it chooses which table columns
            // (High, Mid or Low) EvaluateCrackWidth blends. tensionDepth is passed as length, and
            // the full section depth is passed as height.
            double widthByDiameter = EvaluateCrackWidth(factor, stressRatio, tensionDepth, section.MaxY - section.MinY, barOffset, equivalentDiameter, materialFactor);

            // The larger of the diameter-based and spacing-based results governs. If
            // Geometry.IsInvalid flags it, the design yield strength of the first bar's material
            // is used in its place.
            double governing = System.Math.Max(widthByDiameter, EvaluateCrackWidth(maxSpacing, materialFactor));
            if (Geometry.IsInvalid(governing))
            {
                governing = limitInfo.DesignYieldStrength;
            }
            double coefficient = 1;
            double edgeValue = 0;
            // This is the smallest of three limits. With depth 500, barOffset 446.67 and
            // centroidDistance 250, the limits are 2.5×53.33 = 133.3, 250/3 = 83.3 and 250, so
            // 83.3 is measured from MinY.
            double effectiveHeight = System.Math.Min(2.5 * (depth - barOffset), System.Math.Min((depth - centroidDistance) / 3, depth / 2));
            double effectiveLevel = 0;
            if (sign > 0)
            {
                effectiveLevel = section.MinY + effectiveHeight;
            }
            else
            {
                effectiveLevel = (section.MaxY - effectiveHeight);
            }
            double centroidLeft, centroidRight;
            // Only the centroid-level edges feed the result. The right edge is used for a positive
            // sign and the left edge for a negative one.
            section.GetEdgesAt(section.CentroidY, out centroidLeft, out centroidRight);
            double effectiveLeft, effectiveRight;
            section.GetEdgesAt(effectiveLevel, out effectiveLeft, out effectiveRight);
            if (sign > 0)
            {
                edgeValue = centroidRight;
            }
            else
            {
                edgeValue = centroidLeft;
            }

            // This is 0.4 times the zone StrengthFactor times the centroid edge value, divided by
            // the governing value. coefficient stays 1.
            double result = (stressRatio * coefficient * factor * edgeValue / governing);
            Checks.Add(check);
            return result;
        }



        // ==================================================================
        // ==================================================================
        public double InterpolateBondFactor(double key, double ratio)
        {
            double result = 0, lowerKey, upperKey, lowValue = 0, midValue = 0;
            // A negative key returns 0 before the tables are touched.
            if (key < 0)
            {
                return result;

            }
            InitialisePoints();
            // The segment must satisfy X[i] < key ≤ X[i+1]. A key equal to the first X, or outside
            // the table, leaves all three values at 0. There is no break, so if several segments
            // bracket the key, the last one wins.
            for (int i = 0; i < points.Count - 1; i++)
            {
                if (points[i].X < key)
                {
                    if (key <= points[i + 1].X)
                    {
                        lowerKey = points[i].X;
                        upperKey = points[i + 1].X;
                        result = Geometry.Interpolate
                        ( lowerKey, points[i].High,
                        upperKey, points[i + 1].High, key
                        );
                        midValue = Geometry.Interpolate
                        (lowerKey, points[i].Mid,
                        upperKey, points[i + 1].Mid, key
                        );
                        lowValue = Geometry.Interpolate
                        (lowerKey, points[i].Low,
                        upperKey, points[i + 1].Low, key
                        );

                    }
                }

            }


            // Ratios of 0.4 and above use High alone. From 0.3 to 0.4 the value is blended between
            // High at 0.4 and Mid at 0.3, and from 0.2 to 0.3 between Mid and Low. Below 0.2, Low
            // is used alone.
            if (ratio >= 0.4)
            {
                return result;
            }
            else if (ratio >= 0.3 && ratio < 0.4)
            {
                return Geometry.Interpolate(0.4, result, 0.3, midValue, ratio);

            }
            else if (ratio >= 0.2 && ratio < 0.3)
            {
                return Geometry.Interpolate(0.3, midValue, 0.2, lowValue, ratio);

            }
            return lowValue;

        }
        // ==================================================================
        // ==================================================================
        public double EvaluateCrackWidth(double strength, double stressRatio, double length, double height, double offset, double diameter, double ratio)
        {
            double highValue = 0, midValue = 0, lowValue = 0;

            // The key divides the diameter by strength/2.9 × stressRatio × length / (2 × (height −
            // offset)). With diameter 18.22, strength 3, stressRatio 0.4, length 250 and height −
            // offset 53.33, the divisor is 0.970 and the key is about 18.79.
            double key = diameter / (strength / 2.9 * stressRatio * length / (2 * (height - offset)));

            InitialisePoints();
            int i;
            // This reverse lookup needs the High column to fall along the list, so that some pair
            // has High[i] > key ≥ High[i+1]. X is then interpolated at the key. If no pair
            // brackets the key, highValue stays 0, and the first match ends the search.
            for (i = 0; i < points.Count - 1; i++)
            {
                if (points[i].High > key)
                {
                    //la funcion solo obtiene el valor maximo de la tabla, si el valor de deseado de key menor que el max en la tabla
                    if (key >= points[i + 1].High)
                    {
                        highValue = Geometry.Interpolate(points[i].High, points[i].X, points[i + 1].High, points[i + 1].X, key);
                        break;
                    }
                }


            }
            int j;
            // The Mid and Low columns are searched the same way, each on its own, so one column
            // can find a bracket while another stays 0.
            for (j = 0; j < points.Count - 1; j++)
            {
                if (points[j].Mid > key && key >= points[j + 1].Mid)
                {
                    midValue = Geometry.Interpolate(points[j].Mid, points[j].X, points[j + 1].Mid, points[j + 1].X, key);

                    break;
                }

            }

            int k;
            for (k = 0; k < points.Count - 1; k++)
            {
                if (points[k].Low > key && key >= points[k + 1].Low)
                {
                    lowValue = Geometry.Interpolate(points[k].Low, points[k].X, points[k + 1].Low, points[k + 1].X, key);
                    break;
                }

            }
            // The band selection is the same as in InterpolateBondFactor, applied to the X values
            // found by the reverse search.
            if (ratio >= 0.4)
            {
                return highValue;
            }
            else if (ratio >= 0.3 && ratio < 0.4)
            {
                return Geometry.Interpolate(0.4, highValue, 0.3, midValue, ratio);

            }
            else if (ratio >= 0.2 && ratio < 0.3)
            {
                return Geometry.Interpolate(0.3, midValue, 0.2, lowValue, ratio);

            }
            return lowValue;

        }

        // ==================================================================
        // ==================================================================
        public double EvaluateCrackWidth(double spacing, double ratio)
        {
            double highValue = 0, midValue = 0, lowValue = 0;
            // Here the bar spacing is the key itself, searched in the otherPoints table filled by
            // InitialiseProfile. No other section data is used.
            InitialiseProfile();
            int i;
            for (i = 0; i < otherPoints.Count - 1; i++)
            {
                if (otherPoints[i].High > spacing)
                {
                    if (spacing >= otherPoints[i + 1].High)
                    {
                        highValue = Geometry.Interpolate(otherPoints[i].High, otherPoints[i].X, otherPoints[i + 1].High, otherPoints[i + 1].X, spacing);
                        break;
                    }
                }
            }

            int j;
            for (j = 0; j < otherPoints.Count - 1; j++)
            {
                if (otherPoints[j].Mid > spacing)
                {
                    if (spacing >= otherPoints[j + 1].Mid)
                    {
                        midValue = Geometry.Interpolate(otherPoints[j].Mid, otherPoints[j].X, otherPoints[j + 1].Mid, otherPoints[j + 1].X, spacing);

                        break;
                    }
                }
            }

            int k;
            for (k = 0; k < otherPoints.Count - 1; k++)
            {
                if (otherPoints[k].Low > spacing)
                {
                    if (spacing >= otherPoints[k + 1].Low)
                    {
                        lowValue = Geometry.Interpolate(otherPoints[k].Low, otherPoints[k].X, otherPoints[k + 1].Low, otherPoints[k + 1].X, spacing);
                        break;
                    }
                }
            }

            if (ratio >= 0.4)
            {
                return highValue;
            }
            else if (ratio >= 0.3 && ratio < 0.4)
            {
                return Geometry.Interpolate(0.4, highValue, 0.3, midValue, ratio);

            }
            else if (ratio >= 0.2 && ratio < 0.3)
            {
                return Geometry.Interpolate(0.3, midValue, 0.2, lowValue, ratio);

            }
            return lowValue;
        }
        // ==================================================================
        // ==================================================================
        public double ReportCrackWidth(
                    double strength,
                    double stressRatio,
                    double length,
                    double height,
                    double offset,
                    double key,
                    double ratio)
        {
            string message;
            EN1992Library.EN1992_CalcCheck check = new EN1992Library.EN1992_CalcCheck(Verbose);
            // key and ratio go straight to the forward table lookup. The formatted lines only
            // record the working, and the returned width does not depend on them.
            double factor = InterpolateBondFactor(key, ratio);
            message = string.Format(
                ResourceStrings.ReadString(288169),
                key, ratio, diameterSign.ToString(), factor, Arrow.ToString());
            check.AddLine(message);
            check.AddLine(ResourceStrings.ReadString(288320));
            // This is the inverse of the key formula in EvaluateCrackWidth. A factor equal to the
            // key computed there (18.79 in that example) gives back the diameter, 18.22.
            double width = factor * (strength / 2.9) * stressRatio * length /
            (2 * (height - offset));
            message = string.Format(
                ResourceStrings.ReadString(288347),
                diameterSign.ToString(), factor, strength, stressRatio, length, height, offset, width);
            check.AddLine(message);
            check.AddLine(ResourceStrings.ReadString(288320));
            // The check is added to Checks only when Verbose is set, but the width is returned
            // either way.
            if (Verbose)
            {
                Checks.Add(check);
            }
            return width;
        }

        // ==================================================================
        // ==================================================================
        public double ReportCrackWidthSimplified(double strength,
                   double length,
                   double height,
                   double offset,
                   double key,
                   double ratio)
        {
            string message;
            EN1992Library.EN1992_CalcCheck check = new EN1992Library.EN1992_CalcCheck(Verbose);
            double factor = InterpolateBondFactor(key, ratio);
            message = string.Format(
                ResourceStrings.ReadString(288169),
                key, ratio, diameterSign.ToString(), factor, Arrow.ToString());
            check.AddLine(message);
            // With 8 in the divisor and no stressRatio, this equals ReportCrackWidth called with
            // stressRatio 0.25, since 0.25/2 = 1/8.
            double width = factor * (strength / 2.9) * length /
            (8 * (height - offset));
            message = string.Format(
                ResourceStrings.ReadString(288691),
                diameterSign.ToString(), factor, strength, length, height, offset, width);
            check.AddLine(message);
            if (Verbose)
            {
                Checks.Add(check);
            }
            return width;
        }

    }

}
