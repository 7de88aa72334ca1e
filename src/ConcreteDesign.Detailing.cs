/*
 * Runs reinforcement detailing checks for a partial concrete design class. The checks are a lookup
 * in a built-in profile table by position and ratio, a crack check that accepts either the bar
 * diameter or the spacing, a chain from bond strength to basic anchorage length to design
 * anchorage length, and a minimum steel area. Each method writes formatted resource strings into
 * an EN1992_CalcCheck and, in most cases, appends it to Checks. Some calls switch Verbose off with
 * SetVerbose around nested calls, then restore the saved value. One ComputeDesignCapacity call
 * appends its own check after the ones added by ComputeAnchorageLength and ComputeBondStrength.
 */
using EN1992Library;
using System;
using System.Linq;

namespace App.Tables
{
	public partial class ConcreteDesign
	{
		/// <summary>
		/// Fills otherPoints with a fixed eight-row table only when the list is empty, so repeated
		/// calls do nothing and points already loaded are kept.
		/// </summary>
		public void InitialiseProfile()
		{
			if (otherPoints.Count == 0)
			{
				otherPoints.Add(new ProfileSegment(0.0, 300, 300, 200));
				otherPoints.Add(new ProfileSegment(160, 300, 300, 200));
				otherPoints.Add(new ProfileSegment(200, 300, 250, 150));
				otherPoints.Add(new ProfileSegment(240, 250, 200, 100));
				otherPoints.Add(new ProfileSegment(280, 200, 150, 50));
				otherPoints.Add(new ProfileSegment(320, 150, 100, 0));
				otherPoints.Add(new ProfileSegment(360, 100, 50, 0));
				otherPoints.Add(new ProfileSegment(360, 0, 0, 0));
			}
		}
		/// <summary>
		/// Finds the segment where X[i] &lt; position &lt;= X[i+1] and interpolates its High, Mid
		/// and Low values. A position of exactly 0, or one past the last X, matches no segment, so
		/// all three stay 0 and the result is 0.
		/// </summary>
		public double InterpolateProfile(double position, double ratio)
		{
			InitialiseProfile();
			double result = 0.0;
			double highValue, midValue, lowValue;
			highValue = midValue = lowValue = 0.0;
			if (position < 0)
			{
				return result;
			}
			for (int i = 0; i < otherPoints.Count - 1; i++)
			{
				if (otherPoints[i].X < position && position <= otherPoints[i + 1].X)
				{
					highValue = Geometry.Interpolate(otherPoints[i].X, otherPoints[i].High, otherPoints[i + 1].X, otherPoints[i + 1].High, position);
					midValue = Geometry.Interpolate(otherPoints[i].X, otherPoints[i].Mid, otherPoints[i + 1].X, otherPoints[i + 1].Mid, position);
					lowValue = Geometry.Interpolate(otherPoints[i].X, otherPoints[i].Low, otherPoints[i + 1].X, otherPoints[i + 1].Low, position);
				}
			}
			// Ratio 0.4 or more uses High, and below 0.2 uses Low. In between, the result is
			// linear, for example ratio 0.35 gives the value halfway between Mid and High. A NaN
			// ratio fails every test and falls to Low.
			if (ratio >= 0.4)
			{
				result = highValue;
			}
			else if (ratio >= 0.3 && ratio < 0.4)
			{
				result = Geometry.Interpolate(0.4, highValue, 0.3, midValue, ratio);
			}
			else if (ratio >= 0.2 && ratio < 0.3)
			{
				result = Geometry.Interpolate(0.3, midValue, 0.2, lowValue, ratio);
			}
			else
			{
				result = lowValue;
			}

			EN1992_CalcCheck check = new EN1992_CalcCheck(Verbose);
			string text = string.Format(ResourceStrings.ReadString(289003), new object[]
			{
				position,
				ratio,
				Arrow.ToString(),
				result
			});
			check.AddLine(text);
			// The check is always built but kept only when Verbose is set, so the silent lookup in
			// CheckCapacity leaves no entry.
			if (Verbose)
			{
				Checks.Add(check);
			}
			return result;
		}
		public bool CheckCapacity(double strength, double stressRatio, double length, double height, double offset, double key, double ratio, double diameter, double spacing)
		{
			bool passed = true;
			EN1992_CalcCheck check = new EN1992_CalcCheck(Verbose);
			string value = "";
			bool verbose = Verbose;
			// The first calls only supply values for the comparison, so they run with Verbose off
			// and the saved flag is put back afterwards.
			SetVerbose(false);
			double maxDiameter = ReportCrackWidth(strength, stressRatio, length, height, offset, key, ratio);
			double maxSpacing = InterpolateProfile(key, ratio);
			SetVerbose(verbose);
			// Both limits are stored in Result before branching, whichever branch passes.
			Result.CrackWidth = maxDiameter;
			Result.ProfileLimit = maxSpacing;
			// Passes when the given diameter is at or below the computed one, within 0.01;
			// otherwise the spacing must be at or below the profile value, within 0.1. If both fail,
			// both lines are recorded as errors.
			if (diameter < maxDiameter || Math.Abs(diameter - maxDiameter) < 0.01)
			{
				// Called again with the caller's Verbose restored, so any detail it records
				// follows that setting.
				maxDiameter = ReportCrackWidth(strength, stressRatio, length, height, offset, key, ratio);
				value = string.Format(ResourceStrings.ReadString(289175), this.diameterSign.ToString(), diameter, maxDiameter);
				check.AddLine(value);
				passed = true;
			}
			else if (diameter > maxDiameter && (spacing < maxSpacing || Math.Abs(spacing - maxSpacing) < 0.1))
			{
				maxSpacing = InterpolateProfile(key, ratio);
				value = string.Format(ResourceStrings.ReadString(289268), spacing, maxSpacing);
				check.AddLine(value);
				passed = true;
			}
			else
			{
				// On failure both limits are computed again so that each rejected value is
				// reported beside its own limit.
				maxDiameter = ReportCrackWidth(strength, stressRatio, length, height, offset, key, ratio);
				maxSpacing = InterpolateProfile(key, ratio);
				value = string.Format(ResourceStrings.ReadString(289353), this.diameterSign.ToString(), diameter, maxDiameter);
				check.AddLine(value, CheckInfo.Error);
				value = string.Format(ResourceStrings.ReadString(289446), spacing, maxSpacing);
				check.AddLine(value, CheckInfo.Error);
				passed = false;
			}
			Checks.Add(check);
			return passed;
		}
		/// <summary>
		/// Bond strength is 2.25 × eta1 × eta2 × the design tensile strength, after that strength
		/// is capped.
		/// </summary>
		public double ComputeBondStrength(BondInfo bond, double diameter, LoadCategory category)
		{
			string value;
			EN1992_CalcCheck check = new EN1992_CalcCheck(Verbose);
			double tensileStrength = bond.DesignTensileStrength;
			bool verbose = Verbose;
			SetVerbose(false);
			double creepCoefficient = 2.7;
			// The tensile strength is capped at that of a second BondInfo built from the fixed
			// value 2.7 while Verbose is off.
			BondInfo capped = new BondInfo(ResourceStrings.ReadString(147264), creepCoefficient, this);
			tensileStrength = Math.Min(tensileStrength, capped.DesignTensileStrength);
			SetVerbose(verbose);
			// Only LoadCategory.Good gets eta1 = 1.0; every other category gets 0.7.
			double eta1 = (category != LoadCategory.Good) ? 0.7 : 1.0;
			double eta2 = 1.0;
			// Bars larger than 32 reduce eta2 linearly, for example diameter 40 gives (132 − 40) /
			// 100 = 0.92; at exactly 32 it stays 1.0.
			if (diameter > 32.0)
			{
				eta2 = (132.0 - diameter) / 100.0;
				value = string.Format(ResourceStrings.ReadString(289531), this.diameterSign.ToString(), diameter, eta2);
				check.AddLine(value);
			}
			double bondStrength = 2.25 * eta1 * eta2 * tensileStrength;
			value = string.Format(ResourceStrings.ReadString(289624), new object[]
			{
				eta1,
				eta2,
				tensileStrength,
				bondStrength
			});
			check.AddLine(value);
			Checks.Add(check);
			return bondStrength;
		}
		public double ComputeAnchorageLength(BondInfo bond, double diameter, LoadCategory category, double stress)
		{
			string value;
			EN1992_CalcCheck check = new EN1992_CalcCheck(Verbose);
			double bondStrength = ComputeBondStrength(bond, diameter, category);
			// For example, diameter 20, stress 435 and bond strength 2.7 give 20 / 4 × 435 / 2.7 ≈
			// 805.6.
			double requiredLength = diameter / 4.0 * stress / bondStrength;
			value = string.Format(ResourceStrings.ReadString(289826), new object[]
			{
				this.diameterSign.ToString(),
				diameter,
				stress,
				bondStrength,
				requiredLength
			});
			check.AddLine(value);
			Checks.Add(check);
			return requiredLength;
		}
		/// <summary>
		/// Convenience overload that drops the unfloored length and returns only the design length.
		/// </summary>
		public double ComputeDesignCapacity(BondInfo bond, double diameter, LoadCategory category, double stress, RestraintCondition condition, double cover, double transverseFactor, double transverseArea, double minTransverseArea)
		{
			double result;
			return this.ComputeDesignCapacity(bond, diameter, category, stress, condition, cover, transverseFactor, transverseArea, minTransverseArea, out result);
		}
		public double ComputeDesignCapacity(BondInfo bond, double diameter, LoadCategory category, double stress, RestraintCondition condition, double cover, double transverseFactor, double transverseArea, double minTransverseArea, out double length)
		{
			string value;
			EN1992_CalcCheck check = new EN1992_CalcCheck(Verbose);
			double alpha1 = 1.0;
			// Cover must be strictly greater than three diameters for alpha1 to drop to 0.7.
			if (cover > 3.0 * diameter)
			{
				alpha1 = 0.7;
			}
			double alpha2;
			if (condition == RestraintCondition.Straight)
			{
				// For straight bars with cover 40 and diameter 16, alpha2 = 1 − 0.15 × 24 / 16 =
				// 0.775, which lies inside the 0.7 to 1.0 clamp.
				alpha2 = 1.0 - 0.15 * (cover - diameter) / diameter;
				alpha2 = Math.Max(alpha2, 0.7);
				alpha2 = Math.Min(alpha2, 1.0);
				value = string.Format(ResourceStrings.ReadString(289994), new object[]
				{
					this.diameterSign.ToString(),
					cover,
					diameter,
					alpha2
				});
			}
			else
			{
				// Other conditions measure cover beyond three diameters, so cover 40 and diameter
				// 16 give 1.075, which is clamped to 1.0.
				alpha2 = 1.0 - 0.15 * (cover - 3.0 * diameter) / diameter;
				alpha2 = Math.Max(alpha2, 0.7);
				alpha2 = Math.Min(alpha2, 1.0);
				value = string.Format(ResourceStrings.ReadString(290136), new object[]
				{
					this.diameterSign.ToString(),
					cover,
					diameter,
					alpha2
				});
			}
			check.AddLine(value);
			// Lambda is the transverse area in excess of the minimum, divided by one bar's area; a
			// negative excess pushes alpha3 above 1, where it is clamped.
			double lambda = (transverseArea - minTransverseArea) / this.CircularArea(diameter);
			double alpha3 = 1.0 - transverseFactor * lambda;
			alpha3 = Math.Max(alpha3, 0.7);
			alpha3 = Math.Min(alpha3, 1.0);
			value = string.Format(ResourceStrings.ReadString(290288), transverseFactor, lambda, alpha3);
			check.AddLine(value);
			// Fixed at 1, so they leave the product unchanged.
			double alpha4 = 1.0;
			double alpha5 = 1.0;
			double requiredLength = this.ComputeAnchorageLength(bond, diameter, category, stress);
			// For example, diameter 12 and required length 300 give max(90, 120, 100) = 120.
			double minimumLength = Math.Max(0.3 * requiredLength, Math.Max(10.0 * diameter, 100.0));
			value = string.Format(ResourceStrings.ReadString(290397), new object[]
			{
				this.diameterSign.ToString(),
				requiredLength,
				diameter,
				minimumLength
			});
			check.AddLine(value);
			// Only alpha2 × alpha3 × alpha5 is floored at 0.7, so alpha1 = 0.7 can still bring the
			// overall factor down to 0.49. The out value is this length before the minimum is
			// applied.
			length = alpha1 * Math.Max(alpha2 * alpha3 * alpha5, 0.7) * alpha4 * requiredLength;
			double designLength = Math.Max(length, minimumLength);
			// The last argument picks one of two texts depending on whether the minimum length
			// governs.
			value = string.Format(ResourceStrings.ReadString(290605), new object[]
			{
				alpha1,
				alpha2,
				alpha3,
				alpha4,
				alpha5,
				requiredLength,
				length,
				(length < minimumLength) ? ResourceStrings.ReadString(36493) : ResourceStrings.ReadString(21783)
			});
			check.AddLine(value);
			value = string.Format(ResourceStrings.ReadString(290893), this.Arrow.ToString(), designLength);
			check.AddLine(value);
			Checks.Add(check);
			return designLength;
		}
		public double CircularArea(double diameter)
		{
			return Math.PI * diameter * diameter / 4.0;
		}
		/// <summary>
		/// Takes the larger of the strength-based and ratio-based minimum areas, for example mean
		/// tensile 2.9, yield 500, width 1000 and depth 200 give max(301.6, 260) = 301.6.
		/// </summary>
		public double ComputeMinimumSteelArea(BondInfo bond, CrackLimitInfo crackInfo, double width, double depth, double requiredArea)
		{
			double minimumArea = 0.0;
			string value;
			EN1992_CalcCheck check = new EN1992_CalcCheck(Verbose);
			double meanTensile = bond.MeanTensileStrength;
			double yieldStrength = crackInfo.YieldStrength;
			double minimumByStrength = 0.26 * meanTensile / yieldStrength * width * depth;
			double minimumByRatio = 0.0013 * width * depth;
			minimumArea = Math.Max(minimumByStrength, minimumByRatio);
			check.AddLine(string.Empty);
			value = string.Format(ResourceStrings.ReadString(290934), new object[]
			{
				meanTensile,
				yieldStrength,
				width,
				depth,
				minimumByStrength,
				minimumByRatio
			});
			check.AddLine(value);
			check.AddRemark(string.Empty);
			// The minimum is then capped at 1.2 times the required area, so a required area of 200
			// lowers 301.6 to 240, and a required area of 0 gives 0.
			if (minimumArea > 1.2 * requiredArea)
			{
				minimumArea = 1.2 * requiredArea;
				value = string.Format(ResourceStrings.ReadString(291238), requiredArea, minimumArea);
				check.AddLine(value);
			}
			Checks.Add(check);
			return minimumArea;
		}
	}
}
