/*
 * Supplies high-temperature reduction coefficients for concrete. A table that fills itself when
 * empty gives residual strength and modulus by interpolating between rows, and a piecewise formula
 * gives the compressive factor. Point curves for each level are loaded through GetCurve when
 * requested, and ComputeForStation reads two coefficients from one curve at a station.
 * ComputeDefault fixes that station at 500, and ComputeBetween blends two levels' defaults by
 * thickness. ComputeForStation overwrites the shared fields maxFirstValue and maxSecondValue on
 * every call, so they hold the extremes of the last curve read.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraPrinting;
using DevExpress.XtraBars;

namespace App.Tables
{
    public partial class CurveTable
    {
		/// <summary>
		/// 初始化《混凝土温度等级折减系数》数值坐标表
		/// </summary>
		public void EnsureSamplesLoaded()
		{
			// The table is filled only while it is empty, so repeated calls keep the first 13
			// rows. Rows must stay in ascending temperature order because ComputeFactors scans
			// adjacent pairs.
			if(samples.Count==0)
			{
				samples.Add(new CurveTable.DataPoint(20,1,1,1,1,1,1));
				samples.Add(new CurveTable.DataPoint(100,1,1,1,0.96,1,1));
				samples.Add(new CurveTable.DataPoint(200,1,1,0.81,0.92,0.90,0.87));
				samples.Add(new CurveTable.DataPoint(300,1,1,0.61,0.81,0.80,0.72));
				samples.Add(new CurveTable.DataPoint(400,1,0.94,0.42,0.63,0.70,0.56));
				samples.Add(new CurveTable.DataPoint(500,0.78,0.67,0.36,0.44,0.60,0.40));
				samples.Add(new CurveTable.DataPoint(600,0.47,0.40,0.18,0.26,0.31,0.24));
				samples.Add(new CurveTable.DataPoint(700,0.23,0.12,0.07,0.08,0.13,0.08));
				samples.Add(new CurveTable.DataPoint(800,0.11,0.11,0.05,0.06,0.09,0.06));
				samples.Add(new CurveTable.DataPoint(900,0.06,0.08,0.04,0.05,0.07,0.05));
				samples.Add(new CurveTable.DataPoint(1000,0.04,0.05,0.02,0.03,0.04,0.03));
				samples.Add(new CurveTable.DataPoint(1100,0.02,0.03,0.01,0.02,0.02,0.02));
				// The all-zero 1200 row closes the last bracket, and no row lies beyond it.
				samples.Add(new CurveTable.DataPoint(1200,0,0,0,0,0,0));
			}
		}

		/// <summary>
		/// 混凝土残余强度折减系数
		/// </summary>
		public void ComputeFactors(UtlLibrary.Material material,double temperature,out double residualStrength,out double compressiveFactor,out double residualModulus)
		{
			ConcreteDesign.CrackLimitInfo concrete=(ConcreteDesign.CrackLimitInfo)(object)material;
			// All outputs start at zero and stay zero where no bracket or branch applies, that is
			// below 20 or at or above 1200.
			compressiveFactor=residualStrength=residualModulus=0;//混凝土降温,考虑残余强度和残余弹性模量

			EnsureSamplesLoaded();//初始化array

			// Each pair covers the half-open interval [T(i), T(i+1)), so a temperature that equals
			// a row value uses that row as the left end; for example, 200 falls in [200,300). The
			// first match ends the loop.
			for(int i=0;i<samples.Count-1;i++)
			{
				if( samples[i].Temperature<=temperature  && temperature<samples[i+1].Temperature)
				{
					residualStrength=GeometryMath.Interpolate(samples[i].Temperature,samples[i].Strength,
									samples[i+1].Temperature,samples[i+1].Strength,
									temperature);

					residualModulus=GeometryMath.Interpolate(samples[i].Temperature,samples[i].Modulus,
									samples[i+1].Temperature,samples[i+1].Modulus,
									temperature);

					break;
				}
			}

			//混凝土抗压强度温度等级折减系数
			if(20<=temperature && temperature<100)
			{
				compressiveFactor=1;
			}
			else if(100<=temperature && temperature<400)
			{
				// The pieces join without gaps: 1.0 at 100, 0.70 at 400, 0.57 at 500, 0.10 at 700
				// and 0 at 1200. For example, 250 gives 0.70-0.30*(-150)/300 = 0.85.
				compressiveFactor=0.70-0.30*(temperature-400)/300;
			}
			else if(400<=temperature && temperature<500)
			{
				compressiveFactor=0.57-0.13*(temperature-500)/100;
			}
			else if(500<=temperature && temperature<700)
			{
				compressiveFactor=0.10-0.47*(temperature-700)/200;
			}
			else if(700<=temperature && temperature<1200)
			{
				compressiveFactor=0.10*(1200-temperature)/500;
			}

		}


		/// <summary>
		/// 高温时混凝土强度折减系数
		/// </summary>
		public List< CurveTable.CurvePoint > GetCurve( CurveTable.Level level )
		{
			// Each case loads its curve list before returning it, and any level without a case
			// returns null.
			switch(level)
			{
				case CurveTable.Level.Band01:
					LoadCurve01();
					return curveKind01;
				case CurveTable.Level.Band02:
					LoadCurve02();
					return curveKind02;
				case CurveTable.Level.Band03:
					LoadCurve03();
					return curveKind03;
				case CurveTable.Level.Band04:
					LoadCurve04();
					return curveKind04;
				case CurveTable.Level.Band05:
					LoadCurve05();
					return curveKind05;
				case CurveTable.Level.Band06:
					LoadCurve06();
					return curveKind06;
				case CurveTable.Level.Band07:
					LoadCurve07();
					return curveKind07;
				case CurveTable.Level.Band08:
					LoadCurve08();
					return curveKind08;	
				case CurveTable.Level.Band09:
					LoadCurve09();
					return curveKind09;
				case CurveTable.Level.Band10:
					LoadCurve10();
					return curveKind10;
				case CurveTable.Level.Band11:
					LoadCurve11();
					return curveKind11;
				case CurveTable.Level.Band12:
					LoadCurve12();
					return curveKind12;
				case CurveTable.Level.Band13:
					LoadCurve13();
					return curveKind13;
				case CurveTable.Level.Band14:
					LoadCurve14();
					return curveKind14;
				case CurveTable.Level.Band15:
					LoadCurve15();
					return curveKind15;
				case CurveTable.Level.Band16:
					LoadCurve16();
					return curveKind16;	
				case CurveTable.Level.Band17:
					LoadCurve17();
					return curveKind17;
				case CurveTable.Level.Band18:
					LoadCurve18();
					return curveKind18 ;
				case CurveTable.Level.Band19:
					LoadCurve19();
					return curveKind19;
			}
			return null;
		}

		//缺省的指定温度的高温折减系数--使用500度时的值
		public void ComputeDefault(CurveTable.Level level,out double firstValue,out double secondValue)
		{
			ComputeForStation(level,500,out firstValue,out secondValue);
		}

		//两种组态之间的高温折减系数
		public void ComputeBetween(CurveTable.Level first,CurveTable.Level second,double thickness,out double firstValue,out double secondValue)
		{
			// Equal levels skip blending and return that level's own default pair.
			if(first==second)
			{
				ComputeDefault(first,out firstValue,out secondValue);
				return;
			}

			double c1First,c2First,c1Second,c2Second;
			ComputeDefault(first,out c1First,out c2First);
			ComputeDefault(second,out c1Second,out c2Second);

			double ta=GetWidth(first),tb=GetWidth(second);
			double ca=ResolveClamped(first,10,10),cb=ResolveClamped(second,10,10);

			firstValue=0;
			secondValue=0;
			// Interpolation runs only when the thickness lies between the two widths inclusive, in
			// either order, so the widths need not be sorted.
			if( (thickness>=ta && thickness<=tb) ||
				(thickness>=tb && thickness<=ta)     )
			{
				firstValue=GeometryMath.Interpolate
						(ta,c1First,tb,c1Second,thickness);

				secondValue=GeometryMath.Interpolate
						(ta,c2First,tb,c2Second,thickness);
				return;
			}

			// Outside that range the larger coefficient of the two levels is taken rather than
			// extrapolated; for example, 0.4 and 0.6 give 0.6.
			firstValue=Math.Max(c1First,c1Second);
			secondValue=Math.Max(c2First,c2Second);
		}

		/// <summary>
		/// 通用的指定温度点下的高温折减系数
		/// </summary>
		public void ComputeForStation(CurveTable.Level level,double station,out double firstValue,out double secondValue)
		{
			List< CurveTable.CurvePoint > curve = GetCurve(level);

			firstValue=secondValue=0;
			// The maxima are taken over every point of the curve at all stations. They start from
			// zero, so negative coordinates never raise them.
			maxFirstValue=maxSecondValue=0;
			for(int i=0;i<curve.Count;i++)
			{
				maxFirstValue=Math.Max(maxFirstValue,curve[i].X);
				maxSecondValue=Math.Max(maxSecondValue,curve[i].Y);
			}

			// These four levels skip the intersection step. The first point with X 0 at station
			// 500 sets both outputs to maxSecondValue minus its Y, whatever the station argument
			// is. With no such point, both outputs stay zero.
			if(level==CurveTable.Level.Band16 ||
				level==CurveTable.Level.Band17 ||
				level==CurveTable.Level.Band18 ||
				level==CurveTable.Level.Band19)
			{
				for(int i=0;i<curve.Count;i++)
				{
					if(curve[i].X==0 && 
						curve[i].Station==500)
					{
						secondValue=maxSecondValue-curve[i].Y;
						firstValue=secondValue;
						return;
					}
				}
				return;
			}


			//返回高温折减系数--两个方向上c1和c2数值
			double[] lineStart=new double[3];
			double[] lineEnd=new double[3];
			double[] segmentStart=new double[3];
			double[] segmentEnd=new double[3];
			double[] intersection=new double[3];

			// Points carry a third component of 1. Direction 0 uses the horizontal line y =
			// maxSecondValue-1 and keeps the crossing's X as c1, and direction 1 uses the vertical
			// line x = maxFirstValue-1 and keeps the crossing's Y as c2. For example,
			// maxSecondValue 5 gives y = 4, which a segment from (2,3) to (4,5) crosses at x = 3.
			for(int direction=0;direction<2;direction++)
			{
				if(direction==0)		//c1
				{
					lineStart[0]=0;
					lineStart[1]=maxSecondValue-1;
					lineStart[2]=1;
					lineEnd[0]=99999;
					lineEnd[1]=maxSecondValue-1;
					lineEnd[2]=1;
				}
				else		//c2
				{
					lineStart[0]=maxFirstValue-1;
					lineStart[1]=0;
					lineStart[2]=1;
					lineEnd[0]=maxFirstValue-1;
					lineEnd[1]=99999;
					lineEnd[2]=1;
				}

				double crossingX=0;
				double crossingY=0;
				for(int i=0;i<curve.Count-1;i++)
				{
					// Only consecutive points that both lie at the requested station form a
					// segment, so each station's points must be stored next to each other in
					// drawing order.
					if(curve[i].Station==station  && 
						curve[i+1].Station==station )
					{
						segmentStart[0]=curve[i].X;
						segmentStart[1]=curve[i].Y;
						segmentStart[2]=1;

						segmentEnd[0]=curve[i+1].X;
						segmentEnd[1]=curve[i+1].Y;
						segmentEnd[2]=1;

						// A crossing is recorded only when IntersectLines returns 100. Later
						// matching segments overwrite earlier ones, so the last one wins, and
						// without any crossing the result stays zero.
						if(GeometryMath.IntersectLines(lineStart,
							lineEnd,segmentStart,
							segmentEnd,intersection)==100)
						{
							crossingX=intersection[0];
							crossingY=intersection[1];
						}
					}
				}

				if(direction==0)
					firstValue=crossingX;
				else
					secondValue=crossingY;
			}
		}

    }
}
