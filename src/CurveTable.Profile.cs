/*
 * Turns a band level and an (x, y) point into a value read off that band's station curves, and
 * supplies a label and a fixed width and height for each band from Band01 to Band19.
 * ComputeProfile clamps the point to just under half the band's size and builds a line from X = 0
 * to the point of curve maxima. It collects where that line crosses each station's segments into
 * the shared Crossings list, sorts them by X and interpolates a station between the crossings that
 * bracket x. ResolveClamped adds a swapped-coordinate pass for Band12 to Band15, and ResolveWithin
 * blends two bands' results by width. Each ComputeProfile call overwrites the maxFirstValue,
 * maxSecondValue and Crossings fields, so they hold only the last call's data.
 */
using System; 
using System. Collections. Generic; 

namespace App.Tables
{
    public partial class CurveTable
    {
        #region Custom Labels        
        /// <summary>
        /// Picks a resource string per band and passes string.Format one of three texts as its
        /// argument: Band01 to Band11 share one, Band12 to Band15 a second, and Band16 to Band19 a
        /// third.
        /// </summary>
        public string DescribeLevel ( Level level)
        {
            if ( level == Level.Band01 )
            {
                return string .Format( ResourceStrings .ReadString (296172), Text .GetText(1020230) );                
            }
            else if ( level == Level.Band02 )
            {
                return string .Format( ResourceStrings .ReadString (296247), Text .GetText(1020230) );                 
            }
            else if ( level == Level.Band03 )
            {
                return string .Format( ResourceStrings .ReadString (296330), Text .GetText(1020230) );
            }
            else if ( level == Level.Band04 )
            {
                return string .Format( ResourceStrings .ReadString (296413), Text .GetText(1020230) ); 
            }
            else if ( level == Level.Band05 )
            {
                return string .Format( ResourceStrings .ReadString (296490), Text .GetText(1020230) );
            }
            else if ( level == Level.Band06 )
            {
                return string .Format( ResourceStrings .ReadString (296573), Text .GetText(1020230) );                
            }
            else if ( level == Level.Band07 )
            {
                return string .Format( ResourceStrings .ReadString (296656), Text .GetText(1020230) );                
            }
            else if ( level == Level.Band08 )
            {
                return string .Format( ResourceStrings .ReadString (296733), Text .GetText(1020230) );                
            }
            else if ( level == Level.Band09 )
            {
                return string .Format( ResourceStrings .ReadString (296816), Text .GetText(1020230) );
            }
            else if ( level == Level.Band10 )
            {
                return string .Format( ResourceStrings .ReadString (296901), Text .GetText(1020230) );
            }
            else if ( level == Level.Band11 )
            {
                return string .Format( ResourceStrings .ReadString (296988), Text .GetText(1020230) );                
            }
            else if ( level == Level.Band12)
            {
                return string .Format( ResourceStrings .ReadString (297075), Text .GetText(1020231) );
            }
            else if ( level == Level.Band13)
            {
                return string .Format( ResourceStrings .ReadString (297154), Text .GetText(1020231) );                
            }
            else if ( level == Level.Band14)
            {
                return string .Format( ResourceStrings .ReadString (297233), Text .GetText(1020231) );
            }
            else if ( level == Level.Band15)
            {
                return string .Format( ResourceStrings .ReadString (297312), Text .GetText(1020231) );
            }
            else if ( level == Level.Band16)
            {
                return string .Format( ResourceStrings .ReadString (297393), Text .GetText(1020232) );
            }
            else if ( level == Level.Band17)
            {
                return string .Format( ResourceStrings .ReadString (297452), Text .GetText(1020232) );
            }
            else if ( level == Level.Band18)
            {
                return string .Format( ResourceStrings .ReadString (297511), Text .GetText(1020232) );
            }
            else if ( level == Level.Band19)
            {
                return string .Format( ResourceStrings .ReadString (297570), Text .GetText(1020232) );
            }  
           // Reached for any level outside Band01 to Band19, so such levels get an empty label
           // rather than an exception.
           return "";        
        }
        #endregion Custom Labels for all
        #region Angle
        /// <summary>
        /// Evaluates both levels at the same point through ResolveClamped and pairs each result
        /// with its band width, so a width between two bands can be blended from their two results.
        /// </summary>
        public double ResolveWithin(Level firstLevel , Level secondLevel, double width, double x, double y )
        {
            double firstWidth = GetWidth ( firstLevel );
            double secondWidth = GetWidth ( secondLevel );
            double firstValue = ResolveClamped ( firstLevel, x, y );
            double secondValue = ResolveClamped ( secondLevel, x, y );

            // The test accepts either ordering of the two widths and includes both ends. For
            // example, Band02 (160) with Band05 (300) and width 230 goes to the interpolation,
            // while width 400 falls through to the line below.
            if (( width >= firstWidth && width <= secondWidth ) || ( width >= secondWidth && width <= firstWidth ))
            {
                return GeometryMath.Interpolate(firstWidth, firstValue, secondWidth, secondValue, width);
            } 
            // Outside the span of the two widths, no extrapolation is done; the larger of the two
            // values is used instead.
            return System.Math.Max(firstValue, secondValue);
        }
        /// <summary>
        /// Same as ComputeProfile, except that Band12 to Band15 also get a pass with x and y
        /// swapped.
        /// </summary>
        public double ResolveClamped (Level level, double x, double y)
        {
            double result = ComputeProfile (level, x, y);
            if (level == Level.Band12 || level == Level.Band13 ||  level == Level.Band14 || level == Level.Band15) 
            {
                // These four bands are 300 by 300, so the swapped pass clamps both coordinates the
                // same way. Taking the larger result makes the value independent of which
                // coordinate the caller put first.
                result = System.Math.Max( result, ComputeProfile(level, y, x) );
            }
            return result;
        }
        /// <summary>
        /// Returns a station value for the point: 0 when no crossing is found, otherwise a station
        /// taken from, or interpolated between, the crossings found along the line through the
        /// curve.
        /// </summary>
        public double ComputeProfile (Level level, double x, double y )
        {
            double result = 0;
            var curve = GetCurve ( level );
            List <double> stations = new List <double> ();

            // Keeps the point just inside half the band's size. For Band01 (80 by 150), x is
            // capped at 39.9 and y at 74.9. A level with no size entry gets 0, and so a cap of
            // -0.1.
            x = System.Math.Min ( (GetWidth ( level )/2)-0.1, x);
            y = System.Math.Min ( (GetHeight ( level )/2)-0.1, y);
            // These fields live on the instance, so each call replaces the maxima left by the
            // previous call before the loop rebuilds them.
            maxFirstValue = 0;
            maxSecondValue = 0;
            for (int i = 0; i < curve.Count; i++)
            {
                maxFirstValue = System.Math.Max (maxFirstValue, curve[i].X);
                maxSecondValue = System.Math.Max (maxSecondValue, curve[i].Y);
                // Stations are kept once each, in the order they first appear, so the loop below
                // visits each station's segments once.
                if(!stations.Contains (curve[i].Station))
                    stations.Add (curve[i].Station);

            }
            // Points are stored as (x, y, 1), the homogeneous form passed to
            // GeometryMath.IntersectLines.
            double[] lineStart = new double[3];
            double[] lineEnd = new double[3];
            double[] segmentStart = new double[3];
            double[] segmentEnd = new double[3];
            double[] intersection = new double[3];

            lineStart[0] = 0;
            // The line's start lies at X = 0, with its Y given by GeometryMath.Interpolate from
            // the clamped (x, y) and the curve maxima. Its end is the maxima point itself.
            lineStart[1] = GeometryMath.Interpolate(x, y, maxFirstValue, maxSecondValue, 0);
            lineStart[2] = 1;
            lineEnd[0] = maxFirstValue;
            lineEnd[1] = maxSecondValue;
            lineEnd[2] = 1;
            // The list is shared and cleared here, so crossings from any earlier call are dropped
            // before this call's crossings are added.
            Crossings.Clear();
            for (int k = 0; k < stations.Count; k++)
            {
                for (int i = 0; i < curve.Count - 1; i++)
                {
                    if (curve[i].Station == stations[k])
                    {
                        // A segment is formed only from two neighbouring points with the same
                        // station. The step where the station changes is skipped, so each
                        // station's points form a separate polyline.
                        if (curve[i + 1].Station == stations[k])
                        {
                            segmentStart[0] = curve[i].X;
                            segmentStart[1] = curve[i].Y;
                            segmentStart[2] = 1;
                            segmentEnd[0] = curve[i + 1].X;
                            segmentEnd[1] = curve[i + 1].Y;
                            segmentEnd[2] = 1;

                            // Only a return of 100 from IntersectLines is taken as a crossing; any
                            // other result leaves the segment out.
                            if (GeometryMath.IntersectLines(lineStart, lineEnd, segmentStart, segmentEnd, intersection) == 100)
                            {
                                Crossings.Add(new CurvePoint(curve[i].Station, intersection[0], intersection[1]));
                            }
                        }
                    }
                }
            }


            //Sort
            Crossings.Sort(delegate( CurvePoint first, CurvePoint second)
            {
                // Ordering by X along the line makes neighbouring entries adjacent curves, which
                // the bracket search below relies on.
                return first.X.CompareTo(second.X);
            });
            
            // The clamped x is compared against crossing X values, so capping x above can also
            // move which crossings bracket the point.
            if(Crossings.Count>0)
            {
                // When x lies before the first crossing, its station stands. With no
                // crossings at all the result stays 0.
                result = Crossings[0].Station;
                // There is no break, so when several pairs bracket x the last matching pair in
                // X order decides.
                for (int j = 0; j < Crossings.Count - 1; j++)
                {
                    if (x >= Crossings[j].X)
                    {
                        if (x < Crossings[j + 1].X)
                        {

                            double segmentLength = GeometryMath.Distance(
                                Crossings[j].X, Crossings[j].Y,
                                Crossings[j + 1].X, Crossings[j + 1].Y);
                            // Interpolates the station by how far (x, y) lies from crossing j
                            // along the distance to crossing j + 1. With crossings (10, 10) at
                            // station 2 and (20, 20) at station 4, the point (15, 15) gives 7.07 /
                            // 14.14 = 0.5, so 2 + 0.5 × 2 = 3.
                            result = GeometryMath.Distance(Crossings[j].X, Crossings[j].Y,
                                x, y)/ segmentLength *(Crossings[j + 1].Station- Crossings[j].Station)+ Crossings[j].Station;
                        }
                    }
                }

                // At or beyond the X of the last crossing, the result is its station.
                if (x >= Crossings[Crossings.Count - 1].X)
                {
                    result = Crossings[Crossings.Count - 1].Station;
                }
            }
            // When the curve yields no crossing, this is still the initial 0.
            return result;
        }
        /// <summary>
        /// Full width per band, in the same units as the x coordinate that ComputeProfile caps at
        /// half this value minus 0.1. Any other level gets 0.
        /// </summary>
        public double GetWidth (Level level )
        {
            switch (level)
            {              
                case Level.Band01:
                    {
                        return 80 ;
                    }                 
                case Level.Band02:
                    {
                        return 160;
                    }                    
                case Level.Band03:
                    {
                        return 160;
                    }  
                case Level.Band04:
                    {
                        return 160;
                    }
                case Level.Band05:
                    {
                        return 300;
                    }
                case Level.Band06:
                    {
                        return 300;
                    }
                case Level.Band07:
                    {
                        return 300;
                    }
                case Level.Band08:
                    {
                        return 500;
                    }
                case Level.Band09:
                    {
                        return 500;
                    }
                case Level.Band10:
                    {
                        return 500;
                    }
                case Level.Band11:
                    {
                        return 500;
                    }
                case Level.Band12:
                    {
                        return 300;
                    }
                case Level.Band13:
                    {
                        return 300;
                    }
                case Level.Band14:
                    {
                        return 300;
                    }
                case Level.Band15:
                    {
                        return 300;
                    }
                case Level.Band16:
                    {
                        return 300;
                    }
                case Level.Band17:
                    {
                        return 300;
                    }
                case Level.Band18:
                    {
                        return 300;
                    }
                case Level.Band19:
                    {
                        return 300;
                    }
                default:
                    {
                        return 0;
                    }
            }
        }
        /// <summary>
        /// Full height per band, used like GetWidth but for capping y. Band12 to Band19 match their
        /// widths, while Band01 to Band11 are taller than they are wide.
        /// </summary>
        public double GetHeight (Level level )
        {
            switch (level)
            {               
                case Level.Band01:
                    {
                        return 150;
                    }                
                case Level.Band02:
                    {
                        return 300;
                    }
                case Level.Band03:
                    {
                        return 300;
                    }  
                case Level.Band04:
                    {
                        return 300;
                    }
                case Level.Band05:
                    {
                        return 600;
                    }
                case Level.Band06:
                    {
                        return 600;
                    }
                case Level.Band07:
                    {
                        return 600;
                    }
                case Level.Band08:
                    {
                        return 800;
                    }
                case Level.Band09:
                    {
                        return 800;
                    }
                case Level.Band10:
                    {
                        return 800;
                    }
                case Level.Band11:
                    {
                        return 800;
                    }
                case Level.Band12:
                    {
                        return 300;
                    }
                case Level.Band13:
                    {
                        return 300;
                    }
                case Level.Band14:
                    {
                        return 300;
                    }
                case Level.Band15:
                    {
                        return 300;
                    }
                case Level.Band16:
                    {
                        return 300;
                    }
                case Level.Band17:
                    {
                        return 300;
                    }
                case Level.Band18:
                    {
                        return 300;
                    }
                case Level.Band19:
                    {
                        return 300;
                    }
                default:
                    {
                        return 0;
                    }
            }
        }

        #endregion Angle
    }
}
