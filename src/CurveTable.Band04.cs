namespace App.Tables
{
    public partial class CurveTable
    {
        /// <summary>
        /// Fills curveKind04 with 91 CurvePoint entries in six contiguous runs, one per value of
        /// the first constructor argument, in the order 900, 800, 700, 600, 500, 400. Within each
        /// run the second argument never decreases and the third never increases. Every run starts
        /// with a third argument of 150 and ends with a second argument of 80.
        /// </summary>
        private void LoadCurve04()
        {
            // The guard means a second call finds a non-empty list and adds nothing, so entries
            // are never duplicated. It also means that if the list already holds any entry, from
            // any source, none of these points are added.
            if (curveKind04.Count == 0)
            {
                // The first two points of the 900 run share the second argument 4.8 while the
                // third drops from 150 to 95. Every run starts with a pair that shares its second
                // argument in this way.
                curveKind04.Add(new CurvePoint(900,4.8,150));
                curveKind04.Add(new CurvePoint(900,4.8,95));
                curveKind04.Add(new CurvePoint(900,5.1,90));
                curveKind04.Add(new CurvePoint(900,5.1,75));
                curveKind04.Add(new CurvePoint(900,5.9,65));
                curveKind04.Add(new CurvePoint(900,5.9,60));
                curveKind04.Add(new CurvePoint(900,7,45));
                curveKind04.Add(new CurvePoint(900,8.6,35));
                curveKind04.Add(new CurvePoint(900,9.7,30));
                curveKind04.Add(new CurvePoint(900,11.4,25));
                curveKind04.Add(new CurvePoint(900,14.1,20));
                curveKind04.Add(new CurvePoint(900,18.8,15));
                curveKind04.Add(new CurvePoint(900,25,11.5));
                curveKind04.Add(new CurvePoint(900,35,8.7));
                curveKind04.Add(new CurvePoint(900,45,7.5));
                curveKind04.Add(new CurvePoint(900,50,6.7));
                // This line repeats the third value 6.7 from the line above, and the last two
                // lines both carry 6. The third argument therefore stays unchanged as the second
                // goes from 50 to 55, and again from 70 to 80.
                curveKind04.Add(new CurvePoint(900,55,6.7));
                curveKind04.Add(new CurvePoint(900,70,6));
                curveKind04.Add(new CurvePoint(900,80,6));

                // The 800 run holds 16 points; its second argument spans 10.4 to 80 while the
                // third falls from 150 to 13.5.
                curveKind04.Add(new CurvePoint(800,10.4,150));
                curveKind04.Add(new CurvePoint(800,10.4,120));
                curveKind04.Add(new CurvePoint(800,10.8,115));
                curveKind04.Add(new CurvePoint(800,10.8,100));
                curveKind04.Add(new CurvePoint(800,12.2,70));
                curveKind04.Add(new CurvePoint(800,13.5,60));
                curveKind04.Add(new CurvePoint(800,14,55));
                curveKind04.Add(new CurvePoint(800,16.1,45));
                curveKind04.Add(new CurvePoint(800,20,35));
                curveKind04.Add(new CurvePoint(800,22.7,30));
                curveKind04.Add(new CurvePoint(800,27.4,25));
                curveKind04.Add(new CurvePoint(800,35,20.3));
                curveKind04.Add(new CurvePoint(800,45,16.7));
                curveKind04.Add(new CurvePoint(800,55,15));
                curveKind04.Add(new CurvePoint(800,70,13.5));
                curveKind04.Add(new CurvePoint(800,80,13.5));

                // The 700 run holds 17 points, running from (16.8, 150) to (80, 22.4) in the
                // second and third arguments.
                curveKind04.Add(new CurvePoint(700,16.8,150));
                curveKind04.Add(new CurvePoint(700,16.8,120));
                curveKind04.Add(new CurvePoint(700,17.6,115));
                curveKind04.Add(new CurvePoint(700,17.6,105));
                curveKind04.Add(new CurvePoint(700,18.4,95));
                curveKind04.Add(new CurvePoint(700,18.4,90));
                curveKind04.Add(new CurvePoint(700,22.6,60));
                curveKind04.Add(new CurvePoint(700,25.6,50));
                curveKind04.Add(new CurvePoint(700,27.7,45));
                curveKind04.Add(new CurvePoint(700,31.4,39.3));
                curveKind04.Add(new CurvePoint(700,35.4,35));
                curveKind04.Add(new CurvePoint(700,40,31.4));
                curveKind04.Add(new CurvePoint(700,50,26.5));
                curveKind04.Add(new CurvePoint(700,55.6,25));
                curveKind04.Add(new CurvePoint(700,65,23.1));
                curveKind04.Add(new CurvePoint(700,75,22.4));
                curveKind04.Add(new CurvePoint(700,80,22.4));

                // The 600 run holds 15 points, its third argument falling from 150 to 33.5 as the
                // second rises from 25 to 80.
                curveKind04.Add(new CurvePoint(600,25,150));
                curveKind04.Add(new CurvePoint(600,25,135));
                curveKind04.Add(new CurvePoint(600,25.6,130));
                curveKind04.Add(new CurvePoint(600,25.6,120));
                curveKind04.Add(new CurvePoint(600,26.5,100));
                curveKind04.Add(new CurvePoint(600,29,80));
                curveKind04.Add(new CurvePoint(600,32.5,65));
                curveKind04.Add(new CurvePoint(600,36.7,55));
                curveKind04.Add(new CurvePoint(600,40,50.6));
                curveKind04.Add(new CurvePoint(600,45,45));
                curveKind04.Add(new CurvePoint(600,51.3,40));
                curveKind04.Add(new CurvePoint(600,60,36.6));
                curveKind04.Add(new CurvePoint(600,65,35));
                curveKind04.Add(new CurvePoint(600,75,33.5));
                curveKind04.Add(new CurvePoint(600,80,33.5));

                // The 500 run holds 12 points; its first two lines differ only in the third
                // argument, 150 versus 135.
                curveKind04.Add(new CurvePoint(500,35.6,150));
                curveKind04.Add(new CurvePoint(500,35.6,135));
                curveKind04.Add(new CurvePoint(500,37.5,100));
                curveKind04.Add(new CurvePoint(500,39.5,90));
                curveKind04.Add(new CurvePoint(500,42.2,80));
                curveKind04.Add(new CurvePoint(500,46.4,70));
                curveKind04.Add(new CurvePoint(500,49.4,65));
                curveKind04.Add(new CurvePoint(500,53.6,60));
                curveKind04.Add(new CurvePoint(500,59.1,55));
                curveKind04.Add(new CurvePoint(500,65,51.8));
                curveKind04.Add(new CurvePoint(500,75,49));
                curveKind04.Add(new CurvePoint(500,80,49));
                
                // The 400 run holds 12 points and is the only run whose last two third values
                // differ, 75.4 then 75, rather than repeating.
                curveKind04.Add(new CurvePoint(400,50.4,150));
                curveKind04.Add(new CurvePoint(400,50.4,145));
                curveKind04.Add(new CurvePoint(400,50.8,140));
                curveKind04.Add(new CurvePoint(400,50.8,135));
                curveKind04.Add(new CurvePoint(400,51.8,120));
                curveKind04.Add(new CurvePoint(400,53.4,110));
                curveKind04.Add(new CurvePoint(400,55.9,100));
                curveKind04.Add(new CurvePoint(400,60,90));
                curveKind04.Add(new CurvePoint(400,63.1,85));
                curveKind04.Add(new CurvePoint(400,67.6,80));
                curveKind04.Add(new CurvePoint(400,75,75.4));
                curveKind04.Add(new CurvePoint(400,80,75));
            }
        }
        /// <summary>
        /// Calls LoadCurve05 followed by LoadCurve06 and does nothing else.
        /// </summary>
        private void Load()
        {
            LoadCurve05();
            LoadCurve06();
        }
    }
}
