using System;
using System.Collections.Generic;

namespace App.Tables
{
    public partial class CurveTable
    {
        /// <summary>
        /// Calculates the chart of a level the way the EN 1992-1-2 Annex A charts are made: transient
        /// heat conduction in the section (GetWidth by GetHeight) under the standard fire for GetMinutes
        /// minutes, by explicit finite differences. Beams are heated on the bottom and both sides
        /// (a half section, top face unheated), square columns on all four sides (a quarter),
        /// circular columns all round (radially). Each station from 1000 down to 100 that the
        /// section reaches becomes one run of points, as in the stored charts.
        /// </summary>
        public List<CurvePoint> GenerateCurve(Level level)
        {
            List<CurvePoint> curve = new List<CurvePoint>();
            double seconds = GetMinutes(level) * 60;
            // Sixty cells across half the width, or across the radius; sizes are in mm.
            int cells = 60;
            List<int> linkA = new List<int>();
            List<int> linkB = new List<int>();
            List<double> linkG = new List<double>();

            if (level >= Level.Band16)
            {
                // Node i lies at radius - i*step; areas and conductances are per radian.
                double radius = GetWidth(level) / 2;
                double step = radius / cells;
                double[] area = new double[cells + 1];
                double[] exposed = new double[cells + 1];
                for (int i = 0; i <= cells; i++)
                {
                    area[i] = (radius - i * step) * step / 1e6;
                    if (i < cells)
                    {
                        linkA.Add(i);
                        linkB.Add(i + 1);
                        linkG.Add((radius - (i + 0.5) * step) / step);
                    }
                }
                area[0] = (radius - step / 4) * step / 2e6;
                area[cells] = step * step / 8e6;
                exposed[0] = radius / 1000;
                double[] temperature = SolveHeat(area, exposed, linkA, linkB, linkG, seconds);

                // The surface, at its own temperature, comes first: it closes the chart at the full
                // radius, so that maxY - Y of a point is its depth (ComputeForStation).
                List<double[]> arcs = new List<double[]> { new double[] { temperature[0], radius } };
                for (double station = 1000; station >= 100; station -= 100)
                {
                    for (int i = 0; i < cells; i++)
                    {
                        if (temperature[i] >= station && temperature[i + 1] < station)
                        {
                            arcs.Add(new double[] { station, radius - step * (i + (temperature[i] - station) / (temperature[i] - temperature[i + 1])) });
                            break;
                        }
                    }
                }
                // Each arc is a quarter circle in coordinates from the centre, running from X 0
                // round to Y 0, so its point at X 0 lies at the isotherm's radius.
                foreach (double[] arc in arcs)
                {
                    for (int k = 0; k <= 18; k++)
                    {
                        curve.Add(new CurvePoint(arc[0], arc[1] * Math.Sin(k * Math.PI / 36), arc[1] * Math.Cos(k * Math.PI / 36)));
                    }
                }
                return curve;
            }

            // Node (i, j) lies at X = i*dx from the heated side, Y = j*dx from the heated bottom. The
            // far X edge is the axis of symmetry; the far Y edge is the axis (columns) or the
            // unheated top (beams). The chart covers Y up to half the height.
            double dx = GetWidth(level) / 2 / cells;
            int nx = cells + 1;
            int ny = (int)Math.Round((level >= Level.Band12 ? GetHeight(level) / 2 : GetHeight(level)) / dx) + 1;
            int top = (int)Math.Round(GetHeight(level) / 2 / dx);
            double[] cellArea = new double[nx * ny];
            double[] cellExposed = new double[nx * ny];
            for (int j = 0; j < ny; j++)
            {
                double wy = (j == 0 || j == ny - 1) ? dx / 2 : dx;
                for (int i = 0; i < nx; i++)
                {
                    double wx = (i == 0 || i == nx - 1) ? dx / 2 : dx;
                    int node = i + j * nx;
                    cellArea[node] = wx * wy / 1e6;
                    if (i == 0)
                        cellExposed[node] += wy / 1000;
                    if (j == 0)
                        cellExposed[node] += wx / 1000;
                    if (i < nx - 1)
                    {
                        linkA.Add(node);
                        linkB.Add(node + 1);
                        linkG.Add(wy / dx);
                    }
                    if (j < ny - 1)
                    {
                        linkA.Add(node);
                        linkB.Add(node + nx);
                        linkG.Add(wx / dx);
                    }
                }
            }
            double[] grid = SolveHeat(cellArea, cellExposed, linkA, linkB, linkG, seconds);

            for (double station = 1000; station >= 100; station -= 100)
            {
                // Crossings along each row (from the side) and each column (from the bottom),
                // ordered along the isotherm by X - Y and kept running right and down.
                List<CurvePoint> run = new List<CurvePoint>();
                for (int j = 0; j <= top; j++)
                {
                    for (int i = 0; i < nx - 1; i++)
                    {
                        double t0 = grid[i + j * nx], t1 = grid[i + 1 + j * nx];
                        if (t0 < station)
                            break;
                        if (t1 < station)
                        {
                            run.Add(new CurvePoint(station, dx * (i + (t0 - station) / (t0 - t1)), dx * j));
                            break;
                        }
                    }
                }
                for (int i = 0; i < nx; i++)
                {
                    for (int j = 0; j < top; j++)
                    {
                        double t0 = grid[i + j * nx], t1 = grid[i + (j + 1) * nx];
                        if (t0 < station)
                            break;
                        if (t1 < station)
                        {
                            run.Add(new CurvePoint(station, dx * i, dx * (j + (t0 - station) / (t0 - t1))));
                            break;
                        }
                    }
                }
                run.Sort(delegate(CurvePoint first, CurvePoint second)
                {
                    return (first.X - first.Y).CompareTo(second.X - second.Y);
                });
                for (int k = 0; k < run.Count; k++)
                {
                    if (k > 0)
                    {
                        run[k].X = Math.Max(run[k].X, run[k - 1].X);
                        run[k].Y = Math.Min(run[k].Y, run[k - 1].Y);
                        if (run[k].X == run[k - 1].X && run[k].Y == run[k - 1].Y)
                            continue;
                    }
                    curve.Add(run[k]);
                }
            }
            return curve;
        }

        /// <summary>
        /// Explicit time steps of the heat balance of each node (area in m², exposed face in m,
        /// links as conductance factors) from 20 °C under the standard fire curve, EN 1992-1-2 3.3
        /// concrete properties, emissivity 0.7 and convection 25 W/m²K. Returns the node
        /// temperatures in °C at the end.
        /// </summary>
        private static double[] SolveHeat(double[] area, double[] exposed, List<int> linkList, List<int> otherList, List<double> factorList, double seconds)
        {
            int count = area.Length;
            int[] linkA = linkList.ToArray();
            int[] linkB = otherList.ToArray();
            double[] linkG = factorList.ToArray();
            double[] temperature = new double[count];
            double[] heat = new double[count];
            double[] conductivity = new double[count];
            double[] conductance = new double[count];
            for (int k = 0; k < linkG.Length; k++)
            {
                conductance[linkA[k]] += linkG[k];
                conductance[linkB[k]] += linkG[k];
            }
            // The step keeps every node stable for the largest conductivity, the smallest heat
            // capacity and a surface coefficient of 500 W/m²K.
            double limit = double.MaxValue;
            for (int i = 0; i < count; i++)
            {
                temperature[i] = 20;
                limit = Math.Min(limit, 0.9 * area[i] * 2.0e6 / (1.36 * conductance[i] + 500 * exposed[i]));
            }
            int steps = (int)Math.Ceiling(seconds / limit);
            double dt = seconds / steps;

            for (int n = 0; n < steps; n++)
            {
                double gas = 20 + 345 * Math.Log10(8 * (n + 0.5) * dt / 60 + 1);
                for (int i = 0; i < count; i++)
                {
                    double theta = temperature[i] / 100;
                    conductivity[i] = 1.36 - 0.136 * theta + 0.0057 * theta * theta;
                    heat[i] = 0;
                    if (exposed[i] > 0)
                    {
                        heat[i] = exposed[i] * (25 * (gas - temperature[i])
                            + 0.7 * 5.67e-8 * (Math.Pow(gas + 273, 4) - Math.Pow(temperature[i] + 273, 4)));
                    }
                }
                for (int k = 0; k < linkG.Length; k++)
                {
                    int a = linkA[k], b = linkB[k];
                    double flow = (conductivity[a] + conductivity[b]) / 2 * linkG[k] * (temperature[b] - temperature[a]);
                    heat[a] += flow;
                    heat[b] -= flow;
                }
                for (int i = 0; i < count; i++)
                {
                    temperature[i] += dt * heat[i] / (area[i] * HeatCapacity(temperature[i]));
                }
            }
            return temperature;
        }

        /// <summary>
        /// ρ·cp of concrete in J/m³K at θ °C: EN 1992-1-2 3.3.2 with 1.5 % moisture and 2300 kg/m³.
        /// </summary>
        private static double HeatCapacity(double theta)
        {
            double specificHeat = 1100;
            if (theta <= 100)
                specificHeat = 900;
            else if (theta <= 115)
                specificHeat = 1470;
            else if (theta <= 200)
                specificHeat = 1470 - 470 * (theta - 115) / 85;
            else if (theta <= 400)
                specificHeat = 1000 + (theta - 200) / 2;

            double density = 2300 * (0.95 - 0.07 * (theta - 400) / 800);
            if (theta <= 115)
                density = 2300;
            else if (theta <= 200)
                density = 2300 * (1 - 0.02 * (theta - 115) / 85);
            else if (theta <= 400)
                density = 2300 * (0.98 - 0.03 * (theta - 200) / 200);
            return density * specificHeat;
        }
    }
}
