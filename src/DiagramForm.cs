/*
 * Draws one sub-beam's diagram of bending moment, normal force, shear, shear envelope or
 * deflection for one load case or combination onto the shared Plotter. It finds the sub-beam's end
 * nodes and sets the Plotter rotation and translation, either along the beam axis or flat from the
 * sub-beam's start station when root is set. It then builds a sorted list of local sample
 * stations, reads a value at each one from BeamMath or the envelope tables, scales it by a
 * per-kind factor and adds it to a polygon that is filled and outlined. Along the way it writes
 * start, end and extremum labels, and for root normal and shear diagrams it sums area and centroid
 * per sign region for MaxInBrush. The form fields envelopeTable, mcombtyp, minNormal, minShear and
 * maxShear carry state across calls.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using static App.Tables.BeamMath;

namespace App.Tables
{
    public partial class DiagramForm : DevExpress.XtraBars.Ribbon.RibbonForm
    {
        #region BEAM_EFFECT
        /// <summary>
        /// ncase is zero-based and is passed on as ncase + 1 to every BeamMath query. side Single
        /// reads per-case results from BeamMath, while any other side reads the envelope tables,
        /// using segment cast to int as the end index. offset only reaches the ShearEnvelope
        /// lookup.
        /// </summary>
        private void DrawDiagram(int ncase, int beam_nr, int sub_nr, bool root, DiagramKind kind, DiagramSide side,
                SegmentEnd segment, double offset, bool bLabels)
        {
            // With no load cases there are no results to query, so nothing is drawn and the
            // Plotter transform is left untouched.
            if (AnalysisModel.ICase.Count == 0)
            {
                return;
            }
            // The result combination run is passed unchanged to every BeamMath query below.
            int IR = AnalysisModel.result_combination_run;

            // ntrigA is the index that BeamMath uses for this sub-beam's results, unlike nA and
            // nE, which index INodes.
            int index_sub = AnalysisModel.IBeam[beam_nr].m_subbeam[sub_nr].ntrigA;
            // Find_Node turns a node number into an INodes index and yields -1 when no node
            // matches, which is checked just below.
            int nA = Find_Node(AnalysisModel.IBeam[beam_nr].m_subbeam[sub_nr].m_nrA);
            int nE = Find_Node(AnalysisModel.IBeam[beam_nr].m_subbeam[sub_nr].m_nrE);
            // Start station of the sub-beam along its beam. Samples are local to the sub-beam, so
            // envelope lookups and labels add sectionA back.
            double sectionA = AnalysisModel.IBeam[beam_nr].m_subbeam[sub_nr].m_sectionA;
            if (nA == -1 || nE == -1)
            {
                return;
            }

            double x1 = AnalysisModel.INodes[nA].m_x;
            double z1 = AnalysisModel.INodes[nA].m_z;
            double x2 = AnalysisModel.INodes[nE].m_x;
            double z2 = AnalysisModel.INodes[nE].m_z;
            double dx = x2 - x1;
            double dz = z2 - z1;
            // Undeformed chord length, for example dx = 3 and dz = 4 give l = 5.
            double l = Math.Sqrt(Math.Pow(dx, 2) + Math.Pow(dz, 2));

            // l0 and factor describe the undeformed beam, and the deflection branch replaces them
            // with the deformed chord and its stretch ratio.
            double l0 = l;
            double factor = 1;
            // Near-zero sub-beams return before any Plotter call, which also avoids dividing by l
            // below.
            if (Math.Abs(l)<0.001)
            {
                return;
            }

            if (kind == DiagramKind.Deflection)
            {
                double normalA = 0, shearA = 0, momentA = 0, normalE = 0, shearE = 0, momentE = 0;
                // End forces are read here only to decide whether the deflection line is skipped.
                BeamMath.GetBeamResults(index_sub, ncase + 1, IR, ref normalA, ref shearA, ref momentA, ref normalE, ref shearE, ref momentE);
                // Deflection is not drawn for beams with |m_type| above 10 when the normal forces and
                // moments at both ends are all below 0.1.
                if (Math.Abs(AnalysisModel.IBeam[beam_nr].m_type) > 10 && Math.Abs(momentA) < 0.1 && Math.Abs(momentE) < 0.1
                    && Math.Abs(normalA) < 0.1 && Math.Abs(normalE) < 0.1)
                {
                    return;
                }
                double ux_A = 0, uz_A = 0, phi_A = 0, ux_E = 0, uz_E = 0, phi_E = 0;
                // End nodes are moved to their displaced positions, scaled by factorDeflection.
                // The deformed chord l0 then gives factor = l0 / l, which stretches each sample x
                // at the Deflection case so the curve spans the deformed chord, for example l = 4
                // and l0 = 4.02 give factor 1.005.
                BeamMath.GetNodeDisplacement(AnalysisModel.INodes[nA].m_nr, ncase + 1, IR, ref ux_A, ref uz_A, ref phi_A);
                BeamMath.GetNodeDisplacement(AnalysisModel.INodes[nE].m_nr, ncase + 1, IR, ref ux_E, ref uz_E, ref phi_E);
                x1 += ux_A * factorDeflection;
                z1 += uz_A * factorDeflection;
                x2 += ux_E * factorDeflection;
                z2 += uz_E * factorDeflection;
                dx = x2 - x1;
                dz = z2 - z1;
                l0 = Math.Sqrt(Math.Pow(dx, 2) + Math.Pow(dz, 2));
                factor = l0 / l;
                // In root layout the curve is laid flat. It is rotated by the chord slope from the
                // beam-end displacements and shifted to sectionA and the start node's vertical
                // displacement, and factor returns to 1 so sample x stays unstretched.
                if (root)
                {
                    double rot_A = 0, rot_E = 0;
                    BeamMath.GetBeamEndDisplacement(index_sub, ncase + 1, IR, ref ux_A, ref uz_A, ref rot_A, ref ux_E, ref uz_E, ref rot_E);
                    ux_A *= factorDeflection;
                    uz_A *= factorDeflection;
                    ux_E *= factorDeflection;
                    uz_E *= factorDeflection;
                    dx = ux_E - ux_A;
                    dz = uz_E - uz_A;
                    // Model z is negated here and in every Translate, so the Plotter's vertical
                    // axis runs opposite to model z.
                    double sin_a = -dz / l0;
                    double angle = Math.Asin(sin_a) * 180 / Math.PI;
                    Plotter.Rotate(angle, App.Tables.Plotter.ArrowStyle.None);
                    Plotter.Translate(sectionA, -uz_A);
                    factor = 1;
                }
            }
            // Acos alone gives 0 to 180 degrees, so a negative sine mirrors the angle to cover the
            // full circle. For example dx = 0, dz = 5, l0 = 5 give cos 0, angle 90, sin -1, and
            // the angle becomes 270. For deflection these are the deformed dx, dz and l0.
            if (!root)
            {
                double cos_a = dx / l0;
                double sin_a = -dz / l0;
                double angle = Math.Acos(cos_a) * 180 / Math.PI;
                if (sin_a < 0)
                {
                    angle = 360 - angle;
                }
                Plotter.Rotate(angle, App.Tables.Plotter.ArrowStyle.None);
                Plotter.Translate(x1, -z1);
            }
            else if (kind != DiagramKind.Deflection)
            {
                Plotter.Rotate(0, App.Tables.Plotter.ArrowStyle.None);
                Plotter.Translate(sectionA, Plotter.ViewHeight / Plotter.Zoom);
            }

            double moment = 0, normal = 0, shear = 0, rotation = 0, deflection = 0;
            double step = 100;
            double fm = 0, yminus = 0;
            // The nominal spacing is 100 or 10 / Scale, whichever is larger, and it is refit to
            // the length further down.
            step = Math.Max(10 / Scale, step);
            List<double> val = new List<double>();
            double x_extr = 0, extr_value = 0;
            bool bExtremum = false;
            // For per-case results, BeamMath reports whether an extremum exists and returns its
            // local station and value, with the value coming back in the shear slot.
            if (side == DiagramSide.Single)
            {
                bExtremum = BeamMath.GetBeamResults(index_sub, ncase + 1, IR, ValueKind.Start2, ref x_extr, ref moment, ref normal, ref extr_value, ref rotation, ref deflection);
            }
            else if (kind == DiagramKind.Shear || kind == DiagramKind.ShearEnvelope)
            {
                envelopeTable = mcombtyp == CombinationType.C_STR ? shearStr : shearSgn;
                int iend = (int)segment;
                int ibeam = Find_IBeam(beam_nr);
                if (envelopeTable[ibeam].bExtreme[iend])
                {
                    if (Geometry.IsBetween(envelopeTable[ibeam].x_extreme[iend], AnalysisModel.IBeam[beam_nr].m_subbeam[sub_nr].m_sectionA,
                        AnalysisModel.IBeam[beam_nr].m_subbeam[sub_nr].m_sectionE))
                    {
                        shear = EnvelopeValue(beam_nr, segment, DiagramKind.Shear, 0, envelopeTable[ibeam].x_extreme[iend]);
                        if (Math.Abs(envelopeTable[ibeam].extreme[iend]) >= Math.Abs(shear))
                        {
                            bExtremum = true;
                            x_extr = envelopeTable[ibeam].x_extreme[iend] - sectionA;
                            extr_value = envelopeTable[ibeam].extreme[iend];
                        }
                    }
                }
            }
            // Adding the extremum station makes the curve pass through the peak and lets the label
            // test at the extremum hit an exact sample.
            if (bExtremum)
            {
                val.Add(x_extr);
            }
            double x = 0;
            // Reads the results at station 0 before the sample list is completed.
            BeamMath.GetBeamResults(index_sub, ncase + 1, IR, ValueKind.Position, ref x, ref moment, ref normal, ref shear, ref rotation, ref deflection);
            if (side != DiagramSide.Single)
            {
                // Picks the envelope table for the kind and combination type, then keeps every
                // table point whose station falls inside this sub-beam, as a local station.
                int iend = (int)segment;
                switch (kind)
                {
                    case DiagramKind.ShearEnvelope:
                        {
                            envelopeTable = mcombtyp == CombinationType.C_STR ? shearEnvStr : shearEnvSgn;
                            break;
                        }
                    case DiagramKind.Shear:
                        {
                            envelopeTable = mcombtyp == CombinationType.C_STR ? shearStr : shearSgn;
                            break;
                        }
                    case DiagramKind.Normal:
                        {
                            envelopeTable = mcombtyp == CombinationType.C_STR ? normalStr : normalSgn;
                            break;
                        }
                    case DiagramKind.Moment:
                        {
                            envelopeTable = mcombtyp == CombinationType.C_STR ? momentStr : momentSgn;
                            break;
                        }
                }
                int ibeam = Find_IBeam(beam_nr);
                // An unknown beam (-1) adds no envelope points, and the regular grid below still
                // gives a curve.
                if (ibeam != -1)
                {
                    for (int j = 0; j < envelopeTable[ibeam].points[iend].Count; j++)
                    {
                        double xval = envelopeTable[ibeam].points[iend][j].x;
                        if (Geometry.IsBetween(xval, sectionA, AnalysisModel.IBeam[beam_nr].m_subbeam[sub_nr].m_sectionE))
                        {
                            val.Add(xval - sectionA);
                        }
                    }
                }
            }
            else
            {
                // Per-case diagrams sample each load's start and end. A load with an intensity
                // above 0.01 at either end also gets a sample 0.1 past its start.
                for (int ii = 0; ii < BeamMath.LoadList.Count; ii++)
                {
                    val.Add(BeamMath.LoadList[ii].x0);
                    val.Add(BeamMath.LoadList[ii].x1);
                    if (Math.Abs(BeamMath.LoadList[ii].q0) > 0.01 || Math.Abs(BeamMath.LoadList[ii].q1) > 0.01)
                    {
                        val.Add(BeamMath.LoadList[ii].x0 + 0.1);
                    }
                }
            }

            // Refits the spacing so that at least 5 equal intervals span l. For example l = 450
            // and step = 100 give nmax 4, raised to 5, so step = 90 and samples fall at 0, 90, ...
            // 450. The 0.001 slack and Math.Min keep the last sample at exactly l despite
            // rounding.
            int nmax = (int)(l / step);
            nmax = Math.Max(nmax, 5);
            step = l / nmax;
            x = 0;
            while (x <= l + 0.001)
            {
                val.Add(Math.Min(x, l));
                x += step;
            }
            // End labels are keyed to this station just inside the end, not to l itself.
            double dx_ende = l - 0.05;
            val.Add(dx_ende);
            // Sorting puts all sources in order along the beam. Duplicates stay in the list and
            // are skipped by the 0.001 check in the loop.
            val.Sort();

            int npts = 0;
            // Room for the leading origin point, at most one point per sample, the closing axis
            // point and, in root force layouts, a return to the origin.
            PointF[] points = new PointF[val.Count + 3];
            points[npts].X = 0;
            points[npts].Y = 0;
            npts++;
            // The sentinel matches no real sample, and the x_old > -1 test keeps the first sample
            // out of the area sums.
            double x_old = -1111;
            string bemassung = "";
            // fpos, fA, ffm, mm and v_nullDA hold the start, area, first moment about the axis,
            // moment about fpos and leading ordinate of the current sign region.
            double fpos = 0, v_nullDA = 0, fA = 0, ffm = 0, mm = 0;
            float LineWidth = 0.5f;
            // Envelope diagrams are drawn with a thicker line than per-case ones.
            if (side != DiagramSide.Single)
            {
                LineWidth = 1f;
            }
            switch (kind)
            {
                case DiagramKind.Moment:
                    {
                        Plotter.SetPen(new Pen(Color.DarkCyan, LineWidth));
                        break;
                    }
                case DiagramKind.Normal:
                    {
                        Plotter.SetPen(new Pen(Color.DarkBlue, LineWidth));
                        break;
                    }
                case DiagramKind.Shear:
                    {
                        Plotter.SetPen(new Pen(Color.Red, LineWidth));
                        break;
                    }
                case DiagramKind.ShearEnvelope:
                    {
                        Plotter.SetPen(new Pen(Color.DarkRed, LineWidth));
                        break;
                    }
                case DiagramKind.Deflection:
                    {
                        Plotter.SetPen(new Pen(Color.DarkGreen, 1));
                        break;
                    }
            }

            // Labels and fills use other brushes, so the caller's brush is restored after the
            // labels.
            SolidBrush savedBrush = Plotter.brushcolor;

            Plotter.Brush_Set(Color.Gray);
            float factor_dist = 0;

            #region loop for paint
            for (int i = 0; i < val.Count; i++)
            {
                x = val[i];
                // Samples within 0.001 of the previous one are skipped, which removes duplicates
                // after sorting.
                if (Math.Abs(x - x_old) < 0.001)
                {
                    continue;
                }

                // Per-case values come from BeamMath at the local x. Envelope values are read at
                // the global station x + sectionA, and only the shear envelope applies offset.
                if (side == DiagramSide.Single)
                {
                    BeamMath.GetBeamResults(index_sub, ncase + 1, IR, ValueKind.Position, ref x, ref moment, ref normal, ref shear, ref rotation, ref deflection);
                }
                else if (kind == DiagramKind.ShearEnvelope)
                {
                    shear = EnvelopeValue(beam_nr, segment, DiagramKind.ShearEnvelope, offset, x + sectionA);
                }
                else if (kind == DiagramKind.Moment)
                {
                    moment = EnvelopeValue(beam_nr, segment, DiagramKind.Moment, 0, x + sectionA);
                }
                else if (kind == DiagramKind.Normal)
                {
                    normal = EnvelopeValue(beam_nr, segment, DiagramKind.Normal, 0, x + sectionA);
                }
                else if (kind == DiagramKind.Shear)
                {
                    shear = EnvelopeValue(beam_nr, segment, DiagramKind.Shear, 0, x + sectionA);
                }

                // fm is the plotted ordinate, and normal force is drawn with the opposite sign.
                // The min and max fields are only widened here, so they keep growing across calls
                // until reset elsewhere.
                switch (kind)
                {
                    case DiagramKind.Moment:
                        {
                            fm = moment * factorMoment;
                            break;
                        }
                    case DiagramKind.Normal:
                        {
                            fm = -normal * factorNormal;
                            minNormal = Math.Min(minNormal, normal);
                            break;
                        }
                    case DiagramKind.Shear:
                    case DiagramKind.ShearEnvelope:
                        {
                            minShear = Math.Min(minShear, shear);
                            maxShear = Math.Max(maxShear, shear);
                            fm = shear * factorShear;
                            break;
                        }
                    case DiagramKind.Deflection:
                        {
                            fm = deflection * factorDeflection;
                            x *= factor;
                            break;
                        }
                }

                // Labels are written when requested or in root layout, unless bHideLabels
                // suppresses them.
                if ((bLabels | root) && !bHideLabels)
                {
                    Plotter.SetAlignment(StringAlignment.Far);
                    StringAlignment Alignment = StringAlignment.Far;
                    if (bExtremum)
                    {
                        // Only plain shear labels its extremum. It is placed at the extremum's
                        // global station and set to the right of a positive value and to the left
                        // of a negative one.
                        if (Math.Abs(x - x_extr) < 0.001 && kind == DiagramKind.Shear)
                        {
                            bemassung = string.Format(ResourceStrings.ReadString(79855), extr_value / 1000000);
                            SizeF sf = Plotter.dc.MeasureString(bemassung, Plotter.bfont);
                            factor_dist += (float)(sf.Width / Scale);
                            Plotter.SetLineAlignment(StringAlignment.Center);
                            Plotter.SetAlignment(extr_value > 0 ? StringAlignment.Near : StringAlignment.Far);
                            Alignment = extr_value > 0 ? StringAlignment.Near : StringAlignment.Far;
                            Brush_Text(sectionA + x_extr, fm, bemassung, Alignment, StringAlignment.Center, 1);
                        }
                    }
                    // Start label at x = 0. The first sub-beam aligns it Near vertically and later
                    // ones Center, so labels at shared joints are placed differently.
                    if (Math.Abs(x) < 0.001 && kind != DiagramKind.Deflection)
                    {
                        if (kind == DiagramKind.Moment)
                        {
                            Plotter.SetAlignment(moment < 0 ? StringAlignment.Far : StringAlignment.Near);
                            Alignment = moment < 0 ? StringAlignment.Far : StringAlignment.Near;
                            bemassung = string.Format(ResourceStrings.ReadString(79898), moment / 1000);
                        }
                        else if (kind == DiagramKind.Normal)
                        {
                            Plotter.SetAlignment(normal > 0 ? StringAlignment.Far : StringAlignment.Near);
                            Alignment = normal > 0 ? StringAlignment.Far : StringAlignment.Near;
                            bemassung = string.Format(ResourceStrings.ReadString(79898), normal / 1000);
                        }
                        else if (kind == DiagramKind.Shear)
                        {
                            Plotter.SetAlignment(shear < 0 ? StringAlignment.Far : StringAlignment.Near);
                            Alignment = shear < 0 ? StringAlignment.Far : StringAlignment.Near;
                            bemassung = string.Format(ResourceStrings.ReadString(79941), shear / 1000000);
                        }
                        // The label is drawn only when a two-character slice of the formatted text
                        // differs from resource string 79986.
                        if (bemassung.Substring(1, 2) != ResourceStrings.ReadString(79986))
                        {
                            SizeF sf = Plotter.dc.MeasureString(bemassung, Plotter.bfont);
                            factor_dist += (float)(sf.Width / Scale);
                            Brush_Text(sectionA, fm, bemassung, Alignment, sub_nr == 0 ? StringAlignment.Near : StringAlignment.Center, 0);
                        }
                    }
                    // End label at the station just inside the end, placed at sectionA + l. The
                    // last sub-beam aligns it Far vertically and others Center.
                    if (Math.Abs(x - dx_ende) < 0.001 && kind != DiagramKind.Deflection)
                    {
                        if (kind == DiagramKind.Moment)
                        {
                            Plotter.SetAlignment(moment < 0 ? StringAlignment.Far : StringAlignment.Near);
                            Alignment = moment < 0 ? StringAlignment.Far : StringAlignment.Near;
                            bemassung = string.Format(ResourceStrings.ReadString(79991), moment / 1000);
                        }
                        else if (kind == DiagramKind.Normal)
                        {
                            Plotter.SetAlignment(normal > 0 ? StringAlignment.Far : StringAlignment.Near);
                            Alignment = normal > 0 ? StringAlignment.Far : StringAlignment.Near;
                            bemassung = string.Format(ResourceStrings.ReadString(79991), normal / 1000);
                        }
                        else if (kind == DiagramKind.Shear)
                        {
                            Plotter.SetAlignment(shear < 0 ? StringAlignment.Far : StringAlignment.Near);
                            Alignment = shear < 0 ? StringAlignment.Far : StringAlignment.Near;
                            bemassung = string.Format(ResourceStrings.ReadString(79855), shear / 1000000);
                        }
                        if (bemassung.Substring(0, 2) != ResourceStrings.ReadString(79986))
                        {
                            SizeF sf = Plotter.dc.MeasureString(bemassung, Plotter.bfont);
                            factor_dist += (float)(sf.Width / Scale);
                            Brush_Text(sectionA + l, fm, bemassung, Alignment,
                                sub_nr == AnalysisModel.IBeam[beam_nr].m_subbeam.Count - 1 ? StringAlignment.Far : StringAlignment.Center, 0);
                        }
                    }
                }

                // In root normal and shear diagrams the curve is split where the ordinate changes
                // sign. On a flip, or at the first drawn sample, the previous region's start,
                // current x, centroid station fpos + mm / fA and ffm / fA are passed to
                // MaxInBrush, and a new region starts here.
                if (root)
                {
                    if (kind == DiagramKind.Normal || kind == DiagramKind.Shear)
                    {
                        if (v_nullDA * fm < 0 || i == 0)
                        {
                            if (Math.Abs(fA) > 0)
                            {
                                double maxwert = fpos + mm / fA;
                                double wert = ffm / fA;
                                MaxInBrush(fpos, x, maxwert, wert, kind);
                            }

                            fpos = x;
                            fA = 0;
                            ffm = 0;
                            mm = 0;
                            v_nullDA = fm;
                        }

                        // Trapezoid sums: k is the mean ordinate of the segment ending at x. For
                        // example yminus = 2, fm = 4, x_old = 1, x = 3, fpos = 0 give width 2, k
                        // 3, fA += 6, ffm += 9 and mm += 12, so the centroid is 12 / 6 = 2 and ffm
                        // / fA = 1.5. A segment that crosses zero is added after the reset, so it
                        // counts toward the new region.
                        if (x_old > -1)
                        {
                            double width = x - x_old;
                            double k = (yminus + fm) / 2;
                            fA += k * width;
                            ffm += k * k / 2 * width;
                            mm += k * width * (x - fpos - width / 2);
                        }
                    }
                }

                // The previous station and ordinate feed the next duplicate check and trapezoid.
                x_old = x;
                yminus = fm;
                points[npts].X = (float)x;
                points[npts].Y = (float)(fm);
                npts++;
            }
            #endregion

            // The deflection label appears only when analytical values are switched on and the
            // beam's group is not a cantilever.
            if (kind == DiagramKind.Deflection)
            {
                if (OptionsForm.cbAnalyticalValues.Checked)
                {
                    if (!AnalysisModel.IBeam[beam_nr].m_group.m_bIsCantilever)
                    {
                        // The selected result minus the case count gives a combination index. A
                        // negative result uses result_combination directly, and an index past the
                        // table falls back to 0.
                        int mcase = AnalysisModel.result_combination - AnalysisModel.ICase.Count;
                        if (mcase < 0)
                        {
                            mcase = AnalysisModel.result_combination;
                        }
                        if (mcase >= CombinationTable.ICombination.Count)
                        {
                            mcase = 0;
                        }
                        // mcombtyp is a field, so overwriting it here also changes which envelope
                        // tables the shear, normal and moment branches pick on later calls. A model
                        // without combinations takes C_STR, so no limit check runs.
                        mcombtyp = CombinationTable.ICombination.Count > 0 ? CombinationTable.ICombination[mcase].m_comtype : CombinationType.C_STR;
                        // GetDelta fills the mlist_delta field. max_defl takes the first entry for
                        // this beam and stays 0 when there is none.
                        GetDelta(AnalysisModel.IBeam[beam_nr].m_nr, out mlist_delta);
                        // Only the first displacement entry for this beam is used, and the loop
                        // ends after it whether or not a label is drawn.
                        for (int i = 0; i < DisplacementList.Count; i++)
                        {
                            if (DisplacementList[i].ibeam == AnalysisModel.IBeam[beam_nr].m_nr)
                            {
                                double max_defl = 0;
                                DisplacementEntry rd;
                                for (int j = 0; j < mlist_delta.Count; j++)
                                {
                                    if (mlist_delta[j].beam_number == AnalysisModel.IBeam[beam_nr].m_nr)
                                    {
                                        max_defl = mlist_delta[j].tmp_res_x;
                                        break;
                                    }
                                }
                                rd = DisplacementList[i];
                                // An amount not above 0.0001 ends the search without a label.
                                if (!(rd.amount > 0.0001))
                                {
                                    break;
                                }
                                bemassung = string.Format(ResourceStrings.ReadString(80032), Math.Abs(rd.f));

                                // The limit check runs only for C_SGN combinations whose group has
                                // a positive deflection limit and has checking enabled.
                                double deflectionLimit = AnalysisModel.IBeam[beam_nr].m_group.m_total_deflection_z;
                                if (mcombtyp == CombinationType.C_SGN && deflectionLimit > 0)
                                {
                                    if (AnalysisModel.IBeam[beam_nr].m_group.m_bCheckDeflection)
                                    {
                                        // The allowed deflection is the net length divided by the
                                        // limit value, for example 6000 / 300 = 20.
                                        double tLimit = AnalysisModel.IBeam[beam_nr].GetDeflectionLimitNetLength() / deflectionLimit;
                                        double factor_creep;
                                        double defl_tot = 0;
                                        // For timber, the first C_SGN_PERMANENT combination
                                        // supplies a deflection that is multiplied by kdef as
                                        // creep. With none found defl_tot stays 0. For example f =
                                        // 12, defl_tot = 8 and kdef = 0.6 give 4.8, and 16.8 < 20
                                        // picks string 36493 over 21783.
                                        if (AnalysisModel.IBeam[beam_nr].IsTimber)
                                        {
                                            for (int ii = CurrentModel.ICase.Count; ii < BeamMath.ILastCase; ii++)
                                            {
                                                mcase = ii - CurrentModel.ICase.Count;
                                                if (AnalysisModel.ICombination[mcase].m_comtype == CombinationType.C_SGN_PERMANENT)
                                                {
                                                    GetBeamMinMaxDeflection(AnalysisModel.IBeam[beam_nr].m_nr, ii + 1, IR, out factor_creep, out defl_tot);
                                                    break;
                                                }
                                            }
                                            double deflection_creep = NumericHelpers.Context.timber_parameters.kdef * Math.Abs(defl_tot);
                                            bemassung = string.Format(ResourceStrings.ReadString(80053),
                                                Math.Abs(rd.f), deflection_creep,
                                                Math.Abs(rd.f) + deflection_creep < tLimit ? ResourceStrings.ReadString(36493) : ResourceStrings.ReadString(21783), tLimit);
                                        }
                                        else if (AnalysisModel.IBeam[beam_nr].IsSteel && Math.Abs(AnalysisModel.IBeam[beam_nr].m_group.m_pre_camber_z) > 0)
                                        {
                                            double precamber = Math.Abs(AnalysisModel.IBeam[beam_nr].m_group.m_pre_camber_z);
                                            bemassung = string.Format(ResourceStrings.ReadString(80118),
                                                Math.Abs(rd.f), precamber,
                                                Math.Abs(rd.f) - precamber < tLimit ? ResourceStrings.ReadString(36493) : ResourceStrings.ReadString(21783), tLimit);
                                        }
                                        else
                                        {
                                            // Other materials append the check to the base
                                            // deflection text rather than replacing it.
                                            bemassung += string.Format(ResourceStrings.ReadString(80183),
                                                Math.Abs(rd.f) < tLimit ? ResourceStrings.ReadString(36493) : ResourceStrings.ReadString(21783), tLimit);
                                        }
                                    }
                                }
                                // The label sits at the entry's station less max_defl, at the
                                // scaled ordinate of f + dz, and the sign of f decides the side.
                                Brush_Text(rd.x - max_defl, -(rd.f + rd.dz) * factorDeflection, bemassung,
                                    rd.f < 0 ? StringAlignment.Near : StringAlignment.Far, StringAlignment.Center, 0);
                                break;
                            }
                        }
                    }
                }
            }
            Plotter.Brush_Set(savedBrush);
            // The last sign region never meets a flip in the loop, so it is flushed here using the
            // final sample.
            if (root)
            {
                if (kind == DiagramKind.Normal || kind == DiagramKind.Shear)
                {
                    if (Math.Abs(fA) > 0)
                    {
                        double maxwert = fpos + mm / fA;
                        double wert = ffm / fA;
                        MaxInBrush(fpos, x, maxwert, wert, kind);
                    }
                }
            }
            // Closes the curve on the axis at the chord end, which is the deformed chord for
            // unrooted deflection.
            points[npts].X = (float)(l * factor);
            points[npts].Y = 0;
            npts++;
            // Root force diagrams return to the origin so the filled outline is closed along the
            // axis.
            if (root && kind != DiagramKind.Deflection)
            {
                points[npts].X = 0;
                points[npts].Y = 0;
                npts++;
            }
            // Only shear, normal and moment are filled, and only when their ordinates span more
            // than 1, so a flat diagram stays unfilled. The fill is the pen colour at alpha 35.
            if (kind == DiagramKind.Shear || kind == DiagramKind.Normal || kind == DiagramKind.Moment)
            {
                double ymin = 999999;
                double ymax = -999999;
                for (int i = 0; i < npts; i++)
                {
                    ymin = Math.Min(ymin, points[i].Y);
                    ymax = Math.Max(ymax, points[i].Y);
                }
                if (ymax - ymin > 1)
                {
                    Plotter.Brush_Set(Color.FromArgb(35, Plotter.pen_graph.Color));
                    Plotter.FillPolygon(points, npts, App.Tables.Plotter.ArrowStyle.Solid);
                }
            }
            Plotter.DrawLines(points, npts, App.Tables.Plotter.ArrowStyle.Solid);
            // Root deflection resets the rotation and translation it set above, while the other
            // layouts leave their transform in place.
            if (root && kind == DiagramKind.Deflection)
            {
                Plotter.Rotate(0, App.Tables.Plotter.ArrowStyle.None);
                Plotter.Translate(0, 0);
            }
        }
        #endregion
    }
}
