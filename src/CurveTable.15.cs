using System;
using System.Collections.Generic;

namespace App.Tables
{
    public partial class CurveTable
    {
        public List<CurvePoint> GenerateCurve(Level level)
        {
            throw new NotImplementedException();
        }
    }
}
