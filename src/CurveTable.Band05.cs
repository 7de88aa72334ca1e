/*
 * Fills the curveKind05 list with a fixed table of CurvePoint entries, built from literal triples,
 * when LoadCurve05 runs on an empty list. The entries come in eight runs keyed by the first
 * constructor argument, from 800 down to 100 in steps of 100. Within each run the second argument
 * rises to 150 while the third falls from 300. Nothing is read or computed; the method only
 * appends constants, so the list's order is exactly the order of the calls below.
 */
namespace App.Tables
{
    public partial class CurveTable
    {
        /// <summary>
        /// Adds 143 points in one pass, 17 for 800, 16 for 700, 21 for 600, 19 for 500, 17 for 400,
        /// 20 for 300, 17 for 200 and 16 for 100, and returns nothing, leaving the result in the
        /// list itself.
        /// </summary>
        private void LoadCurve05()
        {
            // The list is filled only when it has no items, so calling LoadCurve05 again does not
            // append a second copy. If anything has already put even one point into curveKind05,
            // none of these points are added.
            if (curveKind05.Count == 0)
             { 
                // Each run opens with two points that share the second value, with the third at
                // 300 and then at a much lower value: here 4.4 with 300, then 4.4 with 90.
                curveKind05.Add(new CurvePoint(800, 4.4, 300));
                curveKind05.Add(new CurvePoint(800, 4.4, 90));
                curveKind05.Add(new CurvePoint(800, 5.2, 80));
                curveKind05.Add(new CurvePoint(800, 5.2, 70));
                curveKind05.Add(new CurvePoint(800, 6, 60));
                curveKind05.Add(new CurvePoint(800, 6, 50));
                curveKind05.Add(new CurvePoint(800, 9.5, 30));
                curveKind05.Add(new CurvePoint(800, 13.3, 20));
                curveKind05.Add(new CurvePoint(800, 18.2, 15));
                curveKind05.Add(new CurvePoint(800, 25, 11));
                curveKind05.Add(new CurvePoint(800, 40, 7.7));
                // Flat steps appear where two neighbouring points share the third value, as 45 and
                // 50 both give 7 here. Between such steps the third value drops, so it never rises
                // as the second value grows within a run.
                curveKind05.Add(new CurvePoint(800, 45, 7));
                curveKind05.Add(new CurvePoint(800, 50, 7));
                curveKind05.Add(new CurvePoint(800, 55, 6.2));
                curveKind05.Add(new CurvePoint(800, 70, 6.2));
                curveKind05.Add(new CurvePoint(800, 75, 5.5));
                // Each run ends with 150 as its second value, the largest second value in every
                // run; for 800 the curve finishes at 5.5.
                curveKind05.Add(new CurvePoint(800, 150, 5.5));
                // The 700 run starts at a higher second value than the 800 run, 9.6 against 4.4,
                // and at 150 its third value is 9.8 against 5.5 for 800.
                curveKind05.Add(new CurvePoint(700, 9.6, 300));
                curveKind05.Add(new CurvePoint(700, 9.6, 90));
                curveKind05.Add(new CurvePoint(700, 13.7, 45));
                curveKind05.Add(new CurvePoint(700, 15, 40));
                curveKind05.Add(new CurvePoint(700, 19, 30));
                curveKind05.Add(new CurvePoint(700, 25, 22.6));
                curveKind05.Add(new CurvePoint(700, 30, 18.9));
                curveKind05.Add(new CurvePoint(700, 45, 14.6));
                curveKind05.Add(new CurvePoint(700, 50, 13));
                curveKind05.Add(new CurvePoint(700, 55, 13));
                curveKind05.Add(new CurvePoint(700, 65, 11.4));
                curveKind05.Add(new CurvePoint(700, 70, 11.4));
                curveKind05.Add(new CurvePoint(700, 75, 10.6));
                curveKind05.Add(new CurvePoint(700, 95, 10.6));
                curveKind05.Add(new CurvePoint(700, 100, 9.8));
                curveKind05.Add(new CurvePoint(700, 150, 9.8));
                // The 600 run has the most points of the eight, 21, with its flat part holding 300
                // down to 130 before the values begin to change.
                curveKind05.Add(new CurvePoint(600, 14.8, 300));
                curveKind05.Add(new CurvePoint(600, 14.8, 130));
                curveKind05.Add(new CurvePoint(600, 15.6, 120));
                curveKind05.Add(new CurvePoint(600, 15.6, 100));
                curveKind05.Add(new CurvePoint(600, 16.4, 90));
                curveKind05.Add(new CurvePoint(600, 16.4, 80));
                curveKind05.Add(new CurvePoint(600, 18, 65));
                curveKind05.Add(new CurvePoint(600, 20.6, 50));
                curveKind05.Add(new CurvePoint(600, 25, 40));
                curveKind05.Add(new CurvePoint(600, 30, 31.8));
                curveKind05.Add(new CurvePoint(600, 35, 27.5));
                curveKind05.Add(new CurvePoint(600, 50, 21.6));
                curveKind05.Add(new CurvePoint(600, 55, 19.8));
                curveKind05.Add(new CurvePoint(600, 65, 18.3));
                curveKind05.Add(new CurvePoint(600, 70, 18.3));
                curveKind05.Add(new CurvePoint(600, 75, 17.5));
                curveKind05.Add(new CurvePoint(600, 80, 17.5));
                curveKind05.Add(new CurvePoint(600, 85, 16.6));
                curveKind05.Add(new CurvePoint(600, 100, 16.6));
                curveKind05.Add(new CurvePoint(600, 105, 15.8));
                curveKind05.Add(new CurvePoint(600, 150, 15.8));
                // For 500 the second value starts at 21.6. Points such as 75 with 25.2 and 80 with
                // 25.2 form a flat step, as in the other runs.
                curveKind05.Add(new CurvePoint(500, 21.6, 300));
                curveKind05.Add(new CurvePoint(500, 21.6, 130));
                curveKind05.Add(new CurvePoint(500, 22.3, 120));
                curveKind05.Add(new CurvePoint(500, 22.3, 100));
                curveKind05.Add(new CurvePoint(500, 24.6, 75));
                curveKind05.Add(new CurvePoint(500, 25.8, 70));
                curveKind05.Add(new CurvePoint(500, 27.5, 60));
                curveKind05.Add(new CurvePoint(500, 31.3, 50));
                curveKind05.Add(new CurvePoint(500, 38.4, 40));
                curveKind05.Add(new CurvePoint(500, 44.6, 35));
                curveKind05.Add(new CurvePoint(500, 55, 29.3));
                curveKind05.Add(new CurvePoint(500, 60, 28.6));
                curveKind05.Add(new CurvePoint(500, 65, 26.7));
                curveKind05.Add(new CurvePoint(500, 75, 25.2));
                curveKind05.Add(new CurvePoint(500, 80, 25.2));
                curveKind05.Add(new CurvePoint(500, 90, 23.4));
                curveKind05.Add(new CurvePoint(500, 100, 23.4));
                curveKind05.Add(new CurvePoint(500, 105, 22.6));
                curveKind05.Add(new CurvePoint(500, 150, 22.6));
                // In the 400 run the first flat part reaches down to 200 in the third value, later
                // than in the runs above it.
                curveKind05.Add(new CurvePoint(400, 29.3, 300));
                curveKind05.Add(new CurvePoint(400, 29.3, 200));
                curveKind05.Add(new CurvePoint(400, 30.1, 190));
                curveKind05.Add(new CurvePoint(400, 30.1, 120));
                curveKind05.Add(new CurvePoint(400, 33.6, 80));
                curveKind05.Add(new CurvePoint(400, 39.5, 60));
                curveKind05.Add(new CurvePoint(400, 42.5, 55));
                curveKind05.Add(new CurvePoint(400, 46.6, 50));
                curveKind05.Add(new CurvePoint(400, 50, 46.5));
                curveKind05.Add(new CurvePoint(400, 60, 39.8));
                curveKind05.Add(new CurvePoint(400, 70, 36.3));
                curveKind05.Add(new CurvePoint(400, 95, 32));
                curveKind05.Add(new CurvePoint(400, 100, 32));
                curveKind05.Add(new CurvePoint(400, 105, 31.2));
                curveKind05.Add(new CurvePoint(400, 120, 31.2));
                curveKind05.Add(new CurvePoint(400, 125, 30.5));
                curveKind05.Add(new CurvePoint(400, 150, 30.5));
                // The 300 run holds 20 points, with several short flat steps near the end, such as
                // 100 and 105 both giving 43.2.
                curveKind05.Add(new CurvePoint(300, 40.5, 300));
                curveKind05.Add(new CurvePoint(300, 40.5, 140));
                curveKind05.Add(new CurvePoint(300, 41.2, 130));
                curveKind05.Add(new CurvePoint(300, 41.2, 120));
                curveKind05.Add(new CurvePoint(300, 43.8, 95));
                curveKind05.Add(new CurvePoint(300, 46.1, 85));
                curveKind05.Add(new CurvePoint(300, 49, 75));
                curveKind05.Add(new CurvePoint(300, 50.9, 70));
                curveKind05.Add(new CurvePoint(300, 54.1, 65));
                curveKind05.Add(new CurvePoint(300, 59, 60));
                curveKind05.Add(new CurvePoint(300, 64.3, 55));
                curveKind05.Add(new CurvePoint(300, 80, 47.3));
                curveKind05.Add(new CurvePoint(300, 85, 46.5));
                curveKind05.Add(new CurvePoint(300, 95, 43.8));
                curveKind05.Add(new CurvePoint(300, 100, 43.2));
                curveKind05.Add(new CurvePoint(300, 105, 43.2));
                curveKind05.Add(new CurvePoint(300, 110, 42.4));
                curveKind05.Add(new CurvePoint(300, 115, 42.4));
                curveKind05.Add(new CurvePoint(300, 120, 41.6));
                curveKind05.Add(new CurvePoint(300, 150, 41.6));
                // At the shared end point of 150, a smaller first argument gives a larger third
                // value: 5.5 for 800, 41.6 for 300, 57.1 for 200 and 84.5 for 100.
                curveKind05.Add(new CurvePoint(200, 55.1, 300));
                curveKind05.Add(new CurvePoint(200, 55.1, 150));
                curveKind05.Add(new CurvePoint(200, 55.9, 140));
                curveKind05.Add(new CurvePoint(200, 55.9, 130));
                curveKind05.Add(new CurvePoint(200, 59.2, 105));
                curveKind05.Add(new CurvePoint(200, 60.4, 100));
                curveKind05.Add(new CurvePoint(200, 61.2, 95));
                curveKind05.Add(new CurvePoint(200, 62.7, 90));
                curveKind05.Add(new CurvePoint(200, 68.1, 80));
                curveKind05.Add(new CurvePoint(200, 77.6, 70));
                curveKind05.Add(new CurvePoint(200, 80, 67.9));
                curveKind05.Add(new CurvePoint(200, 90, 63.7));
                curveKind05.Add(new CurvePoint(200, 100, 60.4));
                curveKind05.Add(new CurvePoint(200, 115, 57.9));
                curveKind05.Add(new CurvePoint(200, 120, 57.9));
                curveKind05.Add(new CurvePoint(200, 125, 57.1));
                curveKind05.Add(new CurvePoint(200, 150, 57.1));
                // The last run, for 100, starts at 80.7, the highest starting second value in the
                // table, and its first flat part reaches down to 170.
                curveKind05.Add(new CurvePoint(100, 80.7, 300));
                curveKind05.Add(new CurvePoint(100, 80.7, 170));
                curveKind05.Add(new CurvePoint(100, 81.4, 160));
                curveKind05.Add(new CurvePoint(100, 81.4, 150));
                curveKind05.Add(new CurvePoint(100, 82.3, 140));
                curveKind05.Add(new CurvePoint(100, 84.8, 125));
                curveKind05.Add(new CurvePoint(100, 88.6, 115));
                curveKind05.Add(new CurvePoint(100, 92.9, 105));
                curveKind05.Add(new CurvePoint(100, 95, 101.7));
                curveKind05.Add(new CurvePoint(100, 105, 93.5));
                curveKind05.Add(new CurvePoint(100, 110, 90.3));
                curveKind05.Add(new CurvePoint(100, 120, 86.9));
                curveKind05.Add(new CurvePoint(100, 125, 86.2));
                curveKind05.Add(new CurvePoint(100, 130, 86.2));
                curveKind05.Add(new CurvePoint(100, 140, 84.5));
                // This is the last point added; after it the list holds every run in order from
                // 800 down to 100.
                curveKind05.Add(new CurvePoint(100, 150, 84.5));
            }  
        }
    }
}
