/*
 * Holds the data behind the EN 1992-1-2 charts: one list of isotherm points per Annex A band, plus
 * DataPoint rows of steel reduction Table 3.2a. The band lists start empty. Loaders are present
 * for bands 08, 09, 11, 12, 14 and 16 to 19; each one fills its list from GenerateCurve for the
 * matching band, only while that list is empty. Text keeps the message resources passed to the
 * constructor.
 */
using System.Collections.Generic;

namespace App.Tables
{
    public partial class CurveTable
    {
        /// <summary>
        /// One band per EN 1992-1-2 Annex A chart: Band01 to Band11 beams, Band12 to Band15 square
        /// columns, Band16 to Band19 circular columns.
        /// </summary>
        public enum Level
        {
            /// <summary>
            /// GenerateCurve compares levels by their declared order (&gt;= Band12 for square
            /// columns, &gt;= Band16 for circular ones). Inserting or reordering bands therefore
            /// changes which geometry each band gets.
            /// </summary>
            Band01, Band02, Band03, Band04, Band05, Band06, Band07, Band08, Band09, Band10,
            Band11, Band12, Band13, Band14, Band15, Band16, Band17, Band18, Band19
        }

        /// <summary>
        /// One point of an isotherm: Station is its temperature in °C, X and Y its position in mm.
        /// </summary>
        public class CurvePoint
        {
            public double Station;
            /// <summary>
            /// X and Y stay writable because GenerateCurve clamps them on each point while it
            /// orders a run, before the point is added to the chart.
            /// </summary>
            public double X;
            public double Y;

            public CurvePoint(double station, double x, double y)
            {
                Station = station;
                X = x;
                Y = y;
            }
        }

        /// <summary>
        /// One row of EN 1992-1-2 Table 3.2a: the temperature and the factors fsy,θ/fyk, fsp,θ/fyk
        /// and Es,θ/Es, each for hot-rolled and for cold-worked steel.
        /// </summary>
        public class DataPoint
        {
            public double Temperature;
            public double Strength;
            public double ColdWorkedStrength;
            public double ProportionalLimit;
            public double ColdWorkedProportionalLimit;
            public double Modulus;
            public double ColdWorkedModulus;

            public DataPoint(double temperature, double strength, double coldWorkedStrength, double proportionalLimit,
                double coldWorkedProportionalLimit, double modulus, double coldWorkedModulus)
            {
                Temperature = temperature;
                Strength = strength;
                ColdWorkedStrength = coldWorkedStrength;
                ProportionalLimit = proportionalLimit;
                ColdWorkedProportionalLimit = coldWorkedProportionalLimit;
                Modulus = modulus;
                ColdWorkedModulus = coldWorkedModulus;
            }
        }

        public MessageResources Text;

        /// <summary>
        /// There is one list per Level, numbered like the bands. Each loader puts GenerateCurve's
        /// result for a band into the list with the same number.
        /// </summary>
        private List<CurvePoint> curveKind01 = new List<CurvePoint>();
        private List<CurvePoint> curveKind02 = new List<CurvePoint>();
        private List<CurvePoint> curveKind03 = new List<CurvePoint>();
        private List<CurvePoint> curveKind04 = new List<CurvePoint>();
        private List<CurvePoint> curveKind05 = new List<CurvePoint>();
        private List<CurvePoint> curveKind06 = new List<CurvePoint>();
        private List<CurvePoint> curveKind07 = new List<CurvePoint>();
        private List<CurvePoint> curveKind08 = new List<CurvePoint>();
        private List<CurvePoint> curveKind09 = new List<CurvePoint>();
        private List<CurvePoint> curveKind10 = new List<CurvePoint>();
        private List<CurvePoint> curveKind11 = new List<CurvePoint>();
        private List<CurvePoint> curveKind12 = new List<CurvePoint>();
        private List<CurvePoint> curveKind13 = new List<CurvePoint>();
        private List<CurvePoint> curveKind14 = new List<CurvePoint>();
        private List<CurvePoint> curveKind15 = new List<CurvePoint>();
        private List<CurvePoint> curveKind16 = new List<CurvePoint>();
        private List<CurvePoint> curveKind17 = new List<CurvePoint>();
        private List<CurvePoint> curveKind18 = new List<CurvePoint>();
        private List<CurvePoint> curveKind19 = new List<CurvePoint>();

        private List<CurvePoint> Crossings = new List<CurvePoint>();
        private double maxFirstValue;
        private double maxSecondValue;
        private List<DataPoint> samples = new List<DataPoint>();

        public CurveTable(MessageResources resources)
        {
            Text = resources;
        }

        // The charts without stored points are calculated once, on the first call.
        private void LoadCurve08()
        {
            // The first call fills the list, and later calls find it filled and return at once. If
            // GenerateCurve returned no points, the guard would stay open and the chart would be
            // calculated again on every call.
            if (curveKind08.Count == 0)
                curveKind08.AddRange(GenerateCurve(Level.Band08));
        }

        private void LoadCurve09()
        {
            if (curveKind09.Count == 0)
                curveKind09.AddRange(GenerateCurve(Level.Band09));
        }

        private void LoadCurve11()
        {
            if (curveKind11.Count == 0)
                curveKind11.AddRange(GenerateCurve(Level.Band11));
        }

        /// <summary>
        /// Band12 is the first square-column band. From here on GenerateCurve models a quarter
        /// section, so the grid covers only half the height.
        /// </summary>
        private void LoadCurve12()
        {
            if (curveKind12.Count == 0)
                curveKind12.AddRange(GenerateCurve(Level.Band12));
        }

        private void LoadCurve14()
        {
            if (curveKind14.Count == 0)
                curveKind14.AddRange(GenerateCurve(Level.Band14));
        }

        private void LoadCurve16()
        {
            if (curveKind16.Count == 0)
                curveKind16.AddRange(GenerateCurve(Level.Band16));
        }

        private void LoadCurve17()
        {
            if (curveKind17.Count == 0)
                curveKind17.AddRange(GenerateCurve(Level.Band17));
        }

        private void LoadCurve18()
        {
            if (curveKind18.Count == 0)
                curveKind18.AddRange(GenerateCurve(Level.Band18));
        }

        /// <summary>
        /// For circular bands GenerateCurve adds 19 points per isotherm. The first run is the
        /// surface at its own temperature, drawn at the full radius.
        /// </summary>
        private void LoadCurve19()
        {
            if (curveKind19.Count == 0)
                curveKind19.AddRange(GenerateCurve(Level.Band19));
        }

        private void PrepareStartup()
        {
        }

        private void CompleteStartup()
        {
        }

        private void ProcessTable()
        {
        }
    }
}
