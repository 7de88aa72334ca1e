/*
 * Fills the list curveKind10 with 242 CurvePoint triples, but only while the list is still empty.
 * The points form ten groups in a row, one for each first-argument value from 1000 down to 100 in
 * steps of 100. Within every group the second argument never decreases and the third never
 * increases, so each group traces a falling, stair-like curve. Each group starts at a third value
 * of 400 and ends at a second value of 250. The list must already exist when the method runs,
 * because it is used without a null check and a null list would throw NullReferenceException.
 */
namespace App.Tables
{
    public partial class CurveTable
    {
        /// <summary>
        /// Builds the table lazily: after the first call from an empty list, later calls find
        /// points present and add nothing. The points are appended in a fixed order, and that order
        /// is part of the data. Anyone walking the list meets the 1000 group first and the 100
        /// group last. Inside each group the points run from the third value of 400 down to the
        /// group's final flat segment.
        /// </summary>
        private void LoadCurve10()
        {
            // Only an empty list is filled. If even one point was added before this call, the list
            // is left as it is, so a partly filled list is never completed here. Calling the
            // method twice on an empty list still yields 242 points, not 484.
            if (curveKind10.Count == 0) {
                // Group for first value 1000, with 22 points. It opens at third value 400, as
                // every group does. Its second value, 5.2, is the smallest anywhere in the table.
                curveKind10.Add(new CurveTable.CurvePoint(1000.0D, 5.2D, 400.0D));
                // Repeating the second value while the third drops (5.2 with 400, then 5.2 with
                // 220) forms a vertical step. The next point raises the second value by only 0.8
                // while the third falls 5, so this stretch alternates steep drops with short
                // slanted moves.
                curveKind10.Add(new CurveTable.CurvePoint(1000.0D, 5.2D, 220.0D));
                curveKind10.Add(new CurveTable.CurvePoint(1000.0D, 6.0D, 215.0D));
                curveKind10.Add(new CurveTable.CurvePoint(1000.0D, 6.0D, 115.0D));
                curveKind10.Add(new CurveTable.CurvePoint(1000.0D, 7.1D, 110.0D));
                curveKind10.Add(new CurveTable.CurvePoint(1000.0D, 7.1D, 85.0D));
                curveKind10.Add(new CurveTable.CurvePoint(1000.0D, 7.9D, 75.0D));
                curveKind10.Add(new CurveTable.CurvePoint(1000.0D, 7.9D, 70.0D));
                // From here consecutive points stop sharing second values. Between 7.9 and 13.0
                // the second rises by 5.1 while the third falls from 70 to 40, giving a smoother
                // stretch before the flat steps further on.
                curveKind10.Add(new CurveTable.CurvePoint(1000.0D, 13.0D, 40.0D));
                curveKind10.Add(new CurveTable.CurvePoint(1000.0D, 17.2D, 30.0D));
                curveKind10.Add(new CurveTable.CurvePoint(1000.0D, 20.0D, 25.0D));
                curveKind10.Add(new CurveTable.CurvePoint(1000.0D, 30.0D, 17.5D));
                curveKind10.Add(new CurveTable.CurvePoint(1000.0D, 45.0D, 12.2D));
                // Here the third value repeats (12.2 at 45 and at 50), forming a horizontal step.
                // The rest of this group alternates such flat steps with small drops, for example
                // 9.8 held from 60 to 72.8, then 8.4 from 75 to 85.
                curveKind10.Add(new CurveTable.CurvePoint(1000.0D, 50.0D, 12.2D));
                curveKind10.Add(new CurveTable.CurvePoint(1000.0D, 60.0D, 9.8D));
                curveKind10.Add(new CurveTable.CurvePoint(1000.0D, 72.8D, 9.8D));
                curveKind10.Add(new CurveTable.CurvePoint(1000.0D, 75.0D, 8.4D));
                curveKind10.Add(new CurveTable.CurvePoint(1000.0D, 85.0D, 8.4D));
                curveKind10.Add(new CurveTable.CurvePoint(1000.0D, 90.0D, 7.1D));
                curveKind10.Add(new CurveTable.CurvePoint(1000.0D, 110.0D, 7.1D));
                curveKind10.Add(new CurveTable.CurvePoint(1000.0D, 115.0D, 5.9D));
                // Every group ends with a second value of 250, the largest in the table; here the
                // last flat run holds 5.9 from 115 to 250. The ten closing third values rise as
                // the first argument falls: 5.9, 12.0, 19.8, 28.0, 38.2, 49.8, 64.6, 82.8, 109.4,
                // 160.9.
                curveKind10.Add(new CurveTable.CurvePoint(1000.0D, 250.0D, 5.9D));
                // Group for 900, with 30 points; it and the 700 group are the largest. Its opening
                // second value, 11.9, is larger than the 5.2 of the 1000 group. Across the ten
                // groups these starting values keep growing as the first argument falls, from 5.2
                // up to 151.3.
                curveKind10.Add(new CurveTable.CurvePoint(900.0D, 11.9D, 400.0D));
                curveKind10.Add(new CurveTable.CurvePoint(900.0D, 11.9D, 195.0D));
                curveKind10.Add(new CurveTable.CurvePoint(900.0D, 13.0D, 185.0D));
                curveKind10.Add(new CurveTable.CurvePoint(900.0D, 13.0D, 140.0D));
                curveKind10.Add(new CurveTable.CurvePoint(900.0D, 13.6D, 130.0D));
                curveKind10.Add(new CurveTable.CurvePoint(900.0D, 13.6D, 110.0D));
                curveKind10.Add(new CurveTable.CurvePoint(900.0D, 15.0D, 105.0D));
                curveKind10.Add(new CurveTable.CurvePoint(900.0D, 15.0D, 100.0D));
                // Between third values 100 and 85 the second moves from 15.0 to 17.1, ending the
                // vertical steps. The points up to a second value of 60 then follow a single
                // slanted run.
                curveKind10.Add(new CurveTable.CurvePoint(900.0D, 17.1D, 85.0D));
                curveKind10.Add(new CurveTable.CurvePoint(900.0D, 17.6D, 75.0D));
                curveKind10.Add(new CurveTable.CurvePoint(900.0D, 19.5D, 70.0D));
                curveKind10.Add(new CurveTable.CurvePoint(900.0D, 20.8D, 60.0D));
                curveKind10.Add(new CurveTable.CurvePoint(900.0D, 26.6D, 45.0D));
                curveKind10.Add(new CurveTable.CurvePoint(900.0D, 33.6D, 35.0D));
                curveKind10.Add(new CurveTable.CurvePoint(900.0D, 39.6D, 30.0D));
                curveKind10.Add(new CurveTable.CurvePoint(900.0D, 45.0D, 27.0D));
                // From 60 on, the group goes back to pairs that share a third value, such as 21.2
                // from 60 to 65 and 12.9 from 145 to 235.
                curveKind10.Add(new CurveTable.CurvePoint(900.0D, 60.0D, 21.2D));
                curveKind10.Add(new CurveTable.CurvePoint(900.0D, 65.0D, 21.2D));
                curveKind10.Add(new CurveTable.CurvePoint(900.0D, 75.0D, 17.8D));
                curveKind10.Add(new CurveTable.CurvePoint(900.0D, 80.0D, 17.8D));
                curveKind10.Add(new CurveTable.CurvePoint(900.0D, 85.0D, 16.4D));
                curveKind10.Add(new CurveTable.CurvePoint(900.0D, 95.0D, 16.4D));
                curveKind10.Add(new CurveTable.CurvePoint(900.0D, 100.0D, 15.5D));
                curveKind10.Add(new CurveTable.CurvePoint(900.0D, 110.0D, 15.5D));
                curveKind10.Add(new CurveTable.CurvePoint(900.0D, 115.0D, 14.0D));
                curveKind10.Add(new CurveTable.CurvePoint(900.0D, 135.0D, 14.0D));
                curveKind10.Add(new CurveTable.CurvePoint(900.0D, 145.0D, 12.9D));
                curveKind10.Add(new CurveTable.CurvePoint(900.0D, 235.0D, 12.9D));
                curveKind10.Add(new CurveTable.CurvePoint(900.0D, 240.0D, 12.0D));
                curveKind10.Add(new CurveTable.CurvePoint(900.0D, 250.0D, 12.0D));
                // Group for 800, with 27 points, starting at second value 20.0 and third value
                // 400. Like the others, it holds each second value through a vertical step for its
                // first eight points, then moves into a slanted middle section.
                curveKind10.Add(new CurveTable.CurvePoint(800.0D, 20.0D, 400.0D));
                curveKind10.Add(new CurveTable.CurvePoint(800.0D, 20.0D, 170.0D));
                curveKind10.Add(new CurveTable.CurvePoint(800.0D, 20.9D, 165.0D));
                curveKind10.Add(new CurveTable.CurvePoint(800.0D, 20.9D, 140.0D));
                curveKind10.Add(new CurveTable.CurvePoint(800.0D, 22.0D, 130.0D));
                curveKind10.Add(new CurveTable.CurvePoint(800.0D, 22.0D, 125.0D));
                curveKind10.Add(new CurveTable.CurvePoint(800.0D, 22.8D, 120.0D));
                curveKind10.Add(new CurveTable.CurvePoint(800.0D, 22.8D, 110.0D));
                curveKind10.Add(new CurveTable.CurvePoint(800.0D, 25.0D, 100.0D));
                curveKind10.Add(new CurveTable.CurvePoint(800.0D, 25.0D, 95.0D));
                curveKind10.Add(new CurveTable.CurvePoint(800.0D, 29.1D, 75.0D));
                curveKind10.Add(new CurveTable.CurvePoint(800.0D, 32.1D, 65.0D));
                curveKind10.Add(new CurveTable.CurvePoint(800.0D, 34.4D, 60.0D));
                curveKind10.Add(new CurveTable.CurvePoint(800.0D, 40.0D, 51.5D));
                curveKind10.Add(new CurveTable.CurvePoint(800.0D, 45.0D, 45.8D));
                curveKind10.Add(new CurveTable.CurvePoint(800.0D, 50.0D, 41.8D));
                curveKind10.Add(new CurveTable.CurvePoint(800.0D, 59.3D, 35.0D));
                curveKind10.Add(new CurveTable.CurvePoint(800.0D, 75.0D, 29.3D));
                curveKind10.Add(new CurveTable.CurvePoint(800.0D, 90.0D, 26.3D));
                // Flat segments resume at 110 and 120 with the shared third value 23.3. The group
                // closes with 19.8 held from 180 to 250.
                curveKind10.Add(new CurveTable.CurvePoint(800.0D, 110.0D, 23.3D));
                curveKind10.Add(new CurveTable.CurvePoint(800.0D, 120.0D, 23.3D));
                curveKind10.Add(new CurveTable.CurvePoint(800.0D, 125.0D, 22.2D));
                curveKind10.Add(new CurveTable.CurvePoint(800.0D, 135.0D, 22.2D));
                curveKind10.Add(new CurveTable.CurvePoint(800.0D, 145.0D, 20.9D));
                curveKind10.Add(new CurveTable.CurvePoint(800.0D, 170.0D, 20.9D));
                curveKind10.Add(new CurveTable.CurvePoint(800.0D, 180.0D, 19.8D));
                curveKind10.Add(new CurveTable.CurvePoint(800.0D, 250.0D, 19.8D));
                // Group for 700, with 30 points, running from second 27.5 and third 400 to second
                // 250 and third 28.0.
                curveKind10.Add(new CurveTable.CurvePoint(700.0D, 27.5D, 400.0D));
                curveKind10.Add(new CurveTable.CurvePoint(700.0D, 27.5D, 200.0D));
                curveKind10.Add(new CurveTable.CurvePoint(700.0D, 28.9D, 195.0D));
                curveKind10.Add(new CurveTable.CurvePoint(700.0D, 28.9D, 165.0D));
                curveKind10.Add(new CurveTable.CurvePoint(700.0D, 30.0D, 160.0D));
                curveKind10.Add(new CurveTable.CurvePoint(700.0D, 30.0D, 145.0D));
                curveKind10.Add(new CurveTable.CurvePoint(700.0D, 30.9D, 140.0D));
                curveKind10.Add(new CurveTable.CurvePoint(700.0D, 30.9D, 130.0D));
                curveKind10.Add(new CurveTable.CurvePoint(700.0D, 31.8D, 125.0D));
                curveKind10.Add(new CurveTable.CurvePoint(700.0D, 31.8D, 120.0D));
                curveKind10.Add(new CurveTable.CurvePoint(700.0D, 33.5D, 110.0D));
                curveKind10.Add(new CurveTable.CurvePoint(700.0D, 35.2D, 100.0D));
                curveKind10.Add(new CurveTable.CurvePoint(700.0D, 37.6D, 90.0D));
                // Between second values 37.6 and 45.0 the third falls from 90 to 70.5. That drop
                // of 19.5 is the largest in this group's slanted middle; the neighbouring drops
                // are 10 and 14.3.
                curveKind10.Add(new CurveTable.CurvePoint(700.0D, 45.0D, 70.5D));
                curveKind10.Add(new CurveTable.CurvePoint(700.0D, 55.0D, 56.2D));
                curveKind10.Add(new CurveTable.CurvePoint(700.0D, 70.0D, 45.0D));
                curveKind10.Add(new CurveTable.CurvePoint(700.0D, 80.0D, 41.9D));
                curveKind10.Add(new CurveTable.CurvePoint(700.0D, 95.0D, 36.4D));
                curveKind10.Add(new CurveTable.CurvePoint(700.0D, 105.0D, 35.5D));
                curveKind10.Add(new CurveTable.CurvePoint(700.0D, 110.0D, 33.9D));
                curveKind10.Add(new CurveTable.CurvePoint(700.0D, 120.0D, 32.6D));
                curveKind10.Add(new CurveTable.CurvePoint(700.0D, 125.0D, 32.6D));
                curveKind10.Add(new CurveTable.CurvePoint(700.0D, 135.0D, 31.1D));
                curveKind10.Add(new CurveTable.CurvePoint(700.0D, 140.0D, 31.1D));
                curveKind10.Add(new CurveTable.CurvePoint(700.0D, 145.0D, 30.3D));
                curveKind10.Add(new CurveTable.CurvePoint(700.0D, 160.0D, 30.3D));
                curveKind10.Add(new CurveTable.CurvePoint(700.0D, 170.0D, 28.9D));
                curveKind10.Add(new CurveTable.CurvePoint(700.0D, 205.0D, 28.9D));
                curveKind10.Add(new CurveTable.CurvePoint(700.0D, 210.0D, 28.0D));
                curveKind10.Add(new CurveTable.CurvePoint(700.0D, 250.0D, 28.0D));
                // Group for 600, with 25 points, starting at second value 36.7. Its first eight
                // points again pair up on shared second values.
                curveKind10.Add(new CurveTable.CurvePoint(600.0D, 36.7D, 400.0D));
                curveKind10.Add(new CurveTable.CurvePoint(600.0D, 36.7D, 240.0D));
                curveKind10.Add(new CurveTable.CurvePoint(600.0D, 38.1D, 235.0D));
                curveKind10.Add(new CurveTable.CurvePoint(600.0D, 38.1D, 185.0D));
                curveKind10.Add(new CurveTable.CurvePoint(600.0D, 39.3D, 180.0D));
                curveKind10.Add(new CurveTable.CurvePoint(600.0D, 39.3D, 165.0D));
                curveKind10.Add(new CurveTable.CurvePoint(600.0D, 41.2D, 145.0D));
                curveKind10.Add(new CurveTable.CurvePoint(600.0D, 41.2D, 140.0D));
                // Between second values 41.2 and 45.8 the third falls by 30, from 140 to 110, for
                // a rise of only 4.6. That is steeper than the next run to 54.4, which drops 25
                // over 8.6.
                curveKind10.Add(new CurveTable.CurvePoint(600.0D, 45.8D, 110.0D));
                curveKind10.Add(new CurveTable.CurvePoint(600.0D, 54.4D, 85.0D));
                curveKind10.Add(new CurveTable.CurvePoint(600.0D, 60.0D, 75.0D));
                curveKind10.Add(new CurveTable.CurvePoint(600.0D, 70.0D, 65.0D));
                curveKind10.Add(new CurveTable.CurvePoint(600.0D, 80.0D, 57.4D));
                curveKind10.Add(new CurveTable.CurvePoint(600.0D, 95.0D, 50.5D));
                curveKind10.Add(new CurveTable.CurvePoint(600.0D, 115.0D, 45.1D));
                curveKind10.Add(new CurveTable.CurvePoint(600.0D, 120.0D, 45.1D));
                curveKind10.Add(new CurveTable.CurvePoint(600.0D, 130.0D, 42.6D));
                curveKind10.Add(new CurveTable.CurvePoint(600.0D, 140.0D, 41.6D));
                curveKind10.Add(new CurveTable.CurvePoint(600.0D, 145.0D, 41.6D));
                curveKind10.Add(new CurveTable.CurvePoint(600.0D, 150.0D, 40.6D));
                curveKind10.Add(new CurveTable.CurvePoint(600.0D, 160.0D, 40.6D));
                curveKind10.Add(new CurveTable.CurvePoint(600.0D, 170.0D, 39.3D));
                curveKind10.Add(new CurveTable.CurvePoint(600.0D, 185.0D, 39.3D));
                curveKind10.Add(new CurveTable.CurvePoint(600.0D, 195.0D, 38.2D));
                curveKind10.Add(new CurveTable.CurvePoint(600.0D, 250.0D, 38.2D));
                // Group for 500, with 28 points. It keeps the vertical-step pattern longest: six
                // second values, 48.4 through 55.0, each appear twice before the slanted run
                // starts at 58.3.
                curveKind10.Add(new CurveTable.CurvePoint(500.0D, 48.4D, 400.0D));
                curveKind10.Add(new CurveTable.CurvePoint(500.0D, 48.4D, 255.0D));
                curveKind10.Add(new CurveTable.CurvePoint(500.0D, 49.5D, 245.0D));
                curveKind10.Add(new CurveTable.CurvePoint(500.0D, 49.5D, 200.0D));
                curveKind10.Add(new CurveTable.CurvePoint(500.0D, 50.4D, 195.0D));
                curveKind10.Add(new CurveTable.CurvePoint(500.0D, 50.4D, 180.0D));
                curveKind10.Add(new CurveTable.CurvePoint(500.0D, 51.7D, 170.0D));
                curveKind10.Add(new CurveTable.CurvePoint(500.0D, 51.7D, 165.0D));
                curveKind10.Add(new CurveTable.CurvePoint(500.0D, 52.8D, 160.0D));
                curveKind10.Add(new CurveTable.CurvePoint(500.0D, 52.8D, 150.0D));
                curveKind10.Add(new CurveTable.CurvePoint(500.0D, 55.0D, 140.0D));
                curveKind10.Add(new CurveTable.CurvePoint(500.0D, 55.0D, 135.0D));
                curveKind10.Add(new CurveTable.CurvePoint(500.0D, 58.3D, 125.0D));
                curveKind10.Add(new CurveTable.CurvePoint(500.0D, 60.0D, 115.0D));
                curveKind10.Add(new CurveTable.CurvePoint(500.0D, 65.7D, 100.0D));
                curveKind10.Add(new CurveTable.CurvePoint(500.0D, 71.9D, 90.0D));
                curveKind10.Add(new CurveTable.CurvePoint(500.0D, 75.5D, 85.0D));
                curveKind10.Add(new CurveTable.CurvePoint(500.0D, 86.5D, 75.0D));
                curveKind10.Add(new CurveTable.CurvePoint(500.0D, 100.0D, 66.3D));
                curveKind10.Add(new CurveTable.CurvePoint(500.0D, 115.0D, 60.9D));
                curveKind10.Add(new CurveTable.CurvePoint(500.0D, 140.0D, 55.0D));
                curveKind10.Add(new CurveTable.CurvePoint(500.0D, 160.0D, 53.2D));
                curveKind10.Add(new CurveTable.CurvePoint(500.0D, 165.0D, 52.0D));
                curveKind10.Add(new CurveTable.CurvePoint(500.0D, 175.0D, 52.0D));
                curveKind10.Add(new CurveTable.CurvePoint(500.0D, 180.0D, 50.8D));
                curveKind10.Add(new CurveTable.CurvePoint(500.0D, 200.0D, 50.8D));
                curveKind10.Add(new CurveTable.CurvePoint(500.0D, 205.0D, 49.8D));
                curveKind10.Add(new CurveTable.CurvePoint(500.0D, 250.0D, 49.8D));
                // Group for 400, with 23 points. Five second values, 61.9 through 66.8, each
                // appear twice. After them the third value falls from 170 to 80 while the second
                // climbs from 66.8 to 117.1.
                curveKind10.Add(new CurveTable.CurvePoint(400.0D, 61.9D, 400.0D));
                curveKind10.Add(new CurveTable.CurvePoint(400.0D, 61.9D, 305.0D));
                curveKind10.Add(new CurveTable.CurvePoint(400.0D, 63.6D, 295.0D));
                curveKind10.Add(new CurveTable.CurvePoint(400.0D, 63.6D, 220.0D));
                curveKind10.Add(new CurveTable.CurvePoint(400.0D, 64.5D, 215.0D));
                curveKind10.Add(new CurveTable.CurvePoint(400.0D, 64.5D, 200.0D));
                curveKind10.Add(new CurveTable.CurvePoint(400.0D, 65.6D, 195.0D));
                curveKind10.Add(new CurveTable.CurvePoint(400.0D, 65.6D, 185.0D));
                curveKind10.Add(new CurveTable.CurvePoint(400.0D, 66.8D, 180.0D));
                curveKind10.Add(new CurveTable.CurvePoint(400.0D, 66.8D, 170.0D));
                curveKind10.Add(new CurveTable.CurvePoint(400.0D, 73.0D, 135.0D));
                curveKind10.Add(new CurveTable.CurvePoint(400.0D, 78.8D, 120.0D));
                curveKind10.Add(new CurveTable.CurvePoint(400.0D, 83.9D, 110.0D));
                curveKind10.Add(new CurveTable.CurvePoint(400.0D, 90.5D, 100.0D));
                curveKind10.Add(new CurveTable.CurvePoint(400.0D, 101.1D, 90.0D));
                curveKind10.Add(new CurveTable.CurvePoint(400.0D, 108.4D, 85.0D));
                curveKind10.Add(new CurveTable.CurvePoint(400.0D, 117.1D, 80.0D));
                // From 155 the group switches to flat steps: 68.7 held to 160, 65.6 from 185 to
                // 200, and 64.6 from 205 to the closing 250.
                curveKind10.Add(new CurveTable.CurvePoint(400.0D, 155.0D, 68.7D));
                curveKind10.Add(new CurveTable.CurvePoint(400.0D, 160.0D, 68.7D));
                curveKind10.Add(new CurveTable.CurvePoint(400.0D, 185.0D, 65.6D));
                curveKind10.Add(new CurveTable.CurvePoint(400.0D, 200.0D, 65.6D));
                curveKind10.Add(new CurveTable.CurvePoint(400.0D, 205.0D, 64.6D));
                curveKind10.Add(new CurveTable.CurvePoint(400.0D, 250.0D, 64.6D));
                // Group for 300, with 25 points. Here 83.9 appears only once, so the opening pairs
                // (81.0, 82.3, 83.0) are broken by a single point before 86.5 forms one more pair.
                curveKind10.Add(new CurveTable.CurvePoint(300.0D, 81.0D, 400.0D));
                curveKind10.Add(new CurveTable.CurvePoint(300.0D, 81.0D, 300.0D));
                curveKind10.Add(new CurveTable.CurvePoint(300.0D, 82.3D, 295.0D));
                curveKind10.Add(new CurveTable.CurvePoint(300.0D, 82.3D, 235.0D));
                curveKind10.Add(new CurveTable.CurvePoint(300.0D, 83.0D, 225.0D));
                curveKind10.Add(new CurveTable.CurvePoint(300.0D, 83.0D, 215.0D));
                curveKind10.Add(new CurveTable.CurvePoint(300.0D, 83.9D, 200.0D));
                curveKind10.Add(new CurveTable.CurvePoint(300.0D, 86.5D, 185.0D));
                curveKind10.Add(new CurveTable.CurvePoint(300.0D, 86.5D, 180.0D));
                curveKind10.Add(new CurveTable.CurvePoint(300.0D, 87.9D, 170.0D));
                curveKind10.Add(new CurveTable.CurvePoint(300.0D, 89.6D, 165.0D));
                curveKind10.Add(new CurveTable.CurvePoint(300.0D, 90.0D, 160.0D));
                curveKind10.Add(new CurveTable.CurvePoint(300.0D, 95.0D, 145.0D));
                curveKind10.Add(new CurveTable.CurvePoint(300.0D, 98.8D, 135.0D));
                curveKind10.Add(new CurveTable.CurvePoint(300.0D, 105.0D, 125.0D));
                curveKind10.Add(new CurveTable.CurvePoint(300.0D, 112.3D, 115.0D));
                curveKind10.Add(new CurveTable.CurvePoint(300.0D, 118.5D, 110.0D));
                curveKind10.Add(new CurveTable.CurvePoint(300.0D, 125.0D, 105.0D));
                // Past this point the third value's drops shrink (96.6 to 89.3, then to 85.0)
                // while the second value's gaps widen to 25 and 30, flattening the curve toward
                // its end.
                curveKind10.Add(new CurveTable.CurvePoint(300.0D, 140.0D, 96.6D));
                curveKind10.Add(new CurveTable.CurvePoint(300.0D, 165.0D, 89.3D));
                curveKind10.Add(new CurveTable.CurvePoint(300.0D, 195.0D, 85.0D));
                curveKind10.Add(new CurveTable.CurvePoint(300.0D, 205.0D, 84.3D));
                curveKind10.Add(new CurveTable.CurvePoint(300.0D, 215.0D, 84.3D));
                curveKind10.Add(new CurveTable.CurvePoint(300.0D, 225.0D, 82.8D));
                curveKind10.Add(new CurveTable.CurvePoint(300.0D, 250.0D, 82.8D));
                // Group for 200, with 18 points, starting at 106.3. Three pairs share second
                // values (106.3, 107.5, 108.0) before a slanted run from 111.8 to 180.
                curveKind10.Add(new CurveTable.CurvePoint(200.0D, 106.3D, 400.0D));
                curveKind10.Add(new CurveTable.CurvePoint(200.0D, 106.3D, 325.0D));
                curveKind10.Add(new CurveTable.CurvePoint(200.0D, 107.5D, 315.0D));
                curveKind10.Add(new CurveTable.CurvePoint(200.0D, 107.5D, 260.0D));
                curveKind10.Add(new CurveTable.CurvePoint(200.0D, 108.0D, 255.0D));
                curveKind10.Add(new CurveTable.CurvePoint(200.0D, 108.0D, 235.0D));
                curveKind10.Add(new CurveTable.CurvePoint(200.0D, 111.8D, 200.0D));
                curveKind10.Add(new CurveTable.CurvePoint(200.0D, 117.2D, 175.0D));
                curveKind10.Add(new CurveTable.CurvePoint(200.0D, 129.0D, 150.0D));
                curveKind10.Add(new CurveTable.CurvePoint(200.0D, 142.4D, 135.0D));
                curveKind10.Add(new CurveTable.CurvePoint(200.0D, 157.0D, 125.0D));
                curveKind10.Add(new CurveTable.CurvePoint(200.0D, 180.0D, 116.3D));
                curveKind10.Add(new CurveTable.CurvePoint(200.0D, 185.0D, 116.3D));
                curveKind10.Add(new CurveTable.CurvePoint(200.0D, 200.0D, 112.3D));
                curveKind10.Add(new CurveTable.CurvePoint(200.0D, 215.0D, 110.4D));
                curveKind10.Add(new CurveTable.CurvePoint(200.0D, 235.0D, 110.4D));
                curveKind10.Add(new CurveTable.CurvePoint(200.0D, 240.0D, 109.4D));
                curveKind10.Add(new CurveTable.CurvePoint(200.0D, 250.0D, 109.4D));
                // Group for 100, the smallest with 14 points and the last in the list. Only the
                // second values 151.3 and 153.1 repeat, and its single flat run is the closing
                // one, with 160.9 held from 235 to 250.
                curveKind10.Add(new CurveTable.CurvePoint(100.0D, 151.3D, 400.0D));
                curveKind10.Add(new CurveTable.CurvePoint(100.0D, 151.3D, 315.0D));
                curveKind10.Add(new CurveTable.CurvePoint(100.0D, 153.1D, 305.0D));
                curveKind10.Add(new CurveTable.CurvePoint(100.0D, 153.1D, 280.0D));
                curveKind10.Add(new CurveTable.CurvePoint(100.0D, 155.6D, 255.0D));
                curveKind10.Add(new CurveTable.CurvePoint(100.0D, 158.3D, 235.0D));
                curveKind10.Add(new CurveTable.CurvePoint(100.0D, 162.5D, 215.0D));
                curveKind10.Add(new CurveTable.CurvePoint(100.0D, 170.0D, 200.0D));
                curveKind10.Add(new CurveTable.CurvePoint(100.0D, 175.0D, 190.0D));
                curveKind10.Add(new CurveTable.CurvePoint(100.0D, 183.6D, 180.0D));
                curveKind10.Add(new CurveTable.CurvePoint(100.0D, 200.0D, 170.0D));
                curveKind10.Add(new CurveTable.CurvePoint(100.0D, 225.0D, 162.6D));
                curveKind10.Add(new CurveTable.CurvePoint(100.0D, 235.0D, 160.9D));
                // Final point of the table; once it is added the list holds 242 entries. Its third
                // value, 160.9, is the largest closing value among the ten groups.
                curveKind10.Add(new CurveTable.CurvePoint(100.0D, 250.0D, 160.9D));
            }
        }
    }
}
