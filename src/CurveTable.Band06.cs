/*
 * Fills the curveKind06 list with a fixed table of CurvePoint entries, but only when the list is
 * still empty. The table holds 168 points in nine groups keyed by the first argument, from 900
 * down to 100 in steps of 100, each group listed in one run. In every group the second argument
 * never decreases and the third never increases. Each group starts with a third value of 300 and
 * ends at a second value of 150. Code that reads the list can therefore take the points in list
 * order per group, or select them by group.
 */
namespace App.Tables
{
    public partial class CurveTable
    {
        /// <summary>
        /// Adds every point in one pass, without sorting or checking for duplicates, so the list
        /// order is exactly the order written here: groups from 900 down to 100, and inside a group
        /// by rising second argument.
        /// </summary>
        private void LoadCurve06()
        {
            // This guard makes repeat calls do nothing once the table is loaded, so the points are
            // never added twice. Any list that already holds entries is left as it is, even if it
            // holds only part of the table.
            if (curveKind06.Count == 0)
            {
                // The 900 group has 17 points and runs from a second value of 2.8 up to 150, while
                // the third value falls from 300 to 4.2.
                curveKind06.Add(new CurvePoint(900, 2.8, 300));   //900 2.8 300
                // Two points share the same second value of 2.8, so the third value drops straight
                // down from 300 to 120 at that position. The next point, at 3.7, then continues
                // from 110. Points without a trailing comment are these second halves of a
                // vertical step.
                curveKind06.Add(new CurvePoint(900, 2.8, 120));
                curveKind06.Add(new CurvePoint(900, 3.7, 110));   //900 3.7 110
                curveKind06.Add(new CurvePoint(900, 3.7, 80));
                curveKind06.Add(new CurvePoint(900, 4.6, 70)); //900 4.6    70
                curveKind06.Add(new CurvePoint(900, 4.6, 60));
                curveKind06.Add(new CurvePoint(900, 6.1, 40));   //900 6.1 40
                curveKind06.Add(new CurvePoint(900, 8.7, 30));   //900 8.7 30
                curveKind06.Add(new CurvePoint(900, 12.7, 20));  //900 12.7    20
                curveKind06.Add(new CurvePoint(900, 20, 13.1));    //900 20  13.1
                curveKind06.Add(new CurvePoint(900, 25, 10.4));    //900 25  10.4
                // From here on, pairs of points share the same third value, giving flat runs. For
                // example, 50 and 60 both hold 5.7, then 65 drops to 5, 65 and 80 both hold 5,
                // then 85 drops to 4.2.
                curveKind06.Add(new CurvePoint(900, 50, 5.7));    //900 50  5.7
                curveKind06.Add(new CurvePoint(900, 60, 5.7));    //900 60  5.7
                curveKind06.Add(new CurvePoint(900, 65, 5));   //900 65  5
                curveKind06.Add(new CurvePoint(900, 80, 5));   //900 80  5
                curveKind06.Add(new CurvePoint(900, 85, 4.2));   //900 85  4.2
                // Every group ends with a point at second value 150. Across the groups, the third
                // value at that end rises as the first value falls: 4.2, 9.4, 15.4, 22.4, 30.8,
                // 41.9, 55.6, 76.2 and 120.
                curveKind06.Add(new CurvePoint(900, 150, 4.2));  //900 150 4.2
                // The 800 group has 22 points. It starts further right than the 900 group, at 7.9
                // instead of 2.8, and the group start keeps moving right for each lower group, up
                // to 104.3 for 100.
                curveKind06.Add(new CurvePoint(800, 7.9, 300)); //800 7.9 300
                // The 800 group opens with three vertical steps in a row: 7.9 falls from 300 to
                // 161, 8.9 from 150 to 100, and 9.8 from 90 to 75.
                curveKind06.Add(new CurvePoint(800, 7.9, 161));
                curveKind06.Add(new CurvePoint(800, 8.9, 150));    //800 8.9     150
                curveKind06.Add(new CurvePoint(800, 8.9, 100));
                curveKind06.Add(new CurvePoint(800, 9.8, 90));     //800 9.8     90
                curveKind06.Add(new CurvePoint(800, 9.8, 75));
                curveKind06.Add(new CurvePoint(800, 12.1, 60));    //800 12.1    60
                curveKind06.Add(new CurvePoint(800, 13.1, 50));    //800 13.1    50
                curveKind06.Add(new CurvePoint(800, 15, 45));   //800 15  45
                curveKind06.Add(new CurvePoint(800, 15.8, 40));    //800 15.8    40
                curveKind06.Add(new CurvePoint(800, 20, 31.2));  //800 20  31.2
                curveKind06.Add(new CurvePoint(800, 25, 25.8));  //800 25  25.8
                curveKind06.Add(new CurvePoint(800, 30, 21)); //800 30  21
                curveKind06.Add(new CurvePoint(800, 40, 16.6)); //800 40  16.6
                curveKind06.Add(new CurvePoint(800, 65, 11.5)); //800 65  11.5
                curveKind06.Add(new CurvePoint(800, 70, 11.5)); //800 70  11.5
                curveKind06.Add(new CurvePoint(800, 75, 11));   //800 75  11
                curveKind06.Add(new CurvePoint(800, 80, 11)); //800 80  11
                // The 800 group's flat runs come in steps: 65 to 70 hold 11.5, 75 to 80 hold 11,
                // 85 to 100 hold 10.2, and 105 to 150 hold 9.4.
                curveKind06.Add(new CurvePoint(800, 85, 10.2));    //800 85  10.2
                curveKind06.Add(new CurvePoint(800, 100, 10.2));    //800 100 10.2
                curveKind06.Add(new CurvePoint(800, 105, 9.4));   //800 105 9.4
                curveKind06.Add(new CurvePoint(800, 150, 9.4));   //800 150 9.4
                // The 700 group has 24 points, from 14 to 150, with the third value falling from
                // 300 to 15.4.
                curveKind06.Add(new CurvePoint(700, 14, 300)); //700 14    300
                curveKind06.Add(new CurvePoint(700, 14, 150));
                curveKind06.Add(new CurvePoint(700, 15, 140));//700 15   140
                curveKind06.Add(new CurvePoint(700, 15, 120));
                curveKind06.Add(new CurvePoint(700, 15.8, 110));   //700 15.8 110
                curveKind06.Add(new CurvePoint(700, 15.8, 100));
                curveKind06.Add(new CurvePoint(700, 18.9, 65));    //700 18.9 65
                curveKind06.Add(new CurvePoint(700, 21.8, 55));  //700 21.8 55
                curveKind06.Add(new CurvePoint(700, 25, 45.8));   //700 25  45.8
                curveKind06.Add(new CurvePoint(700, 30, 37));  //700 30  37
                curveKind06.Add(new CurvePoint(700, 35, 31.8));   //700 35  31.8
                curveKind06.Add(new CurvePoint(700, 45, 25.4));   //700 45  25.4
                curveKind06.Add(new CurvePoint(700, 55, 22.1));   //700 55  22.1
                curveKind06.Add(new CurvePoint(700, 60, 21.2));   //700 60  21.2
                curveKind06.Add(new CurvePoint(700, 70, 18.5));   //700 70  18.5
                curveKind06.Add(new CurvePoint(700, 75, 18.5));   //700 75  18.5
                curveKind06.Add(new CurvePoint(700, 80, 17.8));   //700 80  17.8
                curveKind06.Add(new CurvePoint(700, 85, 17.8));   //700 85  17.8
                curveKind06.Add(new CurvePoint(700, 90, 17));    //700 90  17
                curveKind06.Add(new CurvePoint(700, 100, 17));    //700 100 17
                curveKind06.Add(new CurvePoint(700, 105, 16.3));  //700 105 16.3
                curveKind06.Add(new CurvePoint(700, 125, 16.3));  //700 125 16.3
                curveKind06.Add(new CurvePoint(700, 130, 15.4));  //700 130 15.4
                curveKind06.Add(new CurvePoint(700, 150, 15.4));  //700 150 15.4
                // The 600 group also has 24 points. Its three opening vertical steps sit at 21,
                // 21.8 and 22.6, before the curve bends down through 24.2 and 27.9.
                curveKind06.Add(new CurvePoint(600, 21, 300));  //600 21 300
                curveKind06.Add(new CurvePoint(600, 21, 170));
                curveKind06.Add(new CurvePoint(600, 21.8, 160));    //600 21.8 160
                curveKind06.Add(new CurvePoint(600, 21.8, 130));
                curveKind06.Add(new CurvePoint(600, 22.6, 120));   //600 22.6 120
                curveKind06.Add(new CurvePoint(600, 22.6, 110));
                curveKind06.Add(new CurvePoint(600, 24.2, 90));   //600 24.2 90
                curveKind06.Add(new CurvePoint(600, 27.9, 70));   //600 27.9 70
                curveKind06.Add(new CurvePoint(600, 33.1, 55));   //600 33.1 55
                curveKind06.Add(new CurvePoint(600, 35.5, 50));   //600 35.5 50
                curveKind06.Add(new CurvePoint(600, 39.6, 45));   //600 39.6 45
                curveKind06.Add(new CurvePoint(600, 44.1, 40));   //600 44.1 40
                curveKind06.Add(new CurvePoint(600, 50, 35)); //600 50  35
                curveKind06.Add(new CurvePoint(600, 65, 29.5)); //600 65  29.5
                curveKind06.Add(new CurvePoint(600, 85, 25.6)); //600 85  25.6
                curveKind06.Add(new CurvePoint(600, 90, 25.6)); //600 90  25.6
                curveKind06.Add(new CurvePoint(600, 95, 25));   //600 95  25
                curveKind06.Add(new CurvePoint(600, 100, 25));  //600 100 25
                curveKind06.Add(new CurvePoint(600, 105, 24));  //600 105 24
                curveKind06.Add(new CurvePoint(600, 110, 24));  //600 110 24
                curveKind06.Add(new CurvePoint(600, 115, 23.1));    //600 115 23.1
                // The run from 115 to 140 holds 23.1 before the last step down to 22.4 at 145.
                curveKind06.Add(new CurvePoint(600, 140, 23.1)); //600 140 23.1
                curveKind06.Add(new CurvePoint(600, 145, 22.4)); //600 145 22.4
                curveKind06.Add(new CurvePoint(600, 150, 22.4)); //600 150 22.4
                // The 500 group has 19 points. It has only two vertical steps, at 29.7 and 30.4,
                // before the third value starts falling with each rise in the second.
                curveKind06.Add(new CurvePoint(500, 29.7, 300));  //500 29.7    300
                curveKind06.Add(new CurvePoint(500, 29.7, 150));
                curveKind06.Add(new CurvePoint(500, 30.4, 140));   //500 30.4     140
                curveKind06.Add(new CurvePoint(500, 30.4, 130));
                curveKind06.Add(new CurvePoint(500, 33.5, 95));    //500 33.5 95
                curveKind06.Add(new CurvePoint(500, 36.3, 80));    //500 36.3 80
                curveKind06.Add(new CurvePoint(500, 44.1, 60));   //500 44.1 60
                curveKind06.Add(new CurvePoint(500, 50, 52.5));   //500 50  52.5
                curveKind06.Add(new CurvePoint(500, 55, 47.9));   //500 55  47.9
                curveKind06.Add(new CurvePoint(500, 70, 40));   //500 70  40
                curveKind06.Add(new CurvePoint(500, 90, 35)); //500 90  35
                curveKind06.Add(new CurvePoint(500, 100, 33.4));   //500 100 33.4
                curveKind06.Add(new CurvePoint(500, 105, 33.4));  //500 105 33.4
                curveKind06.Add(new CurvePoint(500, 110, 32.6));  //500 110 32.6
                curveKind06.Add(new CurvePoint(500, 115, 32.6));  //500 115 32.6
                curveKind06.Add(new CurvePoint(500, 120, 31.6));  //500 120 31.6
                curveKind06.Add(new CurvePoint(500, 135, 31.6));  //500 135 31.6
                curveKind06.Add(new CurvePoint(500, 140, 30.8));  //500 140 30.8
                curveKind06.Add(new CurvePoint(500, 150, 30.8));  //500 150 30.8
                // The 400 group has 18 points, from 39.1 to 150, with the third value falling from
                // 300 to 41.9.
                curveKind06.Add(new CurvePoint(400, 39.1, 300));  //400 39.1    300
                curveKind06.Add(new CurvePoint(400, 39.1, 200));
                curveKind06.Add(new CurvePoint(400, 40, 190));     //400 40  190
                curveKind06.Add(new CurvePoint(400, 40, 150));
                curveKind06.Add(new CurvePoint(400, 43.2, 110));   //400 43.2 110
                curveKind06.Add(new CurvePoint(400, 48.5, 85));    //400 48.5 85
                curveKind06.Add(new CurvePoint(400, 55, 71.2));    //400 55  71.2
                curveKind06.Add(new CurvePoint(400, 59.5, 65));    //400 59.5 65
                curveKind06.Add(new CurvePoint(400, 64.3, 60));   //400 64.3 60
                curveKind06.Add(new CurvePoint(400, 80, 51));    //400 80  51
                curveKind06.Add(new CurvePoint(400, 90, 47.8)); //400 90  47.8
                curveKind06.Add(new CurvePoint(400, 95, 46.9)); //400 95  46.9
                curveKind06.Add(new CurvePoint(400, 105, 44.3)); //400 105 44.3
                curveKind06.Add(new CurvePoint(400, 110, 44.3));  //400 110 44.3
                curveKind06.Add(new CurvePoint(400, 120, 42.8));  //400 120 42.8
                curveKind06.Add(new CurvePoint(400, 125, 42.8));  //400 125 42.8
                curveKind06.Add(new CurvePoint(400, 130, 41.9));  //400 130 41.9
                curveKind06.Add(new CurvePoint(400, 150, 41.9));  //400 150 41.9
                // The 300 group has 18 points. After its two vertical steps at 52.7 and 53.6, the
                // third value goes from 150 to 130.9 at a second value of 55.
                curveKind06.Add(new CurvePoint(300, 52.7, 300));  //300 52.7    300
                curveKind06.Add(new CurvePoint(300, 52.7, 170));
                curveKind06.Add(new CurvePoint(300, 53.6, 160));   //300 53.6     160
                curveKind06.Add(new CurvePoint(300, 53.6, 150));
                curveKind06.Add(new CurvePoint(300, 55, 130.9));   //300 55  130.9
                curveKind06.Add(new CurvePoint(300, 59.7, 105));   //300 59.7 105
                curveKind06.Add(new CurvePoint(300, 65, 90.6));    //300 65  90.6
                curveKind06.Add(new CurvePoint(300, 68.8, 85));    //300 68.8 85
                curveKind06.Add(new CurvePoint(300, 72, 80));    //300 72  80
                curveKind06.Add(new CurvePoint(300, 80, 72.3));    //300 80  72.3
                curveKind06.Add(new CurvePoint(300, 90, 65.7)); //300 90  65.7
                curveKind06.Add(new CurvePoint(300, 110, 58.9)); //300 110 58.9
                curveKind06.Add(new CurvePoint(300, 120, 57.4)); //300 120 57.4
                curveKind06.Add(new CurvePoint(300, 125, 57.4)); //300 125 57.4
                curveKind06.Add(new CurvePoint(300, 130, 56.4)); //300 130 56.4
                curveKind06.Add(new CurvePoint(300, 140, 56.4)); //300 140 56.4
                curveKind06.Add(new CurvePoint(300, 145, 55.6)); //300 145 55.6
                curveKind06.Add(new CurvePoint(300, 150, 55.6)); //300 150 55.6
                // The 200 group has 15 points. It starts at 70.8 and ends with a single flat run
                // from 140 to 150 at 76.2.
                curveKind06.Add(new CurvePoint(200, 70.8, 300));  //200 70.8    300
                curveKind06.Add(new CurvePoint(200, 70.8, 190));
                curveKind06.Add(new CurvePoint(200, 71.5, 180));   //200 71.5     180
                curveKind06.Add(new CurvePoint(200, 71.5, 170));
                curveKind06.Add(new CurvePoint(200, 74, 140));    //200 74  140
                curveKind06.Add(new CurvePoint(200, 75, 135));    //200 75  135
                curveKind06.Add(new CurvePoint(200, 78.2, 120));   //200 78.2 120
                curveKind06.Add(new CurvePoint(200, 81.8, 110));   //200 81.8 110
                curveKind06.Add(new CurvePoint(200, 84.5, 105));   //200 84.5 105
                curveKind06.Add(new CurvePoint(200, 90, 97.3)); //200 90  97.3
                curveKind06.Add(new CurvePoint(200, 95, 92.1)); //200 95  92.1
                curveKind06.Add(new CurvePoint(200, 105, 85)); //200 105 85
                // This point is the only one in the 200 group whose second value is not a whole
                // number past 90. It sits between 105 at 85 and 140 at 76.2.
                curveKind06.Add(new CurvePoint(200, 117.7, 80));   //200 117.7 80
                curveKind06.Add(new CurvePoint(200, 140, 76.2)); //200 140 76.2
                curveKind06.Add(new CurvePoint(200, 150, 76.2)); //200 150 76.2
                // The 100 group is the last and shortest, with 11 points, starting at 104.3.
                curveKind06.Add(new CurvePoint(100, 104.3, 300)); //100   104.3    300
                curveKind06.Add(new CurvePoint(100, 104.3, 210));
                curveKind06.Add(new CurvePoint(100, 106.8, 180));   //100   106.8    180
                // Here a vertical step comes after a sloped point: 106.8 at 180 slopes to 109.2 at
                // 165, and the next point keeps 109.2 and drops to 160.
                curveKind06.Add(new CurvePoint(100, 109.2, 165));   //100   109.2    165
                curveKind06.Add(new CurvePoint(100, 109.2, 160));
                curveKind06.Add(new CurvePoint(100, 116.1, 140));   //100   116.1    140
                curveKind06.Add(new CurvePoint(100, 120, 135));   //100   120   135
                curveKind06.Add(new CurvePoint(100, 130, 126.1));   //100 130 126.1
                curveKind06.Add(new CurvePoint(100, 135, 123.2));   //100 135 123.2
                curveKind06.Add(new CurvePoint(100, 145, 120));   //100 145 120
                // The table ends with a flat run from 145 to 150 at 120. That is the highest end
                // value of any group, in line with the rising trend toward lower first values.
                curveKind06.Add(new CurvePoint(100, 150, 120));   //100 150 120
            }
        }
    }
}
