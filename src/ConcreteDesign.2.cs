using EN1992Library;
using System;
using System.Linq;

namespace App.Tables
{
	public partial class ConcreteDesign
	{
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
		public double InterpolateProfile(double position, double ratio)
		{
			InitialiseProfile();
			double d2 = 0.0;
			double d3, d4, d5;
			d3 = d4 = d5 = 0.0;
			// A negative position returns 0 without recording a check line.
			if (position < 0)
			{
				return d2;
			}
			// Each interval excludes its lower position and includes its upper one. If no interval
			// matches, the three band values stay 0 and the result is 0.
			for (int i = 0; i < otherPoints.Count - 1; i++)
			{
				if (otherPoints[i].X < position && position <= otherPoints[i + 1].X)
				{
					d3 = Geometry.Interpolate(otherPoints[i].X, otherPoints[i].High, otherPoints[i + 1].X, otherPoints[i + 1].High, position);
					d4 = Geometry.Interpolate(otherPoints[i].X, otherPoints[i].Mid, otherPoints[i + 1].X, otherPoints[i + 1].Mid, position);
					d5 = Geometry.Interpolate(otherPoints[i].X, otherPoints[i].Low, otherPoints[i + 1].X, otherPoints[i + 1].Low, position);
				}
			}
			// A ratio of 0.4 or more takes the high band, below 0.2 the low band. In between, it
			// blends high with mid, or mid with low.
			if (ratio >= 0.4)
			{
				d2 = d3;
			}
			else if (ratio >= 0.3 && ratio < 0.4)
			{
				d2 = Geometry.Interpolate(0.4, d3, 0.3, d4, ratio);
			}
			else if (ratio >= 0.2 && ratio < 0.3)
			{
				d2 = Geometry.Interpolate(0.3, d4, 0.2, d5, ratio);
			}
			else
			{
				d2 = d5;
			}

			EN1992_CalcCheck EN1992_CalcCheck = new EN1992_CalcCheck(Verbose);
			string text = string.Format(ResourceStrings.ReadString(289003), new object[]
			{
				position,
				ratio,
				Label.ToString(),
				d2
			});
			EN1992_CalcCheck.AddLine(text);
			if (Verbose)
			{
				Checks.Add(EN1992_CalcCheck);
			}
			return d2;
		}
		public bool CheckCapacity(double width, double height, double cover, double diameter, double depth, double position, double ratio, double crackWidth, double limit)
		{
			bool flag = true;
			EN1992_CalcCheck EN1992_CalcCheck = new EN1992_CalcCheck(Verbose);
			string value = "";
			bool flag2 = Verbose;
			// Verbose is switched off for the first pass so these calls record no check lines; the
			// branch below repeats only the calls whose lines it wants, and Result keeps the
			// silent values.
			SetVerbose(false);
			double num = ReportCrackWidth(width, height, cover, diameter, depth, position, ratio);
			double num2 = InterpolateProfile(position, ratio);
			SetVerbose(flag2);
			Result.CrackWidth = num;
			Result.ProfileLimit = num2;
			// Passes when the given crack width is at or below the computed one, within 0.01;
			// otherwise the limit must be at or below the profile value, within 0.1. If both fail,
			// both lines are recorded as errors.
			if (crackWidth < num || Math.Abs(crackWidth - num) < 0.01)
			{
				num = ReportCrackWidth(width, height, cover, diameter, depth, position, ratio);
				value = string.Format(ResourceStrings.ReadString(289175), this.lengthUnit.ToString(), crackWidth, num);
				EN1992_CalcCheck.AddLine(value);
				flag = true;
			}
			else if (crackWidth > num && (limit < num2 || Math.Abs(limit - num2) < 0.1))
			{
				num2 = InterpolateProfile(position, ratio);
				value = string.Format(ResourceStrings.ReadString(289268), limit, num2);
				EN1992_CalcCheck.AddLine(value);
				flag = true;
			}
			else
			{
				num = ReportCrackWidth(width, height, cover, diameter, depth, position, ratio);
				num2 = InterpolateProfile(position, ratio);
				value = string.Format(ResourceStrings.ReadString(289353), this.lengthUnit.ToString(), crackWidth, num);
				EN1992_CalcCheck.AddLine(value, CheckInfo.Error);
				value = string.Format(ResourceStrings.ReadString(289446), limit, num2);
				EN1992_CalcCheck.AddLine(value, CheckInfo.Error);
				flag = false;
			}
			Checks.Add(EN1992_CalcCheck);
			return flag;
		}
		public double ComputeBondStrength(BondInfo bond, double diameter, LoadCategory category)
		{
			string value;
			EN1992_CalcCheck EN1992_CalcCheck = new EN1992_CalcCheck(Verbose);
			double num = bond.DesignTensileStrength;
			bool verbose = Verbose;
			SetVerbose(false);
			double cappedStrength = 2.7;
			BondInfo capped = new BondInfo(ResourceStrings.ReadString(147264), cappedStrength, this);
			// The design tensile strength is capped at that of a BondInfo built from 2.7.
			num = Math.Min(num, capped.DesignTensileStrength);
			SetVerbose(verbose);
			double num2 = (category != LoadCategory.Good) ? 0.7 : 1.0;
			double num3 = 1.0;
			if (diameter > 32.0)
			{
				// For example, diameter 40 gives (132 − 40) / 100 = 0.92.
				num3 = (132.0 - diameter) / 100.0;
				value = string.Format(ResourceStrings.ReadString(289531), this.lengthUnit.ToString(), diameter, num3);
				EN1992_CalcCheck.AddLine(value);
			}
			double num4 = 2.25 * num2 * num3 * num;
			value = string.Format(ResourceStrings.ReadString(289624), new object[]
			{
				num2,
				num3,
				num,
				num4
			});
			EN1992_CalcCheck.AddLine(value);
			Checks.Add(EN1992_CalcCheck);
			return num4;
		}
		public double ComputeAnchorageLength(BondInfo bond, double diameter, LoadCategory category, double stress)
		{
			string value;
			EN1992_CalcCheck EN1992_CalcCheck = new EN1992_CalcCheck(Verbose);
			double num = ComputeBondStrength(bond, diameter, category);
			// For example, diameter 20, stress 435 and bond strength 2.7 give 5 × 161.1 = 805.6. A
			// zero bond strength gives infinity.
			double num2 = diameter / 4.0 * stress / num;
			value = string.Format(ResourceStrings.ReadString(289826), new object[]
			{
				this.lengthUnit.ToString(),
				diameter,
				stress,
				num,
				num2
			});
			EN1992_CalcCheck.AddLine(value);
			Checks.Add(EN1992_CalcCheck);
			return num2;
		}
		public double ComputeDesignCapacity(BondInfo bond, double diameter, LoadCategory category, double stress, RestraintCondition condition, double cover, double transverseFactor, double transverseArea, double minTransverseArea)
		{
			double result;
			return this.ComputeDesignCapacity(bond, diameter, category, stress, condition, cover, transverseFactor, transverseArea, minTransverseArea, out result);
		}
		public double ComputeDesignCapacity(BondInfo bond, double diameter, LoadCategory category, double stress, RestraintCondition condition, double cover, double transverseFactor, double transverseArea, double minTransverseArea, out double length)
		{
			string value;
			EN1992_CalcCheck EN1992_CalcCheck = new EN1992_CalcCheck(Verbose);
			double num = 1.0;
			if (cover > 3.0 * diameter)
			{
				num = 0.7;
			}
			double num2;
			if (condition == RestraintCondition.Straight)
			{
				// For example, cover 50 and diameter 20 give 1 − 0.15 × 30 / 20 = 0.775, kept
				// within 0.7 to 1.0.
				num2 = 1.0 - 0.15 * (cover - diameter) / diameter;
				num2 = Math.Max(num2, 0.7);
				num2 = Math.Min(num2, 1.0);
				value = string.Format(ResourceStrings.ReadString(289994), new object[]
				{
					this.lengthUnit.ToString(),
					cover,
					diameter,
					num2
				});
			}
			else
			{
				num2 = 1.0 - 0.15 * (cover - 3.0 * diameter) / diameter;
				num2 = Math.Max(num2, 0.7);
				num2 = Math.Min(num2, 1.0);
				value = string.Format(ResourceStrings.ReadString(290136), new object[]
				{
					this.lengthUnit.ToString(),
					cover,
					diameter,
					num2
				});
			}
			EN1992_CalcCheck.AddLine(value);
			double num3 = (transverseArea - minTransverseArea) / this.CircularArea(diameter);
			double num4 = 1.0 - transverseFactor * num3;
			num4 = Math.Max(num4, 0.7);
			num4 = Math.Min(num4, 1.0);
			value = string.Format(ResourceStrings.ReadString(290288), transverseFactor, num3, num4);
			EN1992_CalcCheck.AddLine(value);
			double num5 = 1.0;
			double num6 = 1.0;
			double num7 = this.ComputeAnchorageLength(bond, diameter, category, stress);
			// Minimum length is the largest of 0.3 × required length, 10 × diameter and 100. For
			// example, required 805.6 and diameter 20 give max(241.7, 200, 100) = 241.7.
			double num8 = Math.Max(0.3 * num7, Math.Max(10.0 * diameter, 100.0));
			value = string.Format(ResourceStrings.ReadString(290397), new object[]
			{
				this.lengthUnit.ToString(),
				num7,
				diameter,
				num8
			});
			EN1992_CalcCheck.AddLine(value);
			// The combined middle factor never drops below 0.7. The out length is this value
			// before the minimum length is applied.
			length = num * Math.Max(num2 * num4 * num6, 0.7) * num5 * num7;
			double num9 = Math.Max(length, num8);
			value = string.Format(ResourceStrings.ReadString(290605), new object[]
			{
				num,
				num2,
				num4,
				num5,
				num6,
				num7,
				length,
				(length < num8) ? ResourceStrings.ReadString(36493) : ResourceStrings.ReadString(21783)
			});
			EN1992_CalcCheck.AddLine(value);
			value = string.Format(ResourceStrings.ReadString(290893), this.Label.ToString(), num9);
			EN1992_CalcCheck.AddLine(value);
			// Added after the bond and anchorage checks that the nested calls already put in
			// Checks.
			Checks.Add(EN1992_CalcCheck);
			return num9;
		}
		public double CircularArea(double diameter)
		{
			// For example, diameter 20 gives 314.16.
			return 3.1415926535897931 * diameter * diameter / 4.0;
		}
		public double ComputeMinimumSteelArea(BondInfo bond, CrackLimitInfo crackInfo, double width, double depth, double requiredArea)
		{
			double num = 0.0;
			string value;
			EN1992_CalcCheck EN1992_CalcCheck = new EN1992_CalcCheck(Verbose);
			double meanTensile = bond.MeanTensileStrength;
			double yieldStrength = crackInfo.YieldStrength;
			// For example, 0.26 × 2.9 / 500 × 300 × 450 = 203.6, which beats 0.0013 × 135000 =
			// 175.5.
			double num2 = 0.26 * meanTensile / yieldStrength * width * depth;
			double num3 = 0.0013 * width * depth;
			num = Math.Max(num2, num3);
			EN1992_CalcCheck.AddLine(string.Empty);
			value = string.Format(ResourceStrings.ReadString(290934), new object[]
			{
				meanTensile,
				yieldStrength,
				width,
				depth,
				num2,
				num3
			});
			EN1992_CalcCheck.AddLine(value);
			EN1992_CalcCheck.AddRemark(string.Empty);
			// The minimum is capped at 1.2 × the required area, so a required area of 0 returns 0.
			if (num > 1.2 * requiredArea)
			{
				num = 1.2 * requiredArea;
				value = string.Format(ResourceStrings.ReadString(291238), requiredArea, num);
				EN1992_CalcCheck.AddLine(value);
			}
			Checks.Add(EN1992_CalcCheck);
			return num;
		}
	}
}
