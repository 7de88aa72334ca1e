/*
 * Fills the curveKind13 collection of the partial CurveTable class once with a fixed table of
 * three-valued CurvePoint entries. The entries come in nine runs keyed by a first value of 100
 * through 900 in steps of 100. Within a run the second value mostly falls from 150 and the third
 * mostly rises to 150. After all 201 entries are added, the whole list is reversed, so readers see
 * the 900 run first and each run in its opposite order. The load runs only when the collection is
 * empty, so repeat calls leave it as it is.
 */
namespace App.Tables{
    public partial class CurveTable{
        /// <summary>
        /// Takes no parameters and returns nothing; its only effect is on curveKind13, and it adds
        /// nothing if that collection already holds any entry, even one that did not come from this
        /// table.
        /// </summary>
        void LoadCurve13() {
            // This emptiness check is the only guard against loading twice: without it each call
            // would append another 201 entries, and the Reverse below would flip the order of
            // everything already there, including earlier loads.
            if (curveKind13.Count == 0) {
                // First run, keyed 100, has 17 entries. Every run opens with a second value of 150
                // and closes with a third value of 150. Here the first entry is (100, 150, 83.2)
                // and the last is (100, 83.2, 150), so the two ends mirror each other exactly.
                curveKind13.Add(new CurvePoint(100, 150, 83.2));
                curveKind13.Add(new CurvePoint(100, 141.8, 83.2));
                curveKind13.Add(new CurvePoint(100, 133.7, 83.5));
                curveKind13.Add(new CurvePoint(100, 125.2, 84.7));
                curveKind13.Add(new CurvePoint(100, 115.5, 86.7));
                curveKind13.Add(new CurvePoint(100, 108.3, 89.4));
                curveKind13.Add(new CurvePoint(100, 104, 92.3));
                // Between the previous entry and this one the second value drops below the third
                // (104 over 92.3, then 98.3 under 97.3). Since every run starts with second above
                // third and ends with second below third, each run has one such crossover.
                curveKind13.Add(new CurvePoint(100, 98.3, 97.3));
                curveKind13.Add(new CurvePoint(100, 94.7, 101.4));
                curveKind13.Add(new CurvePoint(100, 90.1, 106.9));
                curveKind13.Add(new CurvePoint(100, 88, 112.2));
                curveKind13.Add(new CurvePoint(100, 86.8, 118.4));
                curveKind13.Add(new CurvePoint(100, 85, 124.5));
                curveKind13.Add(new CurvePoint(100, 83.8, 130.1));
                // Two entries in a row share a second value of 83.8, so here the second value
                // holds level rather than strictly falling.
                curveKind13.Add(new CurvePoint(100, 83.8, 135.4));
                curveKind13.Add(new CurvePoint(100, 83.2, 143.3));
                curveKind13.Add(new CurvePoint(100, 83.2, 150));
                // Second run, keyed 200, has 25 entries, from (200, 150, 55.7) to (200, 55, 150).
                // Unlike the first run, its two end values differ: 55.7 against 55.
                curveKind13.Add(new CurvePoint(200, 150, 55.7));
                curveKind13.Add(new CurvePoint(200, 143.6, 55.7));
                curveKind13.Add(new CurvePoint(200, 135.5, 55.7));
                curveKind13.Add(new CurvePoint(200, 124.3, 56));
                curveKind13.Add(new CurvePoint(200, 116.4, 56.5));
                curveKind13.Add(new CurvePoint(200, 111.3, 57.1));
                curveKind13.Add(new CurvePoint(200, 105.8, 57.7));
                curveKind13.Add(new CurvePoint(200, 100.1, 59.2));
                curveKind13.Add(new CurvePoint(200, 89.5, 62.4));
                curveKind13.Add(new CurvePoint(200, 87.1, 63.3));
                curveKind13.Add(new CurvePoint(200, 83.8, 64.5));
                curveKind13.Add(new CurvePoint(200, 80.4, 66.5));
                curveKind13.Add(new CurvePoint(200, 74.7, 71.5));
                curveKind13.Add(new CurvePoint(200, 72.6, 72.9));
                curveKind13.Add(new CurvePoint(200, 70.5, 75.9));
                curveKind13.Add(new CurvePoint(200, 67.4, 80.3));
                curveKind13.Add(new CurvePoint(200, 64.4, 84.4));
                curveKind13.Add(new CurvePoint(200, 62.9, 87.9));
                curveKind13.Add(new CurvePoint(200, 60.8, 93.7));
                curveKind13.Add(new CurvePoint(200, 59, 99));
                curveKind13.Add(new CurvePoint(200, 57.2, 109.9));
                curveKind13.Add(new CurvePoint(200, 56.3, 118.1));
                curveKind13.Add(new CurvePoint(200, 55.6, 130.4));
                curveKind13.Add(new CurvePoint(200, 55.3, 136.8));
                curveKind13.Add(new CurvePoint(200, 55, 150));
                // Third run, keyed 300, has 24 entries. Its last second value, 41.1, is higher
                // than the 40.5 before it, so the second value is not monotone all the way to the
                // end of the run.
                curveKind13.Add(new CurvePoint(300, 150, 40.4));
                curveKind13.Add(new CurvePoint(300, 141.5, 40.4));
                curveKind13.Add(new CurvePoint(300, 129.1, 40.7));
                curveKind13.Add(new CurvePoint(300, 119.8, 41));
                curveKind13.Add(new CurvePoint(300, 112.5, 41.3));
                curveKind13.Add(new CurvePoint(300, 104.6, 41.6));
                curveKind13.Add(new CurvePoint(300, 95.3, 43.1));
                curveKind13.Add(new CurvePoint(300, 90.4, 43.9));
                curveKind13.Add(new CurvePoint(300, 83.5, 45.7));
                curveKind13.Add(new CurvePoint(300, 76.8, 47.5));
                curveKind13.Add(new CurvePoint(300, 71.7, 49.5));
                curveKind13.Add(new CurvePoint(300, 68, 51.3));
                curveKind13.Add(new CurvePoint(300, 63.2, 54.2));
                curveKind13.Add(new CurvePoint(300, 61.1, 55.7));
                curveKind13.Add(new CurvePoint(300, 55.9, 61.2));
                curveKind13.Add(new CurvePoint(300, 50.8, 69.4));
                curveKind13.Add(new CurvePoint(300, 48.4, 75));
                curveKind13.Add(new CurvePoint(300, 45.7, 82.6));
                curveKind13.Add(new CurvePoint(300, 43.2, 94));
                curveKind13.Add(new CurvePoint(300, 42.3, 101.7));
                curveKind13.Add(new CurvePoint(300, 41.4, 110.7));
                curveKind13.Add(new CurvePoint(300, 41.4, 120.7));
                curveKind13.Add(new CurvePoint(300, 40.5, 144.4));
                curveKind13.Add(new CurvePoint(300, 41.1, 150));
                // Fourth run, keyed 400, has 26 entries and again ends with a small rise in the
                // second value, from 29 to 29.3.
                curveKind13.Add(new CurvePoint(400, 150, 29.9));
                curveKind13.Add(new CurvePoint(400, 140, 29.9));
                curveKind13.Add(new CurvePoint(400, 125.5, 29.9));
                curveKind13.Add(new CurvePoint(400, 117.3, 30.2));
                curveKind13.Add(new CurvePoint(400, 104.6, 30.5));
                curveKind13.Add(new CurvePoint(400, 96.2, 31.3));
                curveKind13.Add(new CurvePoint(400, 88.9, 32.2));
                curveKind13.Add(new CurvePoint(400, 80.7, 33.1));
                curveKind13.Add(new CurvePoint(400, 70.5, 35.4));
                curveKind13.Add(new CurvePoint(400, 61.1, 38.4));
                curveKind13.Add(new CurvePoint(400, 59.3, 39.3));
                curveKind13.Add(new CurvePoint(400, 54.1, 41.9));
                curveKind13.Add(new CurvePoint(400, 50.2, 45.1));
                curveKind13.Add(new CurvePoint(400, 46, 49.2));
                curveKind13.Add(new CurvePoint(400, 42.9, 53.3));
                curveKind13.Add(new CurvePoint(400, 39.9, 58));
                curveKind13.Add(new CurvePoint(400, 37.5, 63.3));
                curveKind13.Add(new CurvePoint(400, 35.4, 69.7));
                curveKind13.Add(new CurvePoint(400, 33, 79.7));
                curveKind13.Add(new CurvePoint(400, 32.4, 86.4));
                curveKind13.Add(new CurvePoint(400, 31.5, 98.4));
                curveKind13.Add(new CurvePoint(400, 30.2, 110.2));
                curveKind13.Add(new CurvePoint(400, 30.2, 121.3));
                curveKind13.Add(new CurvePoint(400, 29.6, 132.7));
                curveKind13.Add(new CurvePoint(400, 29, 142.1));
                curveKind13.Add(new CurvePoint(400, 29.3, 150));
                // Fifth run, keyed 500, has 26 entries. Here the third value is not monotone
                // either: it goes 22, 22.3, then 21.7 across the first three entries.
                curveKind13.Add(new CurvePoint(500, 150, 22));
                curveKind13.Add(new CurvePoint(500, 139.1, 22.3));
                curveKind13.Add(new CurvePoint(500, 122.2, 21.7));
                curveKind13.Add(new CurvePoint(500, 110.1, 21.7));
                curveKind13.Add(new CurvePoint(500, 93.7, 22.6));
                curveKind13.Add(new CurvePoint(500, 82.9, 23.4));
                curveKind13.Add(new CurvePoint(500, 69, 25.5));
                curveKind13.Add(new CurvePoint(500, 61.1, 26.7));
                curveKind13.Add(new CurvePoint(500, 55.6, 29));
                curveKind13.Add(new CurvePoint(500, 49.6, 30.8));
                curveKind13.Add(new CurvePoint(500, 43.9, 34.3));
                curveKind13.Add(new CurvePoint(500, 38.7, 37.8));
                curveKind13.Add(new CurvePoint(500, 33.6, 43.7));
                curveKind13.Add(new CurvePoint(500, 31.1, 49.5));
                curveKind13.Add(new CurvePoint(500, 29.3, 53.3));
                curveKind13.Add(new CurvePoint(500, 27.2, 60.1));
                curveKind13.Add(new CurvePoint(500, 25.4, 68));
                curveKind13.Add(new CurvePoint(500, 24.5, 71.8));
                curveKind13.Add(new CurvePoint(500, 23.6, 80));
                curveKind13.Add(new CurvePoint(500, 22.7, 90.8));
                curveKind13.Add(new CurvePoint(500, 22.1, 99.3));
                curveKind13.Add(new CurvePoint(500, 21.8, 105.2));
                curveKind13.Add(new CurvePoint(500, 21.8, 112.8));
                curveKind13.Add(new CurvePoint(500, 22.1, 131.2));
                curveKind13.Add(new CurvePoint(500, 21.8, 145.3));
                curveKind13.Add(new CurvePoint(500, 21.8, 150));
                // Sixth run, keyed 600, has 22 entries, with the third value climbing from 14.9 to
                // 150.
                curveKind13.Add(new CurvePoint(600, 150, 14.9));
                curveKind13.Add(new CurvePoint(600, 122.8, 14.9));
                curveKind13.Add(new CurvePoint(600, 102.2, 15.5));
                curveKind13.Add(new CurvePoint(600, 91.9, 15.8));
                curveKind13.Add(new CurvePoint(600, 84.7, 16.4));
                curveKind13.Add(new CurvePoint(600, 72, 17.3));
                curveKind13.Add(new CurvePoint(600, 60.8, 18.5));
                curveKind13.Add(new CurvePoint(600, 51.7, 20.5));
                curveKind13.Add(new CurvePoint(600, 41.7, 23.4));
                curveKind13.Add(new CurvePoint(600, 38.4, 25.8));
                curveKind13.Add(new CurvePoint(600, 34.8, 27.8));
                curveKind13.Add(new CurvePoint(600, 30.2, 31.9));
                curveKind13.Add(new CurvePoint(600, 25.7, 37.5));
                curveKind13.Add(new CurvePoint(600, 22.4, 44.5));
                curveKind13.Add(new CurvePoint(600, 20.6, 51));
                curveKind13.Add(new CurvePoint(600, 17.8, 62.4));
                curveKind13.Add(new CurvePoint(600, 16.6, 75.3));
                curveKind13.Add(new CurvePoint(600, 15.7, 86.4));
                curveKind13.Add(new CurvePoint(600, 15.4, 100.5));
                curveKind13.Add(new CurvePoint(600, 14.5, 120.4));
                curveKind13.Add(new CurvePoint(600, 14.8, 139.7));
                curveKind13.Add(new CurvePoint(600, 14.5, 150));
                // Seventh run, keyed 700, has 25 entries. Its second entry has a lower third
                // value, 9.1, than the opening 9.4, and its closing second values wobble as 9.7,
                // 10, 9.1, 9.4, 9.1.
                curveKind13.Add(new CurvePoint(700, 150, 9.4));
                curveKind13.Add(new CurvePoint(700, 111.9, 9.1));
                curveKind13.Add(new CurvePoint(700, 97.7, 9.4));
                curveKind13.Add(new CurvePoint(700, 82.3, 9.7));
                curveKind13.Add(new CurvePoint(700, 73.8, 10.5));
                curveKind13.Add(new CurvePoint(700, 63.8, 10.8));
                curveKind13.Add(new CurvePoint(700, 53.2, 12));
                curveKind13.Add(new CurvePoint(700, 43.5, 13.5));
                curveKind13.Add(new CurvePoint(700, 36.6, 15.8));
                curveKind13.Add(new CurvePoint(700, 28.1, 19.6));
                curveKind13.Add(new CurvePoint(700, 26.6, 20.8));
                curveKind13.Add(new CurvePoint(700, 23.3, 23.7));
                curveKind13.Add(new CurvePoint(700, 21.8, 26.1));
                curveKind13.Add(new CurvePoint(700, 18.4, 30.5));
                curveKind13.Add(new CurvePoint(700, 16, 36.6));
                curveKind13.Add(new CurvePoint(700, 14.2, 41.9));
                curveKind13.Add(new CurvePoint(700, 12.7, 49.8));
                curveKind13.Add(new CurvePoint(700, 11.5, 59.2));
                curveKind13.Add(new CurvePoint(700, 10.9, 67.7));
                curveKind13.Add(new CurvePoint(700, 10.6, 75.9));
                curveKind13.Add(new CurvePoint(700, 9.7, 88.5));
                curveKind13.Add(new CurvePoint(700, 10, 101.7));
                curveKind13.Add(new CurvePoint(700, 9.1, 119.8));
                curveKind13.Add(new CurvePoint(700, 9.4, 140.3));
                curveKind13.Add(new CurvePoint(700, 9.1, 150));
                // Eighth run, keyed 800, has 22 entries, with the third value starting at 4.4 and
                // holding there for three entries.
                curveKind13.Add(new CurvePoint(800, 150, 4.4));
                curveKind13.Add(new CurvePoint(800, 137.3, 4.4));
                curveKind13.Add(new CurvePoint(800, 108.3, 4.4));
                curveKind13.Add(new CurvePoint(800, 89.8, 5));
                curveKind13.Add(new CurvePoint(800, 77.1, 5));
                curveKind13.Add(new CurvePoint(800, 60.5, 5.6));
                curveKind13.Add(new CurvePoint(800, 45.7, 6.4));
                curveKind13.Add(new CurvePoint(800, 33.9, 8.2));
                curveKind13.Add(new CurvePoint(800, 23.6, 11.1));
                curveKind13.Add(new CurvePoint(800, 18.4, 13.8));
                curveKind13.Add(new CurvePoint(800, 15.1, 17.3));
                curveKind13.Add(new CurvePoint(800, 12.7, 21.1));
                curveKind13.Add(new CurvePoint(800, 10.9, 24.9));
                curveKind13.Add(new CurvePoint(800, 8.2, 33.1));
                curveKind13.Add(new CurvePoint(800, 6.4, 45.4));
                curveKind13.Add(new CurvePoint(800, 5.7, 56));
                curveKind13.Add(new CurvePoint(800, 4.8, 66.8));
                curveKind13.Add(new CurvePoint(800, 4.8, 86.1));
                curveKind13.Add(new CurvePoint(800, 3.9, 101.1));
                curveKind13.Add(new CurvePoint(800, 4.5, 120.1));
                curveKind13.Add(new CurvePoint(800, 4.5, 140));
                curveKind13.Add(new CurvePoint(800, 4.2, 150));
                // The last run, keyed 900, has only 14 entries and the widest steps. The second
                // value drops from 150 to 79.5 in one step, and the final step jumps from a third
                // value of 36.6 straight to 150.
                curveKind13.Add(new CurvePoint(900, 150, 0.3));
                curveKind13.Add(new CurvePoint(900, 79.5, 0.3));
                curveKind13.Add(new CurvePoint(900, 60.2, 0.3));
                curveKind13.Add(new CurvePoint(900, 39.9, 1.5));
                curveKind13.Add(new CurvePoint(900, 20.3, 2.9));
                curveKind13.Add(new CurvePoint(900, 10.6, 4.7));
                curveKind13.Add(new CurvePoint(900, 7.3, 6.7));
                curveKind13.Add(new CurvePoint(900, 5.1, 10));
                curveKind13.Add(new CurvePoint(900, 3.3, 14.6));
                curveKind13.Add(new CurvePoint(900, 2.7, 18.2));
                curveKind13.Add(new CurvePoint(900, 2.1, 20.5));
                curveKind13.Add(new CurvePoint(900, 1.5, 27.2));
                curveKind13.Add(new CurvePoint(900, 1.2, 36.6));
                curveKind13.Add(new CurvePoint(900, 0.3, 150));
                // Reverses the list in place after loading. Because it sits inside the if, it runs
                // once per fill. The result starts with (900, 0.3, 150) and ends with (100, 150,
                // 83.2), so runs are ordered from 900 down to 100. Within each run, entries go
                // from the end whose third value is 150 to the end whose second value is 150.
                curveKind13.Reverse();
            }
        }
    }
}
