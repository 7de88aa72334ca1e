/*
 * Fills the partial class's curveKind07 list with a fixed table of CurvePoint triples, and does so
 * only when the list is empty. The points are grouped by their first argument into eight runs,
 * from 900 down to 200 in steps of 100. Within each run the second argument never decreases and
 * the third never increases; each run opens with a third value of 300 and closes at a second value
 * of 150. Lower first values shift the whole run to larger numbers: the opening second value
 * climbs from 6.2 at 900 to 79.7 at 200, and the closing third value from 8.8 to 100.8.
 * curveKind07 must already exist before LoadCurve07 runs, since reading Count on a null list
 * throws.
 */
namespace App.Tables
{
    public partial class CurveTable
    {
        /// <summary>
        /// Adds points in a fixed order: runs by descending first argument, and within a run by
        /// ascending second argument. Any code that walks the list therefore sees each run as one
        /// contiguous block in that order. Nothing here sorts the list or checks the values.
        /// </summary>
        private void LoadCurve07()
        {
            // The guard is all-or-nothing. An empty list gets all 186 points, while a list already
            // holding even one point, whether added here or elsewhere, is left unchanged, so a
            // second call never duplicates a run.
            if (curveKind07.Count == 0)
            {
                // Run for 900, 23 points. It starts at second value 6.2 with the third at 300, the
                // value every run opens with.
                curveKind07.Add(new CurvePoint(900, 6.2, 300));
                // The third value falls steeply here, from 300 to 130.7, over a second-value step
                // of only 0.1.
                curveKind07.Add(new CurvePoint(900, 6.3, 130.7));
                // Two consecutive points sharing a second value form a vertical drop: at 7.1 the
                // third goes from 120 to 100, and the 7.9 pair below repeats the pattern from 90
                // to 80.
                curveKind07.Add(new CurvePoint(900, 7.1, 120));
                curveKind07.Add(new CurvePoint(900, 7.1, 100));
                curveKind07.Add(new CurvePoint(900, 7.9, 90));
                curveKind07.Add(new CurvePoint(900, 7.9, 80));
                curveKind07.Add(new CurvePoint(900, 9.3, 65));
                curveKind07.Add(new CurvePoint(900, 10.3, 55));
                curveKind07.Add(new CurvePoint(900, 13.8, 40));
                curveKind07.Add(new CurvePoint(900, 17.2, 30));
                curveKind07.Add(new CurvePoint(900, 20, 26.3));
                curveKind07.Add(new CurvePoint(900, 25, 21.6));
                curveKind07.Add(new CurvePoint(900, 26.8, 20));
                curveKind07.Add(new CurvePoint(900, 30, 18));
                curveKind07.Add(new CurvePoint(900, 45, 12.9));
                curveKind07.Add(new CurvePoint(900, 55, 11.2));
                // Two consecutive points sharing a third value form a flat stretch: 11.2 holds
                // from 55 to 60, and later 10.4 holds from 65 to 70 and 9.7 from 75 to 93.7.
                curveKind07.Add(new CurvePoint(900, 60, 11.2));
                curveKind07.Add(new CurvePoint(900, 65, 10.4));
                curveKind07.Add(new CurvePoint(900, 70, 10.4));
                curveKind07.Add(new CurvePoint(900, 75, 9.7));
                curveKind07.Add(new CurvePoint(900, 93.7, 9.7));
                curveKind07.Add(new CurvePoint(900, 97.3, 8.8));
                // Closes the run at second value 150, with the third held at 8.8 from 97.3, the
                // lowest closing value of the eight runs.
                curveKind07.Add(new CurvePoint(900, 150, 8.8));


                // Run for 800, 26 points, starting at 11.9, to the right of the 900 run's 6.2. Its
                // first step is vertical, from 300 to 150 at the same second value.
                curveKind07.Add(new CurvePoint(800, 11.9, 300));
                curveKind07.Add(new CurvePoint(800, 11.9, 150));
                curveKind07.Add(new CurvePoint(800, 12.6, 140));
                curveKind07.Add(new CurvePoint(800, 12.6, 120));
                curveKind07.Add(new CurvePoint(800, 13.6, 110));
                curveKind07.Add(new CurvePoint(800, 13.6, 100));
                curveKind07.Add(new CurvePoint(800, 14.4, 95));
                curveKind07.Add(new CurvePoint(800, 14.4, 90));
                curveKind07.Add(new CurvePoint(800, 15.2, 80));
                // There is no vertical pair between 15.2 and 18.4, so the third value falls
                // straight from 80 to 60 over this step.
                curveKind07.Add(new CurvePoint(800, 18.4, 60));
                curveKind07.Add(new CurvePoint(800, 19.6, 55));
                curveKind07.Add(new CurvePoint(800, 22.8, 45));
                curveKind07.Add(new CurvePoint(800, 29.2, 35));
                curveKind07.Add(new CurvePoint(800, 34.5, 30));
                curveKind07.Add(new CurvePoint(800, 45, 24.5));
                curveKind07.Add(new CurvePoint(800, 55, 20.9));
                curveKind07.Add(new CurvePoint(800, 70, 18));
                curveKind07.Add(new CurvePoint(800, 75, 18));
                curveKind07.Add(new CurvePoint(800, 80, 17.4));
                curveKind07.Add(new CurvePoint(800, 85, 17.4));
                curveKind07.Add(new CurvePoint(800, 90, 16.5));
                curveKind07.Add(new CurvePoint(800, 95, 16.5));
                curveKind07.Add(new CurvePoint(800, 97.2, 15.6));
                // Flat from 97.2 to 125 at 15.6, then one more drop to 14.8, which holds to 150.
                curveKind07.Add(new CurvePoint(800, 125, 15.6));
                curveKind07.Add(new CurvePoint(800, 130, 14.8));
                curveKind07.Add(new CurvePoint(800, 150, 14.8));

                // Run for 700, 27 points, opening with a vertical step at 18.4 from 300 to 160.
                curveKind07.Add(new CurvePoint(700, 18.4, 300));
                curveKind07.Add(new CurvePoint(700, 18.4, 160));
                curveKind07.Add(new CurvePoint(700, 19.1, 150));
                curveKind07.Add(new CurvePoint(700, 19.1, 130));
                curveKind07.Add(new CurvePoint(700, 20.4, 115));
                // This is the widest third-value gap in the run, from 115 at 20.4 to 85 at 22.9.
                curveKind07.Add(new CurvePoint(700, 22.9, 85));
                curveKind07.Add(new CurvePoint(700, 24, 80));
                curveKind07.Add(new CurvePoint(700, 24.7, 75));
                curveKind07.Add(new CurvePoint(700, 25.8, 70));
                curveKind07.Add(new CurvePoint(700, 29.1, 60));
                curveKind07.Add(new CurvePoint(700, 31.4, 55));
                curveKind07.Add(new CurvePoint(700, 34.5, 50));
                curveKind07.Add(new CurvePoint(700, 40, 42));
                curveKind07.Add(new CurvePoint(700, 45, 38.3));
                curveKind07.Add(new CurvePoint(700, 50, 35));
                curveKind07.Add(new CurvePoint(700, 55, 32.2));
                curveKind07.Add(new CurvePoint(700, 60, 30));
                curveKind07.Add(new CurvePoint(700, 65, 29.3));
                curveKind07.Add(new CurvePoint(700, 75, 26.6));
                curveKind07.Add(new CurvePoint(700, 80, 25.6));
                curveKind07.Add(new CurvePoint(700, 85, 25));
                curveKind07.Add(new CurvePoint(700, 90, 25));
                curveKind07.Add(new CurvePoint(700, 95, 24.2));
                curveKind07.Add(new CurvePoint(700, 100, 23.6));
                curveKind07.Add(new CurvePoint(700, 110, 23.6));
                curveKind07.Add(new CurvePoint(700, 115, 22.6));
                // Ends at 150 with 22.6, held flat from 115.
                curveKind07.Add(new CurvePoint(700, 150, 22.6));

                // Run for 600, 28 points, the longest of the eight. It opens at 25.5 with a
                // vertical step from 300 to 190.
                curveKind07.Add(new CurvePoint(600, 25.5, 300));
                curveKind07.Add(new CurvePoint(600, 25.5, 190));
                curveKind07.Add(new CurvePoint(600, 26.3, 180));
                curveKind07.Add(new CurvePoint(600, 26.3, 150));
                curveKind07.Add(new CurvePoint(600, 27.2, 140));
                curveKind07.Add(new CurvePoint(600, 27.2, 130));
                curveKind07.Add(new CurvePoint(600, 28, 120));
                curveKind07.Add(new CurvePoint(600, 28.8, 110));
                curveKind07.Add(new CurvePoint(600, 31.2, 95));
                curveKind07.Add(new CurvePoint(600, 33.1, 85));
                curveKind07.Add(new CurvePoint(600, 35.7, 75));
                curveKind07.Add(new CurvePoint(600, 37.5, 70));
                curveKind07.Add(new CurvePoint(600, 40, 64));
                curveKind07.Add(new CurvePoint(600, 42.7, 60));
                curveKind07.Add(new CurvePoint(600, 46.5, 55));
                curveKind07.Add(new CurvePoint(600, 55, 47.3));
                curveKind07.Add(new CurvePoint(600, 60, 43.5));
                curveKind07.Add(new CurvePoint(600, 65, 41.2));
                curveKind07.Add(new CurvePoint(600, 75, 37.7));
                curveKind07.Add(new CurvePoint(600, 80, 36.6));
                curveKind07.Add(new CurvePoint(600, 85, 35));
                curveKind07.Add(new CurvePoint(600, 90, 34.2));
                curveKind07.Add(new CurvePoint(600, 95, 33.7));
                curveKind07.Add(new CurvePoint(600, 100, 33.3));
                curveKind07.Add(new CurvePoint(600, 105, 32.2));
                curveKind07.Add(new CurvePoint(600, 110, 32.2));
                curveKind07.Add(new CurvePoint(600, 115, 31.3));
                // This line ends the 600 run at 150 and 31.3 and also starts the 500 run at 34.4
                // with 300, so moving or deleting it touches both runs.
                curveKind07.Add(new CurvePoint(600, 150, 31.3)); curveKind07.Add(new CurvePoint(500, 34.4, 300));
                // The rest of the 500 run, 25 points counting the one added above. It has vertical
                // steps at 34.4 down to 210 and at 35.1 from 200 to 160.
                curveKind07.Add(new CurvePoint(500, 34.4, 210));
                curveKind07.Add(new CurvePoint(500, 35.1, 200));
                curveKind07.Add(new CurvePoint(500, 35.1, 160));
                curveKind07.Add(new CurvePoint(500, 36.7, 140));
                curveKind07.Add(new CurvePoint(500, 36.7, 130));
                curveKind07.Add(new CurvePoint(500, 37.9, 125));
                curveKind07.Add(new CurvePoint(500, 39.2, 110));
                curveKind07.Add(new CurvePoint(500, 41.7, 100));
                curveKind07.Add(new CurvePoint(500, 45.6, 85));
                curveKind07.Add(new CurvePoint(500, 47.4, 80));
                curveKind07.Add(new CurvePoint(500, 50, 75.2));
                curveKind07.Add(new CurvePoint(500, 57, 65));
                curveKind07.Add(new CurvePoint(500, 60, 61.6));
                curveKind07.Add(new CurvePoint(500, 70, 54.2));
                curveKind07.Add(new CurvePoint(500, 75, 51.6));
                curveKind07.Add(new CurvePoint(500, 80, 49.4));
                curveKind07.Add(new CurvePoint(500, 85, 47.9));
                curveKind07.Add(new CurvePoint(500, 95, 45.4));
                curveKind07.Add(new CurvePoint(500, 100, 44.2));
                curveKind07.Add(new CurvePoint(500, 110, 43.1));
                curveKind07.Add(new CurvePoint(500, 115, 42.4));
                curveKind07.Add(new CurvePoint(500, 120, 42.4));
                curveKind07.Add(new CurvePoint(500, 125, 41.4));
                curveKind07.Add(new CurvePoint(500, 150, 41.4));

                // Run for 400, 26 points. Unlike the runs above, its opening step is not vertical:
                // the second value moves from 45.5 to 45.6 while the third drops from 300 to 190.
                curveKind07.Add(new CurvePoint(400, 45.5, 300));
                curveKind07.Add(new CurvePoint(400, 45.6, 190));
                curveKind07.Add(new CurvePoint(400, 46.4, 180));
                curveKind07.Add(new CurvePoint(400, 46.4, 165));
                curveKind07.Add(new CurvePoint(400, 47.3, 160));
                curveKind07.Add(new CurvePoint(400, 47.4, 150));
                curveKind07.Add(new CurvePoint(400, 48.8, 140));
                curveKind07.Add(new CurvePoint(400, 49.7, 130));
                curveKind07.Add(new CurvePoint(400, 50.5, 125));
                curveKind07.Add(new CurvePoint(400, 51.1, 120));
                curveKind07.Add(new CurvePoint(400, 52.8, 110));
                curveKind07.Add(new CurvePoint(400, 54.6, 105));
                curveKind07.Add(new CurvePoint(400, 56.3, 100));
                curveKind07.Add(new CurvePoint(400, 60, 90.5));
                curveKind07.Add(new CurvePoint(400, 65, 82.2));
                curveKind07.Add(new CurvePoint(400, 66.4, 80));
                curveKind07.Add(new CurvePoint(400, 75, 71.4));
                curveKind07.Add(new CurvePoint(400, 85, 65.5));
                curveKind07.Add(new CurvePoint(400, 90, 62.9));
                curveKind07.Add(new CurvePoint(400, 95, 61.1));
                curveKind07.Add(new CurvePoint(400, 100, 59.8));
                curveKind07.Add(new CurvePoint(400, 110, 56.9));
                curveKind07.Add(new CurvePoint(400, 115, 56));
                curveKind07.Add(new CurvePoint(400, 120, 56));
                curveKind07.Add(new CurvePoint(400, 125, 55));
                // Flat stretches at 56 from 115 to 120 and at 55 from 125 to 150 close the run.
                curveKind07.Add(new CurvePoint(400, 150, 55));


                // Run for 300, 17 points. It again opens with a small rise in the second value,
                // 59.2 to 60, while the third falls from 300 to 200.
                curveKind07.Add(new CurvePoint(300, 59.2, 300));
                curveKind07.Add(new CurvePoint(300, 60, 200));
                curveKind07.Add(new CurvePoint(300, 60.7, 190));
                curveKind07.Add(new CurvePoint(300, 60.7, 180));
                curveKind07.Add(new CurvePoint(300, 63.2, 150));
                curveKind07.Add(new CurvePoint(300, 66.5, 130));
                curveKind07.Add(new CurvePoint(300, 69, 120));
                curveKind07.Add(new CurvePoint(300, 71.1, 115));
                curveKind07.Add(new CurvePoint(300, 75, 105));
                curveKind07.Add(new CurvePoint(300, 80, 97.2));
                curveKind07.Add(new CurvePoint(300, 85, 91.6));
                curveKind07.Add(new CurvePoint(300, 90, 87.4));
                curveKind07.Add(new CurvePoint(300, 100, 80.7));
                curveKind07.Add(new CurvePoint(300, 110, 77));
                curveKind07.Add(new CurvePoint(300, 120, 75));
                curveKind07.Add(new CurvePoint(300, 130, 73));
                // Flat at 73 from 130 to 150.
                curveKind07.Add(new CurvePoint(300, 150, 73));


                // Run for 200, 14 points, the shortest, starting furthest right at 79.7 with a
                // vertical step from 300 to 230.
                curveKind07.Add(new CurvePoint(200, 79.7, 300));
                curveKind07.Add(new CurvePoint(200, 79.7, 230));
                curveKind07.Add(new CurvePoint(200, 80.5, 220));
                curveKind07.Add(new CurvePoint(200, 80.5, 200));
                curveKind07.Add(new CurvePoint(200, 83.5, 165));
                curveKind07.Add(new CurvePoint(200, 86.3, 150));
                curveKind07.Add(new CurvePoint(200, 88.6, 140));
                curveKind07.Add(new CurvePoint(200, 93.2, 130));
                curveKind07.Add(new CurvePoint(200, 100, 120));
                curveKind07.Add(new CurvePoint(200, 103.6, 115));
                // At 110 the second and third values are equal. Past this point the third falls
                // more slowly, from 110 to 102.2 over 15 units of second value.
                curveKind07.Add(new CurvePoint(200, 110, 110));
                curveKind07.Add(new CurvePoint(200, 125, 102.2));
                curveKind07.Add(new CurvePoint(200, 130, 100.8));
                // Last point of the table: the run closes flat at 100.8 from 130 to 150, the
                // highest closing third value, and nothing is added after it.
                curveKind07.Add(new CurvePoint(200, 150, 100.8));

            }
        }
    }
}
