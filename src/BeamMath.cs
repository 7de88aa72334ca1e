using System;
using System.Collections.Generic;
using XFrame2d;

namespace App.Tables
{
    /// <summary>Which result GetBeamResults gives: the values at x, or the extremum inside the sub-beam.</summary>
    public enum ValueKind { Position, Start2 }

    /// <summary>Branch of an envelope: its maximum or its minimum.</summary>
    public enum SegmentEnd { Max, Min }

    /// <summary>Ultimate (STR), characteristic (SGN) and quasi-permanent serviceability combinations.</summary>
    public enum CombinationType { C_STR, C_SGN, C_SGN_PERMANENT }

    /// <summary>A load on a sub-beam in its own coordinates (mm): q0..q1 (N/mm) from x0 to x1, P (N) at x0.</summary>
    public class LoadEntry
    {
        public double x0, x1, q0, q1, P;
    }

    /// <summary>
    /// Linear plane-frame analysis by the stiffness method (3 degrees of freedom per node, each
    /// sub-beam one element numbered by ntrigA) and its results, in N and mm. Result sets are
    /// numbered 1 … ICase.Count for the load cases, then the combinations up to ILastCase.
    /// Section forces: N tension positive, M positive with tension on the side the loads push to
    /// (bottom of a beam drawn left to right), V = dM/dx; deflections are across the sub-beam,
    /// relative to the chord of its displaced ends, positive like the loads.
    /// </summary>
    public static partial class BeamMath
    {
        public static IStructure Model;
        public static int ILastCase;
        /// <summary>Loads on the sub-beam last asked for in GetBeamResults.</summary>
        public static List<LoadEntry> LoadList = new List<LoadEntry>();

        class Element
        {
            public int a, e;
            public double L, c, s, EA, EI;
        }

        static List<Element> elements = new List<Element>();
        static List<double[]> displacements = new List<double[]>();
        static List<double[][]> endForces = new List<double[][]>();
        static List<List<LoadEntry>[]> loads = new List<List<LoadEntry>[]>();

        /// <summary>Analyses every load case and combination of the model.</summary>
        public static void Analyse(IStructure model)
        {
            Model = model;
            elements.Clear();
            displacements.Clear();
            endForces.Clear();
            loads.Clear();
            cachedCase = -1;
            model.Prepare();
            foreach (IBeam beam in model.IBeam)
            {
                IProfile prof = beam.m_profile;
                if (prof == null)
                    throw new KeyNotFoundException("Profile " + beam.m_prof);
                foreach (ISubBeam sub in beam.m_subbeam)
                {
                    Element el = new Element { a = Find_Node(sub.m_nrA), e = Find_Node(sub.m_nrE), EA = prof.m_E * prof.m_A, EI = prof.m_E * prof.m_I };
                    double dx = model.INodes[el.e].m_x - model.INodes[el.a].m_x, dz = model.INodes[el.e].m_z - model.INodes[el.a].m_z;
                    el.L = Math.Sqrt(dx * dx + dz * dz);
                    el.c = dx / el.L;
                    el.s = dz / el.L;
                    elements.Add(el);
                }
            }
            int ndof = 3 * model.INodes.Count, ncase = model.ICase.Count;
            double[,] K = new double[ndof, ndof];
            foreach (Element el in elements)
            {
                double[,] k = Stiffness(el);
                int[] map = Dofs(el);
                for (int i = 0; i < 6; i++)
                    for (int j = 0; j < 6; j++)
                    {
                        double sum = 0;
                        for (int m = 0; m < 6; m++)
                            for (int n = 0; n < 6; n++)
                                sum += T(el, m, i) * k[m, n] * T(el, n, j);
                        K[map[i], map[j]] += sum;
                    }
            }
            double[][] rhs = new double[ncase][];
            List<double[][]> fixedEnd = new List<double[][]>();
            for (int c = 0; c < ncase; c++)
            {
                rhs[c] = new double[ndof];
                List<LoadEntry>[] caseLoads = CaseLoads(model, model.ICase[c]);
                double[][] f0 = new double[elements.Count][];
                for (int ie = 0; ie < elements.Count; ie++)
                {
                    f0[ie] = FixedEnd(elements[ie], caseLoads[ie]);
                    int[] map = Dofs(elements[ie]);
                    for (int i = 0; i < 6; i++)
                        for (int m = 0; m < 6; m++)
                            rhs[c][map[i]] -= T(elements[ie], m, i) * f0[ie][m];
                }
                foreach (INodeLoad nl in model.ICase[c].m_nodeloads)
                {
                    int n = Find_Node(nl.m_node);
                    if (n == -1)
                        throw new KeyNotFoundException("Node " + nl.m_node);
                    rhs[c][3 * n] += nl.m_Fx;
                    rhs[c][3 * n + 1] += nl.m_Fz;
                    rhs[c][3 * n + 2] += nl.m_M;
                }
                loads.Add(caseLoads);
                fixedEnd.Add(f0);
            }
            for (int n = 0; n < model.INodes.Count; n++)
            {
                bool[] fix = { model.INodes[n].m_bFixX, model.INodes[n].m_bFixZ, model.INodes[n].m_bFixPhi };
                for (int i = 0; i < 3; i++)
                    if (fix[i])
                    {
                        int d = 3 * n + i;
                        for (int j = 0; j < ndof; j++)
                            K[d, j] = K[j, d] = 0;
                        K[d, d] = 1;
                        for (int c = 0; c < ncase; c++)
                            rhs[c][d] = 0;
                    }
            }
            Solve(K, rhs);
            for (int c = 0; c < ncase; c++)
            {
                double[][] forces = new double[elements.Count][];
                for (int ie = 0; ie < elements.Count; ie++)
                {
                    double[] u = Local(elements[ie], rhs[c]);
                    double[,] k = Stiffness(elements[ie]);
                    forces[ie] = new double[6];
                    for (int i = 0; i < 6; i++)
                    {
                        forces[ie][i] = fixedEnd[c][ie][i];
                        for (int j = 0; j < 6; j++)
                            forces[ie][i] += k[i, j] * u[j];
                    }
                }
                displacements.Add(rhs[c]);
                endForces.Add(forces);
            }
            foreach (ICombination comb in model.ICombination)
            {
                double[] d = new double[ndof];
                double[][] forces = new double[elements.Count][];
                List<LoadEntry>[] combLoads = new List<LoadEntry>[elements.Count];
                for (int ie = 0; ie < elements.Count; ie++)
                {
                    forces[ie] = new double[6];
                    combLoads[ie] = new List<LoadEntry>();
                }
                for (int c = 0; c < ncase && c < comb.m_factors.Count; c++)
                {
                    double f = comb.m_factors[c];
                    if (f == 0)
                        continue;
                    for (int i = 0; i < ndof; i++)
                        d[i] += f * displacements[c][i];
                    for (int ie = 0; ie < elements.Count; ie++)
                    {
                        for (int i = 0; i < 6; i++)
                            forces[ie][i] += f * endForces[c][ie][i];
                        foreach (LoadEntry le in loads[c][ie])
                            combLoads[ie].Add(new LoadEntry { x0 = le.x0, x1 = le.x1, q0 = f * le.q0, q1 = f * le.q1, P = f * le.P });
                    }
                }
                displacements.Add(d);
                endForces.Add(forces);
                loads.Add(combLoads);
            }
            ILastCase = ncase + model.ICombination.Count;
            BuildEnvelopes();
            SetConnectionForces();
        }

        /// <summary>The loads of one case on each element, in element coordinates.</summary>
        static List<LoadEntry>[] CaseLoads(IStructure model, ICase lc)
        {
            List<LoadEntry>[] list = new List<LoadEntry>[elements.Count];
            for (int ie = 0; ie < elements.Count; ie++)
                list[ie] = new List<LoadEntry>();
            foreach (IBeamLoad bl in lc.m_beamloads)
            {
                IBeam beam = model.IBeam.Find(b => b.m_nr == bl.m_beam);
                if (beam == null)
                    throw new KeyNotFoundException("Beam " + bl.m_beam);
                bool pointDone = bl.m_P == 0;
                foreach (ISubBeam sub in beam.m_subbeam)
                {
                    if (!pointDone && bl.m_x0 >= sub.m_sectionA && bl.m_x0 <= sub.m_sectionE)
                    {
                        list[sub.ntrigA].Add(new LoadEntry { x0 = bl.m_x0 - sub.m_sectionA, x1 = bl.m_x0 - sub.m_sectionA, P = bl.m_P });
                        pointDone = true;
                    }
                    double lo = Math.Max(bl.m_x0, sub.m_sectionA), hi = Math.Min(bl.m_x1, sub.m_sectionE);
                    if (hi > lo && (bl.m_q0 != 0 || bl.m_q1 != 0))
                        list[sub.ntrigA].Add(new LoadEntry
                        {
                            x0 = lo - sub.m_sectionA,
                            x1 = hi - sub.m_sectionA,
                            q0 = Geometry.Interpolate(bl.m_x0, bl.m_q0, bl.m_x1, bl.m_q1, lo),
                            q1 = Geometry.Interpolate(bl.m_x0, bl.m_q0, bl.m_x1, bl.m_q1, hi)
                        });
                }
            }
            return list;
        }

        static int[] Dofs(Element el)
        {
            return new int[] { 3 * el.a, 3 * el.a + 1, 3 * el.a + 2, 3 * el.e, 3 * el.e + 1, 3 * el.e + 2 };
        }

        /// <summary>Entry (m, n) of the global-to-local transformation of an element.</summary>
        static double T(Element el, int m, int n)
        {
            if (m / 3 != n / 3)
                return 0;
            int i = m % 3, j = n % 3;
            if (i == 2 || j == 2)
                return i == j ? 1 : 0;
            if (i == j)
                return el.c;
            return i == 0 ? el.s : -el.s;
        }

        /// <summary>Local displacements (u, v, rotation at both ends; v to the left of the element).</summary>
        static double[] Local(Element el, double[] d)
        {
            int[] map = Dofs(el);
            double[] u = new double[6];
            for (int m = 0; m < 6; m++)
                for (int n = 0; n < 6; n++)
                    u[m] += T(el, m, n) * d[map[n]];
            return u;
        }

        static double[,] Stiffness(Element el)
        {
            double L = el.L, a = el.EA / L, b = 12 * el.EI / (L * L * L), c = 6 * el.EI / (L * L), d = 4 * el.EI / L, e = 2 * el.EI / L;
            return new double[,]
            {
                { a, 0, 0, -a, 0, 0 },
                { 0, b, c, 0, -b, c },
                { 0, c, d, 0, -c, e },
                { -a, 0, 0, a, 0, 0 },
                { 0, -b, -c, 0, b, -c },
                { 0, c, e, 0, -c, d }
            };
        }

        /// <summary>
        /// Σ of the loads before x, each times (x - t)^k / k!, in the direction of v (so with the
        /// sign of the loads flipped). k = 0..3 give the load parts of V, M, EI·rotation, EI·v.
        /// </summary>
        static double LoadTerm(List<LoadEntry> list, double x, int k)
        {
            double sum = 0, fact = k == 3 ? 6 : k == 2 ? 2 : 1;
            foreach (LoadEntry le in list)
            {
                if (le.P != 0 && le.x0 <= x)
                    sum -= le.P * Math.Pow(x - le.x0, k) / fact;
                double hi = Math.Min(x, le.x1);
                if (le.x1 <= le.x0 || hi <= le.x0)
                    continue;
                // Three-point Gauss integration is exact for a linear load times a cubic kernel.
                double half = (hi - le.x0) / 2, mid = (hi + le.x0) / 2, g = Math.Sqrt(0.6);
                double[] gx = { -g, 0, g }, gw = { 5.0 / 9, 8.0 / 9, 5.0 / 9 };
                for (int i = 0; i < 3; i++)
                {
                    double t = mid + half * gx[i];
                    double q = le.q0 + (le.q1 - le.q0) * (t - le.x0) / (le.x1 - le.x0);
                    sum -= gw[i] * half * q * Math.Pow(x - t, k) / fact;
                }
            }
            return sum;
        }

        /// <summary>End forces of the element clamped at both ends under its loads (local, on the element).</summary>
        static double[] FixedEnd(Element el, List<LoadEntry> list)
        {
            double L = el.L, a2 = LoadTerm(list, L, 2), a3 = LoadTerm(list, L, 3);
            double f1 = 12 * a3 / (L * L * L) - 6 * a2 / (L * L);
            double m1 = f1 * L / 2 + a2 / L;
            return new double[] { 0, f1, m1, 0, -f1 - LoadTerm(list, L, 0), -m1 + f1 * L + LoadTerm(list, L, 1) };
        }

        /// <summary>Gauss elimination with partial pivoting, solving in place for every right-hand side.</summary>
        static void Solve(double[,] K, double[][] rhs)
        {
            int n = K.GetLength(0);
            double scale = 0;
            for (int i = 0; i < n; i++)
                scale = Math.Max(scale, Math.Abs(K[i, i]));
            for (int p = 0; p < n; p++)
            {
                int best = p;
                for (int i = p + 1; i < n; i++)
                    if (Math.Abs(K[i, p]) > Math.Abs(K[best, p]))
                        best = i;
                if (Math.Abs(K[best, p]) <= 1e-12 * scale)
                    throw new InvalidOperationException("The structure is unstable (degree of freedom " + p + ")");
                for (int j = 0; j < n; j++)
                {
                    double t = K[p, j]; K[p, j] = K[best, j]; K[best, j] = t;
                }
                foreach (double[] r in rhs)
                {
                    double t = r[p]; r[p] = r[best]; r[best] = t;
                }
                for (int i = p + 1; i < n; i++)
                {
                    double f = K[i, p] / K[p, p];
                    if (f == 0)
                        continue;
                    for (int j = p; j < n; j++)
                        K[i, j] -= f * K[p, j];
                    foreach (double[] r in rhs)
                        r[i] -= f * r[p];
                }
            }
            foreach (double[] r in rhs)
                for (int i = n - 1; i >= 0; i--)
                {
                    double sum = r[i];
                    for (int j = i + 1; j < n; j++)
                        sum -= K[i, j] * r[j];
                    r[i] = sum / K[i, i];
                }
        }

        /// <summary>Section forces, rotation and deflection of element sub at x in result set lc (1-based).</summary>
        static void Evaluate(int sub, int lc, double x, out double normal, out double shear, out double moment, out double rotation, out double deflection)
        {
            Element el = elements[sub];
            double[] f = endForces[lc - 1][sub], u = Local(el, displacements[lc - 1]);
            List<LoadEntry> list = loads[lc - 1][sub];
            normal = -f[0];
            shear = f[1] + LoadTerm(list, x, 0);
            moment = -f[2] + f[1] * x + LoadTerm(list, x, 1);
            rotation = u[2] + (-f[2] * x + f[1] * x * x / 2 + LoadTerm(list, x, 2)) / el.EI;
            double v = u[1] + u[2] * x + (-f[2] * x * x / 2 + f[1] * x * x * x / 6 + LoadTerm(list, x, 3)) / el.EI;
            deflection = -(v - u[1] - (u[4] - u[1]) * x / el.L);
        }

        /// <summary>Section forces at both ends of a sub-beam: N, V, M at A, then at E.</summary>
        public static void GetBeamResults(int sub, int lc, int ir, ref double normalA, ref double shearA, ref double momentA, ref double normalE, ref double shearE, ref double momentE)
        {
            double rot, defl;
            LoadList = loads[lc - 1][sub];
            Evaluate(sub, lc, 0, out normalA, out shearA, out momentA, out rot, out defl);
            Evaluate(sub, lc, elements[sub].L, out normalE, out shearE, out momentE, out rot, out defl);
        }

        /// <summary>
        /// Position: the values at x (0..length of the sub-beam). Start2: true when the shear has an
        /// extremum inside the sub-beam, larger than at both ends; x and shear are set to it.
        /// </summary>
        public static bool GetBeamResults(int sub, int lc, int ir, ValueKind kind, ref double x, ref double moment, ref double normal, ref double shear, ref double rotation, ref double deflection)
        {
            LoadList = loads[lc - 1][sub];
            double L = elements[sub].L;
            if (kind == ValueKind.Start2)
            {
                double n, m, r, d, v0, vL, best = 0, xBest = -1;
                Evaluate(sub, lc, 0, out n, out v0, out m, out r, out d);
                Evaluate(sub, lc, L, out n, out vL, out m, out r, out d);
                List<double> candidates = new List<double>();
                foreach (LoadEntry le in LoadList)
                {
                    candidates.Add(le.x0);
                    candidates.Add(le.x0 - 1e-6);
                    candidates.Add(le.x1);
                    if (le.q0 * le.q1 < 0)
                        candidates.Add(le.x0 + (le.x1 - le.x0) * le.q0 / (le.q0 - le.q1));
                }
                foreach (double xc in candidates)
                {
                    if (xc < 0.001 || xc > L - 0.001)
                        continue;
                    double vc;
                    Evaluate(sub, lc, xc, out n, out vc, out m, out r, out d);
                    if (Math.Abs(vc) > Math.Abs(best))
                    {
                        best = vc;
                        xBest = xc;
                    }
                }
                if (xBest < 0 || Math.Abs(best) <= Math.Max(Math.Abs(v0), Math.Abs(vL)) * (1 + 1e-9) + 1e-6)
                    return false;
                x = Math.Round(xBest, 3);
                Evaluate(sub, lc, x, out normal, out shear, out moment, out rotation, out deflection);
                shear = best;
                return true;
            }
            Evaluate(sub, lc, Math.Max(0, Math.Min(x, L)), out normal, out shear, out moment, out rotation, out deflection);
            return true;
        }

        /// <summary>Displacements of a node (by number): x, z (upwards) and rotation (anticlockwise).</summary>
        public static void GetNodeDisplacement(int nodeNumber, int lc, int ir, ref double ux, ref double uz, ref double phi)
        {
            int n = Find_Node(nodeNumber);
            if (n == -1)
                return;
            ux = displacements[lc - 1][3 * n];
            uz = displacements[lc - 1][3 * n + 1];
            phi = displacements[lc - 1][3 * n + 2];
        }

        /// <summary>End displacements of a sub-beam along it, across it (to its left) and rotations.</summary>
        public static void GetBeamEndDisplacement(int sub, int lc, int ir, ref double uxA, ref double uzA, ref double rotA, ref double uxE, ref double uzE, ref double rotE)
        {
            double[] u = Local(elements[sub], displacements[lc - 1]);
            uxA = u[0]; uzA = u[1]; rotA = u[2];
            uxE = u[3]; uzE = u[4]; rotE = u[5];
        }

        /// <summary>Index in Model.INodes of the node with this number, -1 if none.</summary>
        public static int Find_Node(int nodeNumber)
        {
            return Model == null ? -1 : Model.INodes.FindIndex(n => n.m_nr == nodeNumber);
        }
    }
}
