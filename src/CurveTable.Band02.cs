/*
 * Fills one band of a curve table, curveKind02, with a fixed set of ninety three-value points
 * grouped into seven runs. The first value of each run steps down from 700.0 to 100.0 in steps of
 * 100.0. The fill runs only while the collection is empty, so the method works as a one-time
 * initialiser that other members of the partial class can call before reading the points. Within
 * every run the second value never decreases and the third value never increases, and the points
 * are stored in the order of the Add calls.
 */
using System.Windows.Forms;

namespace App.Tables
{
    public partial class CurveTable
    {
        /// <summary>
        /// Takes no input and returns nothing; its only effect is on curveKind02, which must
        /// already exist because Count and Add are called on it without creating it.
        /// </summary>
        private void LoadCurve02()
        {
            // Because of the empty check, repeated calls do no harm: a second call finds 90 points
            // and adds none. A collection that already holds any points, even a partial set, is
            // left as it is and never gets this table appended.
            if (this.curveKind02.Count == 0)
            {
                // First run, 13 points with first value 700.0. It opens at (2.7, 150.0) and
                // repeats 2.7 at 50.0, so it starts with a step in the third value alone. It ends
                // with two points sharing third value 3.0, at second values 50.0 and 80.0.
                this.curveKind02.Add(new CurvePoint(700.0, 2.7, 150.0));
                this.curveKind02.Add(new CurvePoint(700.0, 2.7, 50.0));
                this.curveKind02.Add(new CurvePoint(700.0, 4.1, 30.0));
                this.curveKind02.Add(new CurvePoint(700.0, 6.0, 20.0));
                this.curveKind02.Add(new CurvePoint(700.0, 8.2, 15.0));
                this.curveKind02.Add(new CurvePoint(700.0, 12.1, 10.0));
                this.curveKind02.Add(new CurvePoint(700.0, 15.0, 8.3));
                this.curveKind02.Add(new CurvePoint(700.0, 25.0, 4.9));
                this.curveKind02.Add(new CurvePoint(700.0, 30.0, 4.6));
                this.curveKind02.Add(new CurvePoint(700.0, 35.0, 3.8));
                this.curveKind02.Add(new CurvePoint(700.0, 40.0, 3.4));
                this.curveKind02.Add(new CurvePoint(700.0, 50.0, 3.0));
                this.curveKind02.Add(new CurvePoint(700.0, 80.0, 3.0));
                // Run for 600.0, 15 points, from (6.7, 150.0) to (80.0, 6.7). Like the 700.0 run,
                // it opens with two points of equal second value and closes with a flat pair at
                // third value 6.7.
                this.curveKind02.Add(new CurvePoint(600.0, 6.7, 150.0));
                this.curveKind02.Add(new CurvePoint(600.0, 6.7, 60.0));
                this.curveKind02.Add(new CurvePoint(600.0, 7.6, 45.0));
                this.curveKind02.Add(new CurvePoint(600.0, 8.6, 40.0));
                this.curveKind02.Add(new CurvePoint(600.0, 8.9, 35.0));
                this.curveKind02.Add(new CurvePoint(600.0, 11.7, 25.0));
                this.curveKind02.Add(new CurvePoint(600.0, 14.7, 20.0));
                this.curveKind02.Add(new CurvePoint(600.0, 18.7, 15.0));
                this.curveKind02.Add(new CurvePoint(600.0, 25.0, 11.7));
                this.curveKind02.Add(new CurvePoint(600.0, 30.0, 10.2));
                this.curveKind02.Add(new CurvePoint(600.0, 45.0, 7.9));
                this.curveKind02.Add(new CurvePoint(600.0, 55.0, 7.2));
                this.curveKind02.Add(new CurvePoint(600.0, 60.0, 7.2));
                this.curveKind02.Add(new CurvePoint(600.0, 65.0, 6.7));
                this.curveKind02.Add(new CurvePoint(600.0, 80.0, 6.7));
                // Run for 500.0, 12 points. The second value climbs from 11.6 to 80.0 while the
                // third falls from 150.0 to 11.6, ending with a flat pair at 70.0 and 80.0.
                this.curveKind02.Add(new CurvePoint(500.0, 11.6, 150.0));
                this.curveKind02.Add(new CurvePoint(500.0, 11.6, 65.0));
                this.curveKind02.Add(new CurvePoint(500.0, 13.6, 45.0));
                this.curveKind02.Add(new CurvePoint(500.0, 15.6, 35.0));
                this.curveKind02.Add(new CurvePoint(500.0, 17.7, 30.0));
                this.curveKind02.Add(new CurvePoint(500.0, 20.0, 25.9));
                this.curveKind02.Add(new CurvePoint(500.0, 25.0, 20.7));
                this.curveKind02.Add(new CurvePoint(500.0, 35.0, 15.7));
                this.curveKind02.Add(new CurvePoint(500.0, 50.0, 12.8));
                this.curveKind02.Add(new CurvePoint(500.0, 55.0, 12.5));
                this.curveKind02.Add(new CurvePoint(500.0, 70.0, 11.6));
                this.curveKind02.Add(new CurvePoint(500.0, 80.0, 11.6));
                // Run for 400.0, 14 points. Second value 17.6 appears twice in a row, with third
                // values 80.0 and 75.0, so a run can also change only its third value partway
                // through, not just at the start.
                this.curveKind02.Add(new CurvePoint(400.0, 17.2, 150.0));
                this.curveKind02.Add(new CurvePoint(400.0, 17.2, 95.0));
                this.curveKind02.Add(new CurvePoint(400.0, 17.6, 80.0));
                this.curveKind02.Add(new CurvePoint(400.0, 17.6, 75.0));
                this.curveKind02.Add(new CurvePoint(400.0, 19.0, 55.0));
                this.curveKind02.Add(new CurvePoint(400.0, 20.9, 45.0));
                this.curveKind02.Add(new CurvePoint(400.0, 25.0, 35.5));
                this.curveKind02.Add(new CurvePoint(400.0, 28.3, 30.0));
                this.curveKind02.Add(new CurvePoint(400.0, 35.0, 25.0));
                this.curveKind02.Add(new CurvePoint(400.0, 40.0, 22.6));
                this.curveKind02.Add(new CurvePoint(400.0, 45.0, 20.8));
                this.curveKind02.Add(new CurvePoint(400.0, 55.0, 19.0));
                this.curveKind02.Add(new CurvePoint(400.0, 75.0, 17.5));
                this.curveKind02.Add(new CurvePoint(400.0, 80.0, 17.5));
                // Run for 300.0, 11 points. Unlike the higher runs, its last two points differ in
                // the third value (25.8, then 25.5), so not every run ends flat.
                this.curveKind02.Add(new CurvePoint(300.0, 24.7, 150.0));
                this.curveKind02.Add(new CurvePoint(300.0, 24.7, 85.0));
                this.curveKind02.Add(new CurvePoint(300.0, 27.0, 60.0));
                this.curveKind02.Add(new CurvePoint(300.0, 29.6, 50.0));
                this.curveKind02.Add(new CurvePoint(300.0, 31.8, 45.0));
                this.curveKind02.Add(new CurvePoint(300.0, 35.0, 40.0));
                this.curveKind02.Add(new CurvePoint(300.0, 39.5, 35.0));
                this.curveKind02.Add(new CurvePoint(300.0, 48.2, 30.0));
                this.curveKind02.Add(new CurvePoint(300.0, 55.0, 28.1));
                this.curveKind02.Add(new CurvePoint(300.0, 70.0, 25.8));
                this.curveKind02.Add(new CurvePoint(300.0, 80.0, 25.5));
                // Run for 200.0, 15 points. It has equal-second-value pairs at 35.2 and 35.8
                // before the second value rises to 80.0 at third value 37.2.
                this.curveKind02.Add(new CurvePoint(200.0, 35.2, 150.0));
                this.curveKind02.Add(new CurvePoint(200.0, 35.2, 95.0));
                this.curveKind02.Add(new CurvePoint(200.0, 35.8, 90.0));
                this.curveKind02.Add(new CurvePoint(200.0, 35.8, 85.0));
                this.curveKind02.Add(new CurvePoint(200.0, 37.0, 75.0));
                this.curveKind02.Add(new CurvePoint(200.0, 37.4, 70.0));
                this.curveKind02.Add(new CurvePoint(200.0, 40.1, 60.0));
                this.curveKind02.Add(new CurvePoint(200.0, 41.9, 55.0));
                this.curveKind02.Add(new CurvePoint(200.0, 45.6, 50.0));
                this.curveKind02.Add(new CurvePoint(200.0, 50.0, 45.4));
                this.curveKind02.Add(new CurvePoint(200.0, 55.0, 41.9));
                this.curveKind02.Add(new CurvePoint(200.0, 60.0, 40.0));
                this.curveKind02.Add(new CurvePoint(200.0, 70.0, 37.6));
                this.curveKind02.Add(new CurvePoint(200.0, 75.0, 37.2));
                this.curveKind02.Add(new CurvePoint(200.0, 80.0, 37.2));
                // Last run, 100.0, 10 points. Every run, this one included, starts at third value
                // 150.0 and ends at second value 80.0.
                this.curveKind02.Add(new CurvePoint(100.0, 54.8, 150.0));
                this.curveKind02.Add(new CurvePoint(100.0, 54.8, 120.0));
                this.curveKind02.Add(new CurvePoint(100.0, 55.0, 110.0));
                this.curveKind02.Add(new CurvePoint(100.0, 55.0, 105.0));
                this.curveKind02.Add(new CurvePoint(100.0, 56.7, 90.0));
                this.curveKind02.Add(new CurvePoint(100.0, 58.5, 80.0));
                this.curveKind02.Add(new CurvePoint(100.0, 63.4, 70.0));
                this.curveKind02.Add(new CurvePoint(100.0, 69.1, 65.0));
                this.curveKind02.Add(new CurvePoint(100.0, 75.0, 62.1));
                this.curveKind02.Add(new CurvePoint(100.0, 80.0, 61.3));
            }
        }
    }
}
