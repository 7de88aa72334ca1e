/*
 * Gives the minute period for each band level and fills the curveKind01 point list with a fixed
 * table of CurvePoint rows. GetMinutes is a pure lookup with no shared state. Initialize calls
 * LoadCurve02 and then LoadCurve01. LoadCurve01 writes only to curveKind01, and only when that
 * list is empty.
 */
using DevExpress.XtraBars;
using DevExpress.XtraBars.Ribbon;
using System.Windows.Forms;

namespace App.Tables
{
	public partial class CurveTable
	{
		/// <summary>
		/// Several bands share a period, for example Band01, Band02, Band12 and Band16 all give 30
		/// minutes.
		/// </summary>
		public double GetMinutes(Level level)
		{
			// Each listed level returns a fixed value from 30, 60, 90, 120, 180 or 240. Only
			// Band10 gives 180 and only Band11 gives 240. The integer literals are widened to the
			// double return type.
			switch (level)
			{
				case Level.Band01:
				return 30;
				case Level.Band02:
				return 30;
				case Level.Band03:
				return 60;
				case Level.Band04:
				return 90;
				case Level.Band05:
				return 60;
				case Level.Band06:
				return 90;
				case Level.Band07:
				return 120;
				case Level.Band08:
				return 90;
				case Level.Band09:
				return 120;
				case Level.Band10:
				return 180;
				case Level.Band11:
				return 240;
				case Level.Band12:
				return 30;
				case Level.Band13:
				return 60;
				case Level.Band14:
				return 90;
				case Level.Band15:
				return 120;
				case Level.Band16:
				return 30;
				case Level.Band17:
				return 60;
				case Level.Band18:
				return 90;
				case Level.Band19:
				return 120;
				// Any level not listed here, including one added to Level later, gets 0 minutes
				// rather than an exception.
				default:
				return 0;
			}
		}
		/// <summary>
		/// Because of the Count == 0 guard, repeated calls never duplicate rows. A list that
		/// already holds any rows, even a partial set, is left exactly as it is.
		/// </summary>
		private void LoadCurve01()
		{
			if (curveKind01.Count == 0)
			{
				// The 44 rows come in four runs by first argument: 700 (13 rows), 600 (12), 500
				// (11) and 400 (8). Each run starts with third value 75 and ends with second value
				// 40. Within a run the second value never falls and the third value only falls,
				// for example 700 goes from (3.1, 75) to (40, 4.6).
				curveKind01.Add(new CurvePoint(700, 3.1, 75));
				curveKind01.Add(new CurvePoint(700, 3.1, 50));
				curveKind01.Add(new CurvePoint(700, 4.1, 35));
				curveKind01.Add(new CurvePoint(700, 5.4, 25));
				curveKind01.Add(new CurvePoint(700, 6.6, 20));
				curveKind01.Add(new CurvePoint(700, 8.7, 15));
				curveKind01.Add(new CurvePoint(700, 10, 13.2));
				curveKind01.Add(new CurvePoint(700, 13, 10));
				curveKind01.Add(new CurvePoint(700, 15, 8.8));
				curveKind01.Add(new CurvePoint(700, 20, 6.9));
				curveKind01.Add(new CurvePoint(700, 25, 5.7));
				curveKind01.Add(new CurvePoint(700, 30, 5.1));
				curveKind01.Add(new CurvePoint(700, 40, 4.6));
				curveKind01.Add(new CurvePoint(600, 7.8, 75));
				curveKind01.Add(new CurvePoint(600, 7.9, 60));
				curveKind01.Add(new CurvePoint(600, 8.6, 45));
				curveKind01.Add(new CurvePoint(600, 10.2, 35));
				curveKind01.Add(new CurvePoint(600, 11.2, 30));
				curveKind01.Add(new CurvePoint(600, 12.8, 25));
				curveKind01.Add(new CurvePoint(600, 15.9, 20));
				curveKind01.Add(new CurvePoint(600, 20, 15.9));
				curveKind01.Add(new CurvePoint(600, 25, 13.4));
				curveKind01.Add(new CurvePoint(600, 30, 12));
				curveKind01.Add(new CurvePoint(600, 35, 11.2));
				curveKind01.Add(new CurvePoint(600, 40, 11));
				curveKind01.Add(new CurvePoint(500, 13.7, 75));
				curveKind01.Add(new CurvePoint(500, 13.7, 65));
				curveKind01.Add(new CurvePoint(500, 14.8, 50));
				curveKind01.Add(new CurvePoint(500, 16.5, 40));
				curveKind01.Add(new CurvePoint(500, 18.2, 35));
				curveKind01.Add(new CurvePoint(500, 20, 31.1));
				curveKind01.Add(new CurvePoint(500, 20.8, 30));
				curveKind01.Add(new CurvePoint(500, 24.7, 25));
				curveKind01.Add(new CurvePoint(500, 30, 21.7));
				curveKind01.Add(new CurvePoint(500, 35, 20.2));
				curveKind01.Add(new CurvePoint(500, 40, 19.8));
				curveKind01.Add(new CurvePoint(400, 22.2, 75));
				curveKind01.Add(new CurvePoint(400, 22.2, 70));
				curveKind01.Add(new CurvePoint(400, 22.9, 60));
				curveKind01.Add(new CurvePoint(400, 24.7, 50));
				curveKind01.Add(new CurvePoint(400, 26.5, 45));
				curveKind01.Add(new CurvePoint(400, 29.3, 40));
				curveKind01.Add(new CurvePoint(400, 34.5, 35));
				curveKind01.Add(new CurvePoint(400, 40, 33.7));
			}
		}
		/// <summary>
		/// Running this more than once adds no further rows to curveKind01, since LoadCurve01 fills
		/// only an empty list.
		/// </summary>
		private void Initialize()
		{
			// LoadCurve02 runs first, so if curveKind01 already holds rows afterwards, LoadCurve01
			// adds nothing.
			LoadCurve02();
			LoadCurve01();
		}
    }
}
