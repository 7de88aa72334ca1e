/*
 * Builds and queries per-beam envelopes of shear, normal force and moment over the C_STR and C_SGN
 * combinations, and finds each beam's largest deflection against the chord of its displaced ends.
 * Analyse fills the elements, displacements and loads lists, resets cachedCase, then calls
 * BuildEnvelopes and SetConnectionForces, so everything here reads the last analysis.
 * BuildEnvelopes stores one row per beam in static tables that Find_IBeam and EnvelopeValue read.
 * Displacements caches one result set, and GetDelta reads its axial values back by the same index.
 */
using System;
using System.Collections.Generic;
using XFrame2d;

namespace App.Tables
{
    /// <summary>The largest deflection of a beam relative to the chord of its displaced ends (f, upwards, at x) and that chord there over the chord of its sub-beam (dz), in mm.</summary>
    public class DisplacementEntry
    {
        /// <summary>
        /// ibeam holds the beam's m_nr, not its list index; amount is the absolute value of f and
        /// starts at 0.
        /// </summary>
        public int ibeam;
        public double amount, f, x, dz;
    }

    /// <summary>Axial displacement (mm) at the point of a beam's largest deflection.</summary>
    public class DeltaEntry
    {
        public int beam_number;
        public double tmp_res_x;
    }

    public class EnvelopePoint
    {
        public double x, y;
    }

    /// <summary>
    /// Envelope of one beam, per SegmentEnd branch: sample points (beam coordinates) and the extreme
    /// with its position; bExtreme tells whether the extreme lies inside the beam.
    /// </summary>
    public class EnvelopeRow
    {
        /// <summary>
        /// Index 0 belongs to the maximum branch and index 1 to the minimum, matching the
        /// SegmentEnd values cast to int.
        /// </summary>
        public bool[] bExtreme = new bool[2];
        public double[] x_extreme = new double[2];
        public double[] extreme = new double[2];
        public List<EnvelopePoint>[] points = { new List<EnvelopePoint>(), new List<EnvelopePoint>() };
    }

    public static partial class BeamMath
    {
        /// <summary>Envelopes per beam index over the C_STR (Str) or C_SGN (Sgn) combinations.</summary>
        public static List<EnvelopeRow> shearStr, shearSgn, shearEnvStr, shearEnvSgn, normalStr, normalSgn, momentStr, momentSgn;
        /// <summary>The envelope table EnvelopeValue reads.</summary>
        public static List<EnvelopeRow> envelopeTable;

        /// <summary>
        /// -1 means nothing is cached; Analyse resets it so results of an earlier model are never
        /// reused.
        /// </summary>
        static int cachedCase = -1;
        /// <summary>
        /// Both lists hold one entry per beam in Model.IBeam order, and GetDelta pairs them by that
        /// shared index.
        /// </summary>
        static List<DisplacementEntry> cachedDisplacements;
        static List<double> cachedAxial;

        /// <summary>Sample positions along a sub-beam: ends, the load limits of every load case and about 20 steps.</summary>
        static List<double> Samples(int sub)
        {
            // With L = 4000 the loop below adds 0, 200, …, 4000, giving 21 evenly spaced points.
            double L = elements[sub].L;
            List<double> xs = new List<double>();
            for (int i = 0; i <= 20; i++)
                xs.Add(L * i / 20);
            // Only load cases are scanned, because combination loads are scaled copies at the same
            // positions; duplicate positions are kept and only sorted.
            for (int c = 0; c < Model.ICase.Count; c++)
                foreach (LoadEntry le in loads[c][sub])
                {
                    xs.Add(le.x0);
                    xs.Add(le.x1);
                }
            xs.Sort();
            return xs;
        }

        static void BuildEnvelopes()
        {
            List<EnvelopeRow>[] t = new List<EnvelopeRow>[6];
            for (int i = 0; i < 6; i++)
                t[i] = new List<EnvelopeRow>();
            int ncase = Model.ICase.Count;
            foreach (IBeam beam in Model.IBeam)
                for (int type = 0; type < 2; type++)
                {
                    // type 0 collects C_STR combinations and type 1 collects C_SGN;
                    // C_SGN_PERMANENT is never enveloped.
                    CombinationType ct = type == 0 ? CombinationType.C_STR : CombinationType.C_SGN;
                    List<int> sets = new List<int>();
                    for (int c = 0; c < Model.ICombination.Count; c++)
                        if (Model.ICombination[c].m_comtype == ct)
                            sets.Add(ncase + c + 1);
                    // Rows are added even when no combination has this type, keeping one row per
                    // beam so a beam's index is its row; such rows have no points, and
                    // EnvelopeValue returns 0 for them.
                    EnvelopeRow[] rows = { new EnvelopeRow(), new EnvelopeRow(), new EnvelopeRow() };
                    if (sets.Count > 0)
                        foreach (ISubBeam sub in beam.m_subbeam)
                            foreach (double x in Samples(sub.ntrigA))
                            {
                                // The extreme start values let the first combination set both max
                                // and min.
                                double[] max = { double.MinValue, double.MinValue, double.MinValue };
                                double[] min = { double.MaxValue, double.MaxValue, double.MaxValue };
                                foreach (int lc in sets)
                                {
                                    double n, v, m, r, d;
                                    Evaluate(sub.ntrigA, lc, x, out n, out v, out m, out r, out d);
                                    // The order v, n, m fixes the table slot as 2 * i + type:
                                    // shear Str is t[0], and moment Sgn is t[2*2+1] = t[5].
                                    double[] val = { v, n, m };
                                    for (int i = 0; i < 3; i++)
                                    {
                                        max[i] = Math.Max(max[i], val[i]);
                                        min[i] = Math.Min(min[i], val[i]);
                                    }
                                }
                                for (int i = 0; i < 3; i++)
                                {
                                    // Adding m_sectionA turns sub-beam coordinates into beam
                                    // coordinates; Interpolate walks these points in order, so
                                    // they must ascend along the beam.
                                    rows[i].points[0].Add(new EnvelopePoint { x = x + sub.m_sectionA, y = max[i] });
                                    rows[i].points[1].Add(new EnvelopePoint { x = x + sub.m_sectionA, y = min[i] });
                                }
                            }
                    foreach (EnvelopeRow row in rows)
                        for (int k = 0; k < 2; k++)
                        {
                            List<EnvelopePoint> pts = row.points[k];
                            for (int j = 0; j < pts.Count; j++)
                                if (j == 0 || (k == 0 ? pts[j].y > row.extreme[k] : pts[j].y < row.extreme[k]))
                                {
                                    row.extreme[k] = pts[j].y;
                                    row.x_extreme[k] = pts[j].x;
                                }
                            // The extreme counts as inside only if it lies more than 1 mm from
                            // both outer samples; with samples from 0 to 6000, an extreme at 0.5
                            // gives false.
                            row.bExtreme[k] = pts.Count > 0 && row.x_extreme[k] > pts[0].x + 1 && row.x_extreme[k] < pts[pts.Count - 1].x - 1;
                        }
                    for (int i = 0; i < 3; i++)
                        t[2 * i + type].Add(rows[i]);
                }
            // Each pair of names refers to the same list object, and the shear Str table becomes
            // the default that EnvelopeValue reads.
            shearStr = shearEnvStr = t[0];
            shearSgn = shearEnvSgn = t[1];
            normalStr = t[2];
            normalSgn = t[3];
            momentStr = t[4];
            momentSgn = t[5];
            envelopeTable = shearStr;
        }

        /// <summary>Row of a beam (by index) in the envelope tables, -1 if none.</summary>
        public static int Find_IBeam(int beamIndex)
        {
            // Every table has the same row count, so checking shearStr is enough; before the first
            // BuildEnvelopes call this returns -1.
            return shearStr != null && beamIndex >= 0 && beamIndex < shearStr.Count ? beamIndex : -1;
        }

        /// <summary>
        /// Envelope ordinate of the selected table (envelopeTable) at x along the beam; for the shear
        /// envelope, the extreme of the branch within offset on either side of x.
        /// </summary>
        public static double EnvelopeValue(int beamIndex, SegmentEnd end, DiagramKind kind, double offset, double xBeam)
        {
            return EnvelopeValue(envelopeTable, beamIndex, end, kind, offset, xBeam);
        }

        public static double EnvelopeValue(List<EnvelopeRow> table, int beamIndex, SegmentEnd end, DiagramKind kind, double offset, double xBeam)
        {
            int row = Find_IBeam(beamIndex);
            if (table == null || row == -1 || table[row].points[(int)end].Count == 0)
                return 0;
            List<EnvelopePoint> pts = table[row].points[(int)end];
            double value = Interpolate(pts, xBeam);
            // The offset widening applies only to the shear envelope.
            if (kind != DiagramKind.ShearEnvelope || offset == 0)
                return value;
            // A negative offset is treated like its absolute value.
            offset = Math.Abs(offset);
            List<double> xs = new List<double> { xBeam - offset, xBeam + offset };
            foreach (EnvelopePoint p in pts)
                if (Math.Abs(p.x - xBeam) <= offset)
                    xs.Add(p.x);
            // With points (0,10), (1000,30), (2000,20), xBeam 900 and offset 200, the Max branch
            // checks 28, 24 at 700, 29 at 1100 and 30 at 1000, and returns 30.
            foreach (double x in xs)
                value = end == SegmentEnd.Max ? Math.Max(value, Interpolate(pts, x)) : Math.Min(value, Interpolate(pts, x));
            return value;
        }

        static double Interpolate(List<EnvelopePoint> pts, double x)
        {
            // Outside the sampled range, the value of the nearest end point is returned.
            if (x <= pts[0].x)
                return pts[0].y;
            for (int j = 1; j < pts.Count; j++)
                if (x <= pts[j].x)
                    return pts[j].x - pts[j - 1].x < 1e-9 ? pts[j].y : Geometry.Interpolate(pts[j - 1].x, pts[j - 1].y, pts[j].x, pts[j].y, x);
            return pts[pts.Count - 1].y;
        }

        /// <summary>Largest deflection of every beam in the selected result set (Model.result_combination).</summary>
        public static List<DisplacementEntry> DisplacementList
        {
            // One is added because Displacements takes a 1-based result set number.
            get { return Displacements(Model.result_combination + 1); }
        }

        static List<DisplacementEntry> Displacements(int lc)
        {
            if (lc == cachedCase)
                return cachedDisplacements;
            cachedDisplacements = new List<DisplacementEntry>();
            cachedAxial = new List<double>();
            // An out-of-range set returns an empty list without setting cachedCase, so the next
            // call computes again.
            if (lc < 1 || lc > ILastCase)
                return cachedDisplacements;
            foreach (IBeam beam in Model.IBeam)
            {
                DisplacementEntry entry = new DisplacementEntry { ibeam = beam.m_nr };
                double axial = 0;
                if (beam.m_subbeam.Count > 0)
                {
                    // The chord joins the displaced ends of the whole beam.
                    ISubBeam first = beam.m_subbeam[0], last = beam.m_subbeam[beam.m_subbeam.Count - 1];
                    // Index 1 is the local transverse displacement at the start of the first
                    // sub-beam, and index 4 is the one at the end of the last sub-beam.
                    double vA = Local(elements[first.ntrigA], displacements[lc - 1])[1], vE = Local(elements[last.ntrigA], displacements[lc - 1])[4];
                    double length = beam.GetDeflectionLimitNetLength();
                    foreach (ISubBeam sub in beam.m_subbeam)
                    {
                        double L = elements[sub.ntrigA].L;
                        double[] u = Local(elements[sub.ntrigA], displacements[lc - 1]);
                        foreach (double x in Samples(sub.ntrigA))
                        {
                            double n, v, m, r, w;
                            Evaluate(sub.ntrigA, lc, x, out n, out v, out m, out r, out w);
                            // chord is interpolated over the whole beam, from first.m_sectionA,
                            // and subChord over this sub-beam alone.
                            double chord = vA + (vE - vA) * (sub.m_sectionA + x - first.m_sectionA) / length, subChord = u[1] + (u[4] - u[1]) * x / L;
                            // Evaluate returns w = subChord − v, so f = v − chord; for example, v
                            // = −12 and chord = −4 give f = −8 and amount 8.
                            double f = subChord - w - chord;
                            // The strict comparison keeps the first position of equal maxima; a
                            // beam that never deflects keeps f, x and dz at 0.
                            if (Math.Abs(f) > entry.amount)
                            {
                                entry.amount = Math.Abs(f);
                                entry.f = f;
                                entry.x = sub.m_sectionA + x;
                                entry.dz = chord - subChord;
                                // The axial displacement is interpolated linearly between the
                                // sub-beam's local end values at the same x.
                                axial = u[0] + (u[3] - u[0]) * x / L;
                            }
                        }
                    }
                }
                // An entry is added even for a beam without sub-beams, so both lists stay
                // index-aligned with Model.IBeam.
                cachedDisplacements.Add(entry);
                cachedAxial.Add(axial);
            }
            cachedCase = lc;
            return cachedDisplacements;
        }

        /// <summary>The axial displacement at the largest deflection of a beam (by number) in the selected result set.</summary>
        public static void GetDelta(int beamNumber, out List<DeltaEntry> list)
        {
            list = new List<DeltaEntry>();
            // Reading DisplacementList first makes cachedAxial belong to the same result set
            // before it is indexed.
            List<DisplacementEntry> all = DisplacementList;
            for (int i = 0; i < all.Count; i++)
                if (all[i].ibeam == beamNumber)
                    list.Add(new DeltaEntry { beam_number = beamNumber, tmp_res_x = cachedAxial[i] });
        }

        /// <summary>
        /// Largest deflection of a beam (by number) in result set lc (upwards, mm) and the ratio of
        /// the beam's length to it (0 without deflection).
        /// </summary>
        public static void GetBeamMinMaxDeflection(int beamNumber, int lc, int ir, out double factor, out double deflection)
        {
            factor = deflection = 0;
            List<DisplacementEntry> all = Displacements(lc);
            // A position in Model.IBeam equals the position in the list Displacements built.
            int i = Model.IBeam.FindIndex(b => b.m_nr == beamNumber);
            if (i == -1 || i >= all.Count)
                return;
            deflection = all[i].f;
            if (all[i].amount > 0)
                factor = Model.IBeam[i].GetDeflectionLimitNetLength() / all[i].amount;
        }

        /// <summary>
        /// Hands each moment connection the moments and shears of the sub-beams meeting at its node
        /// (left: ending there, right: starting there), largest and smallest over the C_STR combinations.
        /// </summary>
        static void SetConnectionForces()
        {
            foreach (IMoment im in Model.IMoment)
            {
                Module203 mod = im.m_module;
                // Each array holds [largest, smallest]; the reset below lets the first Widen set
                // both values.
                double[][] sets = { mod.MEdl, mod.VEdl, mod.MEdr, mod.VEdr };
                foreach (double[] s in sets)
                {
                    s[0] = double.MinValue;
                    s[1] = double.MaxValue;
                }
                for (int c = 0; c < Model.ICombination.Count; c++)
                {
                    if (Model.ICombination[c].m_comtype != CombinationType.C_STR)
                        continue;
                    int lc = Model.ICase.Count + c + 1;
                    foreach (IBeam beam in Model.IBeam)
                        foreach (ISubBeam sub in beam.m_subbeam)
                        {
                            double n, v, m, r, d;
                            if (sub.m_nrE == im.m_node)
                            {
                                // Sub-beams ending at the node are evaluated at x = L and feed the
                                // left values; those starting there are evaluated at 0 and feed
                                // the right values.
                                Evaluate(sub.ntrigA, lc, elements[sub.ntrigA].L, out n, out v, out m, out r, out d);
                                Widen(mod.MEdl, m);
                                Widen(mod.VEdl, v);
                            }
                            if (sub.m_nrA == im.m_node)
                            {
                                Evaluate(sub.ntrigA, lc, 0, out n, out v, out m, out r, out d);
                                Widen(mod.MEdr, m);
                                Widen(mod.VEdr, v);
                            }
                        }
                }
                // An array never widened, with no C_STR combination or no sub-beam at this end of
                // the node, gets 0 in both slots.
                foreach (double[] s in sets)
                    if (s[0] == double.MinValue)
                        s[0] = s[1] = 0;
            }
        }

        static void Widen(double[] s, double value)
        {
            // Slot 0 can only grow and slot 1 only shrink, so the pair brackets every value passed
            // in.
            s[0] = Math.Max(s[0], value);
            s[1] = Math.Min(s[1], value);
        }
    }
}
