/*
 * Fills the partial class's curveKind15 collection once with a fixed table of 192 CurvePoint
 * triples, then calls Reverse on it. The triples fall into nine runs keyed by a first value of 200
 * to 1000 in steps of 100, stored in ascending order. In every run the second value starts at 150
 * and mostly falls, while the third value mostly rises until it reaches 150 on the run's last
 * point. Other members of the class read curveKind15; they should call LoadCurve15 first, or the
 * collection may still be empty.
 */
using System;
using System.Drawing.Design;
using System.Linq;
namespace App.Tables
{
    public partial class CurveTable
    {
        /// <summary>
        /// Takes no input and returns nothing; its only effect is on curveKind15. Because of the
        /// guard below, calling it any number of times gives the same content as calling it once,
        /// so callers can invoke it lazily before each lookup without building up duplicate points.
        /// </summary>
        void LoadCurve15()
        {
            // The table is built only when the collection is empty. A second call leaves it
            // untouched. If anything else has already added even one point, none of these 192
            // points are added and the Reverse below is skipped too.
            if (curveKind15.Count == 0)
            {
                // The first run has a first value of 200 and holds 14 points, before reversal at
                // positions 0 to 13. Its second value falls from 150 to 101.4 while the third
                // value rises from 100.9 to 150. Each point's arguments are passed positionally in
                // the order (first, second, third) used throughout this table.
                curveKind15.Add(new CurvePoint
                    (200, 150, 100.9));
                curveKind15.Add(new CurvePoint
                    (200, 143.1, 101.8));
                curveKind15.Add(new CurvePoint
                    (200, 136.9, 102.7));
                curveKind15.Add(new CurvePoint
                    (200, 130.9, 104.7));
                curveKind15.Add(new CurvePoint
                    (200, 125, 107.1));
                curveKind15.Add(new CurvePoint
                    (200, 120.8, 109.8));
                curveKind15.Add(new CurvePoint
                    (200, 115.4, 113.6));
                curveKind15.Add(new CurvePoint
                    (200, 113, 116.9));
                curveKind15.Add(new CurvePoint
                    (200, 109.1, 121.9));
                curveKind15.Add(new CurvePoint
                    (200, 106.5, 126.6));
                curveKind15.Add(new CurvePoint
                    (200, 103.2, 135.2));
                curveKind15.Add(new CurvePoint
                    (200, 102.3, 140.5));
                curveKind15.Add(new CurvePoint
                    (200, 102, 146.7));
                curveKind15.Add(new CurvePoint
                    (200, 101.4, 150));
                // The 300 run has 22 points, before reversal at positions 14 to 35. At a second
                // value of 150 the third value is 71.9, lower than the 100.9 of the 200 run. The
                // same pattern continues down the table, one value per run: 100.9, 71.9, 53.8,
                // 40.2, 29.9, 21, 13.6, 7.4, 1.5.
                curveKind15.Add(new CurvePoint
                    (300, 150, 71.9));
                curveKind15.Add(new CurvePoint
                    (300, 142.2, 72.5));
                curveKind15.Add(new CurvePoint
                    (300, 134.5, 73.1));
                curveKind15.Add(new CurvePoint
                    (300, 125.5, 74.6));
                curveKind15.Add(new CurvePoint
                    (300, 119.6, 75.7));
                curveKind15.Add(new CurvePoint
                    (300, 115.4, 77.2));
                curveKind15.Add(new CurvePoint
                    (300, 110, 79.3));
                curveKind15.Add(new CurvePoint
                    (300, 104.4, 82));
                curveKind15.Add(new CurvePoint
                    (300, 100.8, 84.3));
                curveKind15.Add(new CurvePoint
                    (300, 97.2, 86.4));
                curveKind15.Add(new CurvePoint
                    (300, 92.7, 89.3));
                curveKind15.Add(new CurvePoint
                    (300, 90.7, 92.6));
                curveKind15.Add(new CurvePoint
                    (300, 85.6, 98.5));
                curveKind15.Add(new CurvePoint
                    (300, 82.9, 102.1));
                curveKind15.Add(new CurvePoint
                    (300, 79.9, 108));
                curveKind15.Add(new CurvePoint
                    (300, 77.2, 115.1));
                curveKind15.Add(new CurvePoint
                    (300, 75.7, 120.1));
                curveKind15.Add(new CurvePoint
                    (300, 74, 126.9));
                curveKind15.Add(new CurvePoint
                    (300, 72.8, 134.6));
                // Here two neighbouring points share the second value 72.8, with third values
                // 134.6 and 138.2. A search keyed on the second value alone will find two matches
                // in this run.
                curveKind15.Add(new CurvePoint
                    (300, 72.8, 138.2));
                curveKind15.Add(new CurvePoint
                    (300, 72.5, 142));
                curveKind15.Add(new CurvePoint
                    (300, 71.9, 150));
                // The 400 run has 22 points, before reversal at positions 36 to 57. Its first two
                // points share the third value 53.8, so the third value is not strictly increasing
                // within a run either.
                curveKind15.Add(new CurvePoint
                    (400, 150, 53.8));
                curveKind15.Add(new CurvePoint
                    (400, 143.4, 53.8));
                curveKind15.Add(new CurvePoint
                    (400, 133.6, 54.1));
                curveKind15.Add(new CurvePoint
                    (400, 123.2, 55.3));
                curveKind15.Add(new CurvePoint
                    (400, 116.9, 56.2));
                curveKind15.Add(new CurvePoint
                    (400, 108.8, 57.7));
                curveKind15.Add(new CurvePoint
                    (400, 102, 59.8));
                curveKind15.Add(new CurvePoint
                    (400, 96, 62.1));
                curveKind15.Add(new CurvePoint
                    (400, 88.9, 64.8));
                curveKind15.Add(new CurvePoint
                    (400, 84.4, 67.5));
                curveKind15.Add(new CurvePoint
                    (400, 80.5, 69.8));
                curveKind15.Add(new CurvePoint
                    (400, 76, 74.6));
                curveKind15.Add(new CurvePoint
                    (400, 70.4, 81.1));
                curveKind15.Add(new CurvePoint
                    (400, 65.9, 87.3));
                curveKind15.Add(new CurvePoint
                    (400, 63.2, 93.5));
                curveKind15.Add(new CurvePoint
                    (400, 59.9, 100.3));
                curveKind15.Add(new CurvePoint
                    (400, 58.4, 108));
                curveKind15.Add(new CurvePoint
                    (400, 57.3, 113.6));
                curveKind15.Add(new CurvePoint
                    (400, 55.5, 123.4));
                curveKind15.Add(new CurvePoint
                    (400, 54.3, 135.5));
                curveKind15.Add(new CurvePoint
                    (400, 54, 140.8));
                curveKind15.Add(new CurvePoint
                    (400, 53.7, 150));
                // The 500 run has 19 points, before reversal at positions 58 to 76. Its third
                // value goes 40.2 and then 39.9 before rising, so even the third value can step
                // back slightly at the start of a run.
                curveKind15.Add(new CurvePoint
                    (500, 150, 40.2));
                curveKind15.Add(new CurvePoint
                    (500, 140.2, 39.9));
                curveKind15.Add(new CurvePoint
                    (500, 129.7, 40.8));
                curveKind15.Add(new CurvePoint
                    (500, 119, 41.4));
                curveKind15.Add(new CurvePoint
                    (500, 107.1, 43.2));
                curveKind15.Add(new CurvePoint
                    (500, 97.5, 45));
                curveKind15.Add(new CurvePoint
                    (500, 85.9, 47.9));
                curveKind15.Add(new CurvePoint
                    (500, 76.6, 52.7));
                curveKind15.Add(new CurvePoint
                    (500, 68.9, 57.1));
                curveKind15.Add(new CurvePoint
                    (500, 62.3, 63));
                curveKind15.Add(new CurvePoint
                    (500, 54.3, 71.9));
                curveKind15.Add(new CurvePoint
                    (500, 50.7, 80.5));
                curveKind15.Add(new CurvePoint
                    (500, 47.7, 87.3));
                curveKind15.Add(new CurvePoint
                    (500, 45, 98.2));
                curveKind15.Add(new CurvePoint
                    (500, 43.2, 108));
                curveKind15.Add(new CurvePoint
                    (500, 41.7, 116.9));
                curveKind15.Add(new CurvePoint
                    (500, 41.5, 127.8));
                curveKind15.Add(new CurvePoint
                    (500, 40.6, 138.5));
                curveKind15.Add(new CurvePoint
                    (500, 40.6, 150));
                // The 600 run has 24 points, before reversal at positions 77 to 100. Its first
                // three points all carry the third value 29.9 while the second value falls from
                // 150 to 133.6.
                curveKind15.Add(new CurvePoint
                    (600, 150, 29.9));
                curveKind15.Add(new CurvePoint
                    (600, 144, 29.9));
                curveKind15.Add(new CurvePoint
                    (600, 133.6, 29.9));
                curveKind15.Add(new CurvePoint
                    (600, 121.7, 30.5));
                curveKind15.Add(new CurvePoint
                    (600, 109.1, 31.7));
                curveKind15.Add(new CurvePoint
                    (600, 99.3, 32.5));
                curveKind15.Add(new CurvePoint
                    (600, 89.5, 34));
                curveKind15.Add(new CurvePoint
                    (600, 79, 36.7));
                curveKind15.Add(new CurvePoint
                    (600, 70.4, 40.2));
                curveKind15.Add(new CurvePoint
                    (600, 60.5, 44.1));
                curveKind15.Add(new CurvePoint
                    (600, 57, 46.7));
                curveKind15.Add(new CurvePoint
                    (600, 53.4, 50));
                curveKind15.Add(new CurvePoint
                    (600, 49.8, 53.6));
                curveKind15.Add(new CurvePoint
                    (600, 44.4, 60.7));
                curveKind15.Add(new CurvePoint
                    (600, 40.9, 68));
                curveKind15.Add(new CurvePoint
                    (600, 38.8, 74.3));
                curveKind15.Add(new CurvePoint
                    (600, 35.5, 84.9));
                curveKind15.Add(new CurvePoint
                    (600, 33.7, 92.3));
                curveKind15.Add(new CurvePoint
                    (600, 32.2, 102.7));
                curveKind15.Add(new CurvePoint
                    (600, 31.6, 109.8));
                curveKind15.Add(new CurvePoint
                    (600, 30.7, 122.5));
                curveKind15.Add(new CurvePoint
                    (600, 30.1, 135.2));
                curveKind15.Add(new CurvePoint
                    (600, 29.8, 141.7));
                curveKind15.Add(new CurvePoint
                    (600, 29.5, 150));
                // The 700 run is the longest, with 26 points, before reversal at positions 101 to
                // 126. Near its end the second value goes 21.2, 21.5 and 21.2 while the third
                // value keeps rising to 150. Code that looks up by the second value in this run
                // cannot rely on a strict order.
                curveKind15.Add(new CurvePoint
                    (700, 150, 21));
                curveKind15.Add(new CurvePoint
                    (700, 135.1, 21.3));
                curveKind15.Add(new CurvePoint
                    (700, 120.2, 21.6));
                curveKind15.Add(new CurvePoint
                    (700, 109.4, 22.2));
                curveKind15.Add(new CurvePoint
                    (700, 98.4, 23.4));
                curveKind15.Add(new CurvePoint
                    (700, 85.3, 24.6));
                curveKind15.Add(new CurvePoint
                    (700, 77.2, 25.7));
                curveKind15.Add(new CurvePoint
                    (700, 69.5, 28.1));
                curveKind15.Add(new CurvePoint
                    (700, 64.4, 29.3));
                curveKind15.Add(new CurvePoint
                    (700, 57.3, 31.7));
                curveKind15.Add(new CurvePoint
                    (700, 54.9, 32.8));
                curveKind15.Add(new CurvePoint
                    (700, 50.7, 34.9));
                curveKind15.Add(new CurvePoint
                    (700, 46.2, 37.9));
                curveKind15.Add(new CurvePoint
                    (700, 42.6, 41.1));
                curveKind15.Add(new CurvePoint
                    (700, 38.8, 45.6));
                curveKind15.Add(new CurvePoint
                    (700, 34.9, 51.5));
                curveKind15.Add(new CurvePoint
                    (700, 31.9, 56.8));
                curveKind15.Add(new CurvePoint
                    (700, 28.9, 66));
                curveKind15.Add(new CurvePoint
                    (700, 27.1, 73.1));
                curveKind15.Add(new CurvePoint
                    (700, 25, 83.1));
                curveKind15.Add(new CurvePoint
                    (700, 23.3, 94.1));
                curveKind15.Add(new CurvePoint
                    (700, 23, 101.2));
                curveKind15.Add(new CurvePoint
                    (700, 22.1, 115.4));
                curveKind15.Add(new CurvePoint
                    (700, 21.2, 128.7));
                curveKind15.Add(new CurvePoint
                    (700, 21.5, 139.3));
                curveKind15.Add(new CurvePoint
                    (700, 21.2, 150));
                // The 800 run has 24 points, before reversal at positions 127 to 150. Its second
                // value spans 150 down to 13.4, and its third value spans 13.6 up to 150.
                curveKind15.Add(new CurvePoint
                    (800, 150, 13.6));
                curveKind15.Add(new CurvePoint
                    (800, 139.3, 13.6));
                curveKind15.Add(new CurvePoint
                    (800, 128.2, 13.9));
                curveKind15.Add(new CurvePoint
                    (800, 115.4, 14.5));
                curveKind15.Add(new CurvePoint
                    (800, 103.2, 14.8));
                curveKind15.Add(new CurvePoint
                    (800, 88.9, 15.7));
                curveKind15.Add(new CurvePoint
                    (800, 75.1, 17.2));
                curveKind15.Add(new CurvePoint
                    (800, 66.2, 18.6));
                curveKind15.Add(new CurvePoint
                    (800, 57.6, 20.4));
                curveKind15.Add(new CurvePoint
                    (800, 51.3, 21.9));
                curveKind15.Add(new CurvePoint
                    (800, 44.1, 24.9));
                curveKind15.Add(new CurvePoint
                    (800, 39.7, 26.9));
                curveKind15.Add(new CurvePoint
                    (800, 35.8, 30.5));
                curveKind15.Add(new CurvePoint
                    (800, 31, 34.6));
                curveKind15.Add(new CurvePoint
                    (800, 27.4, 40.2));
                curveKind15.Add(new CurvePoint
                    (800, 23.3, 48.5));
                curveKind15.Add(new CurvePoint
                    (800, 20.6, 58));
                curveKind15.Add(new CurvePoint
                    (800, 19.1, 64.8));
                curveKind15.Add(new CurvePoint
                    (800, 17.6, 72.8));
                curveKind15.Add(new CurvePoint
                    (800, 16.4, 82.8));
                curveKind15.Add(new CurvePoint
                    (800, 15.2, 101.8));
                curveKind15.Add(new CurvePoint
                    (800, 14, 119.5));
                curveKind15.Add(new CurvePoint
                    (800, 13.7, 140.2));
                curveKind15.Add(new CurvePoint
                    (800, 13.4, 150));
                // The 900 run has 22 points, before reversal at positions 151 to 172. Its first
                // three points share the third value 7.4. Its last points go 7.2, 6.9 and 7.2 in
                // the second value, another case where that value rises again near a run's end.
                curveKind15.Add(new CurvePoint
                    (900, 150, 7.4));
                curveKind15.Add(new CurvePoint
                    (900, 138.4, 7.4));
                curveKind15.Add(new CurvePoint
                    (900, 117.2, 7.4));
                curveKind15.Add(new CurvePoint
                    (900, 99, 8));
                curveKind15.Add(new CurvePoint
                    (900, 81.7, 8.6));
                curveKind15.Add(new CurvePoint
                    (900, 64.7, 10.1));
                curveKind15.Add(new CurvePoint
                    (900, 57.9, 10.7));
                curveKind15.Add(new CurvePoint
                    (900, 50.1, 11.8));
                curveKind15.Add(new CurvePoint
                    (900, 40.9, 13.9));
                curveKind15.Add(new CurvePoint
                    (900, 33.4, 16));
                curveKind15.Add(new CurvePoint
                    (900, 28.9, 18.6));
                curveKind15.Add(new CurvePoint
                    (900, 24.8, 21));
                curveKind15.Add(new CurvePoint
                    (900, 19.4, 27.8));
                curveKind15.Add(new CurvePoint
                    (900, 15.5, 35.8));
                curveKind15.Add(new CurvePoint
                    (900, 13.1, 44.1));
                curveKind15.Add(new CurvePoint
                    (900, 11.3, 53));
                curveKind15.Add(new CurvePoint
                    (900, 9.2, 70.7));
                curveKind15.Add(new CurvePoint
                    (900, 8.3, 82));
                curveKind15.Add(new CurvePoint
                    (900, 8.3, 97.9));
                curveKind15.Add(new CurvePoint
                    (900, 7.2, 111.8));
                curveKind15.Add(new CurvePoint
                    (900, 6.9, 126));
                curveKind15.Add(new CurvePoint
                    (900, 7.2, 150));
                // The 1000 run has 19 points, before reversal at positions 173 to 191. Its second
                // value jumps from 150 to 99.6 in a single step, the widest gap between first and
                // second points in the table. Its third value stays between 1.5 and 150.
                curveKind15.Add(new CurvePoint
                    (1000, 150, 1.5));
                curveKind15.Add(new CurvePoint
                    (1000, 99.6, 1.5));
                curveKind15.Add(new CurvePoint
                    (1000, 78.4, 1.8));
                curveKind15.Add(new CurvePoint
                    (1000, 59.6, 2.4));
                curveKind15.Add(new CurvePoint
                    (1000, 41.2, 3.3));
                curveKind15.Add(new CurvePoint
                    (1000, 34.6, 3.8));
                curveKind15.Add(new CurvePoint
                    (1000, 26.8, 4.7));
                curveKind15.Add(new CurvePoint
                    (1000, 20.6, 6.5));
                curveKind15.Add(new CurvePoint
                    (1000, 17.6, 7.7));
                curveKind15.Add(new CurvePoint
                    (1000, 15.5, 8.9));
                curveKind15.Add(new CurvePoint
                    (1000, 11.6, 12.7));
                curveKind15.Add(new CurvePoint
                    (1000, 8.6, 16.3));
                curveKind15.Add(new CurvePoint
                    (1000, 5.4, 25.7));
                curveKind15.Add(new CurvePoint
                    (1000, 3.9, 35.8));
                curveKind15.Add(new CurvePoint
                    (1000, 3, 52.4));
                curveKind15.Add(new CurvePoint
                    (1000, 2.4, 68.6));
                curveKind15.Add(new CurvePoint
                    (1000, 2.1, 79.6));
                curveKind15.Add(new CurvePoint
                    (1000, 1.5, 100));
                // This is the last point added, at position 191. If the Reverse below acts in
                // place, it becomes position 0.
                curveKind15.Add(new CurvePoint
                    (1000, 1.8, 150));
                // This runs only after all 192 points are added, so it acts on the complete table.
                // If curveKind15 is a List, its own Reverse method is chosen over the LINQ
                // extension and reverses the stored order in place. The runs then go from 1000
                // down to 200: the 1000 run sits at 0 to 18, 900 at 19 to 40, 800 at 41 to 64, 700
                // at 65 to 90, 600 at 91 to 114, 500 at 115 to 133, 400 at 134 to 155, 300 at 156
                // to 177, and 200 at 178 to 191. Within each run the third value then falls from
                // 150. Old index i moves to 191 minus i; for example, (200, 150, 100.9) ends up at
                // 191.
                curveKind15.Reverse();
            }        
        }
    }
}
