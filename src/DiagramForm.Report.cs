/*
 * Builds the diagram form's output report for one beam or one node, then previews, prints or
 * exports it. BuildReport commits pending edits and stops early in modes that cannot report. While
 * the document is written, AnalysisModel points to CombinationTable; CurrentModel and the saved
 * case are put back before output, or by EndEarly on an early exit. For a steel or timber beam it
 * writes a heading and the design checks, highlighting the governing utilisation and breaking
 * pages by hand near the bottom. The node path reruns the connection moment check for two force
 * sets, and the finished document is then shown, printed or exported and released.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraPrinting;
using DevExpress.XtraPrinting.Drawing;

namespace App.Tables
{
	public partial class DiagramForm : DevExpress.XtraBars.Ribbon.RibbonForm
	{
		#region Erstellung des Ausgabeberichts
		/// <summary>
		/// Writes the report for beamIndex, or for nodeIndex when beamIndex is -1 (the beam takes
		/// precedence), then carries out action on the finished document.
		/// </summary>
		private void BuildReport(ReportAction action, int beamIndex, int nodeIndex)
		{
			// Pending edits are committed first so the report reads the values currently shown in
			// the form.
			CommitEdits();
			ViewMode savedViewMode = viewMode;
			// Selects tab page 2 and returns at once; the original index in savedTabIndex is selected again
			// after the document is built.
			int savedTabIndex = tabControl.SelectedTabPageIndex;  tabControl.SelectedTabPageIndex = 2; tabControl.SelectedTabPageIndex = savedTabIndex;
			// The current case is saved here and restored both on the normal path and in EndEarly.
			int nModuleCurrent = currentCase;

			// In this mode RTF export is refused with a message before anything has been changed,
			// so nothing needs restoring.
			if (reportMode == ReportMode.Diagramm_Ex_position)
			{
				if (action == ReportAction.Export_RTF)
				{
					DevExpress.XtraEditors.XtraMessageBox.Show(StringTable.GetText(318), appTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
					return;
				}
			}

			// ModelBuilder mode never produces a report; the message shown depends on
			// designCheckType (RCS, POS, or any other value).
			if (reportMode == ReportMode.ModelBuilder)
			{
				string tmp = "";
				if (designCheckType == DesignCheckType.RCS)
					tmp = StringTable.GetText(10244);
				else if (designCheckType == DesignCheckType.POS)
					tmp = StringTable.GetText(10242);
				else
					tmp = StringTable.GetText(10246);

				DevExpress.XtraEditors.XtraMessageBox.Show(tmp, appTitle, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Hand);
				return;
			}

			// An empty model returns before the model swap and cursor change, so no cleanup is
			// needed.
			if (AnalysisModel.INodes.Count == 0 || AnalysisModel.IProfile.Count == 0 || AnalysisModel.IBeam.Count == 0 || AnalysisModel.ICase.Count == 0)
				return;
			AnalysisModel = CombinationTable;
			// When a combination table exists, the current model is given a DeepClone of its
			// output selection rather than the same object.
			if (CombinationTable != null)
				CurrentModel.iouputselection = (XFrame2d.IOuputSelection)CombinationTable.iouputselection.DeepClone();
			this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
			report = new ReportGraphics(this, false);
			// A report that ends early puts back the model, case and cursor and releases its document.
			void EndEarly() { AnalysisModel = CurrentModel; currentCase = AnalysisModel.current_case = nModuleCurrent; this.Cursor = System.Windows.Forms.Cursors.Default; report.Release(); }

			PrepareReport();

			report.SetFont(fontNormal);

			report.SetFont(fontNormal);
			if (reportMode == ReportMode.Diagramm_Ex_position)
			{
				// Reports in this mode carry a gray watermark in front of the content, and two
				// preview commands, given by number, are hidden.
				report.PrintingSystem.Watermark.Text = StringTable.GetText(317);
				report.PrintingSystem.Watermark.ShowBehind = false;
				report.PrintingSystem.Watermark.TextTransparency = 200;
				report.PrintingSystem.Watermark.ForeColor = System.Drawing.Color.Gray;
				report.PrintingSystem.SetCommandVisibility((PrintingSystemCommand)26, CommandVisibility.None);
				report.PrintingSystem.SetCommandVisibility((PrintingSystemCommand)68, CommandVisibility.None);
			}

			// Vertical limit for text: the client page height less two line heights of the current
			// font, used below to decide when to break the page.
			float fLineBgn = report.Graph.ClientPageSize.Height - 2 * report.Graph.Font.GetHeight();
			report.Graph.BorderColor = System.Drawing.Color.DarkGray;
			report.Graph.BorderWidth = 1;

			// chapterNumber counts only the chapter headings written in this call.
			if (firstPage)
			{
				int chapterNumber = 0;
				if (ReportOptions.CoverPageCheck.Checked)
					report.AddCoverPage();
				// The title line goes into the body only when page headers are turned off.
				if (!ReportOptions.PageHeaderCheck.Checked)
				{
					report.AddLines(1);
					report.WriteText(
						appTitle +
						ResourceStrings.ReadString(120482) +
						versionText +
						ResourceStrings.ReadString(64329) +
						StringTable.GetText(316) +
						ResourceStrings.ReadString(120489),
						false, "");
					report.AddLines(2);
				}
				report.AddLines(1);
				report.SetFont(fontSmall);
				// With numbering on, a resource prefix is put before the section title.
				if (ReportOptions.NumberingCheck.Checked)
					report.WriteText(ResourceStrings.ReadString(124128) + StringTable.GetText(3001), false, "");
				else
					report.WriteText(StringTable.GetText(3001), false, "");
				report.AddLines(1);
				report.SetFont(fontNormal);
				// Set on AnalysisModel, which at this point is the combination table.
				AnalysisModel.result_combination_run = 1;

				//# Ausgabe der Berechnung pro Balken
				bool bIntroWritten = false;
				if (beamIndex != -1)
				{
					// Beam output is written only for steel or timber models whose BeamList has
					// entries; BeamList is indexed with the same number as IBeam.
					if ((AnalysisModel.IsSteel || AnalysisModel.IsTimber) && BeamList.Count > 0)
					{
						report.AddLines(1);
						report.SetWordWrap(false);

						report.ClearTabs();
						// Eight tab stops spaced about 78.74 apart, the first at twice that step
						// (157.48).
						report.AddTab(157.48032f); report.AddTab(236.22047f); report.AddTab(314.96063f); report.AddTab(393.70078f);
						report.AddTab(472.44095f); report.AddTab(551.1811f); report.AddTab(629.92126f); report.AddTab(708.66144f);

						report.UseTabs(true);

						// A sample number formatted with a resource format; it is used later only
						// to test whether it contains a certain resource string.
						string coarseNotation = String.Format(ResourceStrings.ReadString(10727), 1.23);

						Boolean gg_sel_found = true;

						int the_nNr = beamIndex;
						foreach (string beamName in AnalysisModel.iouputselection.m_beams.Split(new char[] { ',' }))
						{
							if (beamName.Replace(ResourceStrings.ReadString(10343), "") == string.Format(ResourceStrings.ReadString(8565), AnalysisModel.IBeam[the_nNr].m_nr))
								break;
						}
						if (gg_sel_found)
						{
							report.AddSpacing(15);
							report.AddLines(1);
							report.SetFont(fontHeading);
							++chapterNumber;
							string strCN;
							if (ReportOptions.NumberingCheck.Checked)
								strCN = string.Format(ResourceStrings.ReadString(124133), chapterNumber);
							else
								strCN = "";
							report.WriteText(strCN + StringTable.GetText(2201), true, "");
							report.SetFont(fontNormal);
							gg_sel_found = false;
							// The material introduction is written at most once per report and
							// only at the Common output detail level.
							if (!bIntroWritten)
								if (NumericHelpers.OutputDetail == OutputDetail.Common)
								{
									report.UseTabs(true);
									report.AddLines(2);
									if (AnalysisModel.IBeam[the_nNr].IsSteel)
										report.WriteText(StringTable.GetText(2200), false, "");
									else if (AnalysisModel.IBeam[the_nNr].IsTimber)
										report.WriteText(StringTable.GetText(2199), false, "");
									report.AddLines(2);
									bIntroWritten = true;
								}
						}

						// The checks for this beam come from BeamList[the_nNr], which must line up
						// with AnalysisModel.IBeam[the_nNr].
						BeamEntry the_entry = BeamList[the_nNr];
						{

							// Colored or bold lines below are reset to this color and fontNormal
							// after they are written.
							System.Drawing.Color save_color = report.TextColor;

							if (AnalysisModel.IBeam[the_nNr].IsSteel)
							{
								string tmp = String.Format(ResourceStrings.ReadString(124814), StringTable.GetText(4600),
									AnalysisModel.IBeam[the_nNr].m_nr,
									AnalysisModel.IBeam[the_nNr].m_profname.ToUpper());
								report.AddLines(2);
								report.SetFont(fontHeading);
								report.WriteText(tmp, true, "");
								report.SetFont(fontNormal);
								report.AddLines(1);

								// Hauptnachweise
								int module = -1;
								// Finds the governing check: imax keeps the first index with the
								// largest m_uc, because the comparison is strict. For example, uc
								// 0.4, 0.9, 0.9 gives imax 1. If no value exceeds 0, imax stays 0.
								double maxuc = 0;
								int imax = 0;
								for (var i = 0; i < the_entry.Checks.Count; ++i)
								{
									EN1993Library.EN1993_CalcCheck m_einzel = BeamList[the_nNr].Checks[i].SteelCheck;
									if (m_einzel.m_uc > maxuc)
									{
										maxuc = m_einzel.m_uc;
										imax = i;
									}
								}

								for (var i = 0; i < the_entry.Checks.Count; ++i)
								{
									EN1993Library.EN1993_CalcCheck m_einzel = BeamList[the_nNr].Checks[i].SteelCheck;
									ResultRow the_result = BeamList[the_nNr].Checks[i].Result;

									// Non-buckling checks are always printed. A buckling check is
									// printed only when its region differs from the last printed
									// one, so consecutive buckling checks of one region appear
									// once. module starts at -1, so the first one is printed.
									if ((m_einzel.m_art != SteelCheckKind.Buckling) || the_result.RegionNr != module)
									{
										module = the_result.RegionNr;

										report.AddLines(1);
										report.AddSpacing(5);
										report.SetFont(fontCheck);
										// The governing check is bold, RoyalBlue when its
										// utilisation is below 1 and Red otherwise, and its
										// placeholder is replaced by a marked text. Other checks
										// get a plain replacement.
										if (i == imax)
										{
											report.SetTextColor(m_einzel.m_uc < 1 ? System.Drawing.Color.RoyalBlue : System.Drawing.Color.Red);
											report.SetFont(fontBold);
											report.WriteText(GetCheckName(m_einzel.m_art).Replace(ResourceStrings.ReadString(123662), String.Format(ResourceStrings.ReadString(124263), StringTable.GetText(4609))), false, "");
										}
										else
											report.WriteText(GetCheckName(m_einzel.m_art).Replace(ResourceStrings.ReadString(123662), ResourceStrings.ReadString(37383)), false, "");
										report.SetFont(fontNormal);
										report.SetTextColor(save_color);

										report.AddLines(2);

										// Bx and By are divided by 1000 and SigmaXEd by 1,000,000
										// before formatting; for example, Bx 2500 prints as 2.5.
										tmp = String.Format(ResourceStrings.ReadString(124278), new object[] {StringTable.GetText(4601),
											RegionName(the_result.RegionNr),
											the_result.Characteristic,
											the_result.Bx/1000.0,
											the_result.By/1000.0,
											the_result.SigmaXEd/1000000.0});
										report.WriteText(tmp, false, "");

										report.AddLines(1);
										if (m_einzel.m_art == SteelCheckKind.LateralBuckling)
										{
											List<double> bounds;
											// The sign of SigmaXEd selects the direction passed to
											// MaxEdgeTensionStressInterval; zero counts as
											// negative.
											if (the_result.SigmaXEd > 0)
												bounds = MaxEdgeTensionStressInterval(the_nNr, LoadDirection.Positive);
											else
												bounds = MaxEdgeTensionStressInterval(the_nNr, LoadDirection.Negative);
											{
												report.AddLines(1);
												// Prints bounds.Count - 1, the number of gaps
												// between consecutive values; for example, 3 values
												// give 2.
												tmp = String.Format(ResourceStrings.ReadString(8382),
													StringTable.GetText(1102), bounds.Count - 1);
												report.WriteText(tmp, false, "");
												// The values themselves are listed only when there
												// are at least two.
												if (bounds.Count > 1)
												{
													string hstring = "";
													int j;
													for (j = 0; j < bounds.Count; ++j)
													{
														hstring += String.Format(ResourceStrings.ReadString(124444), bounds[j]);
													}
													report.AddLines(1);

													tmp = String.Format(ResourceStrings.ReadString(8382),
														StringTable.GetText(1106), hstring);
													report.WriteText(tmp, false, "");
													report.AddLines(1);
												}
											}
										}
										Boolean bIf;
										Boolean bLF = false;
										for (int k = 0; k < m_einzel.m_stresult.Count; ++k)
										{
											// Error lines are bold red and Success lines bold dark
											// green; other kinds keep the current font and color.
											if (m_einzel.m_stresult[k].m_info == CheckInfoKind.Error)
											{
												report.SetFont(fontBold);
												report.SetTextColor(System.Drawing.Color.Red);
											}
											else if (m_einzel.m_stresult[k].m_info == CheckInfoKind.Success)
											{
												report.SetFont(fontBold);
												report.SetTextColor(System.Drawing.Color.DarkGreen);

											}
											string msg = m_einzel.m_stresult[k].m_msg;
											// An empty message at the very top of a page is
											// skipped, so no blank line opens a page.
											if ((report.CurrentY != 0.0) || (msg != ""))
											{
												// bIf marks messages that contain any of three
												// resource strings; after a manual page break they
												// get an extra blank line first.
												bIf = msg.Contains(ResourceStrings.ReadString(75794)) || msg.Contains(ResourceStrings.ReadString(119068)) || msg.Contains(ResourceStrings.ReadString(119079));
												if (bLF && bIf)
												{
													report.AddLines(1);
													bLF = false;
												}
												if (msg.Length > 0)
												{
													// A message starting with the marker character
													// writes no text. The rest is parsed as a number of
													// lines to advance, and an unparsable rest gives 0.
													// continue skips the AddLines(1) below.
													if (msg.Substring(0, 1) == ResourceStrings.ReadString(36493))
													{
														// When coarseNotation contains one resource string,
														// occurrences of another string in msg are replaced
														// by it before parsing.
														if (coarseNotation.Contains(ResourceStrings.ReadString(10744)))
															msg = msg.Replace(ResourceStrings.ReadString(20563), ResourceStrings.ReadString(10744));
														float fSpace;
														Single.TryParse(msg.Substring(1), out fSpace);
														report.AddLines(fSpace);
														continue;
													}
												}
												if (msg.Length > 0)
													if (report.CurrentY + 5f / 2.0f * fontNormal.GetHeight() > fLineBgn)
													{
														report.AddLines(5f / 2.0f);
														report.PrintingSystem.InsertPageBreak(report.PageBreakY);
														report.CurrentY = 0.0f;

														if (bIf)
															report.AddLines(5f / 2.0f);
														bLF = true;
													}
												report.WriteText(msg, false, "");
												if (m_einzel.m_stresult[k].m_info == CheckInfoKind.Error || m_einzel.m_stresult[k].m_info == CheckInfoKind.Success)
												{
													report.SetFont(fontNormal);
													report.SetTextColor(save_color);
												}
												report.AddLines(1);
											}
										}
									}
								}
							}
							else if (AnalysisModel.IBeam[the_nNr].IsTimber)
							{
								// A beam whose profile cannot be found ends the report through
								// EndEarly, which restores the model and case.
								int iprof = FindProfileIndex(AnalysisModel.IBeam[the_nNr].m_prof);
								if (iprof == -1)
								{
									EndEarly();
									return;
								}
								var the_iel = AnalysisModel.IBeam[the_nNr];
								if (!the_iel.IsTimber)
									return;
								XFrame2d.IProfile the_prof = AnalysisModel.IProfile[iprof];
								string material_char = the_prof.m_timber.m_grade;
								Options.BorderStyle klimaatklasse = the_prof.m_timber.m_klimaatklasse;
								// For a built-up profile, the grade shown is the one with the
								// lowest m_fmk. The search starts from the profile's own grade and
								// checks Centerprof entries from index 1. For example, fmk 24 for
								// the own grade and 20 and 28 for the entries picks the grade with
								// 20. Its climate class comes along with it. If the own grade is
								// not found, the own grade is kept, with the climate class of
								// Centerprof[0].
								if (the_prof.IsBuiltUpTimber)
								{
									UtlLibrary.Material_Timber Tb = TimberLibrary.FindByGrade(the_prof.m_timber.m_grade);
									double fmk_min = 0;
									if (Tb != null)
										fmk_min = Tb.m_fmk;
									klimaatklasse = the_prof.m_module.Centerprof[0].iprof.m_timber.m_klimaatklasse;
									for (int i = 1; i < the_prof.m_module.Centerprof.Count; ++i)
									{
										UtlLibrary.Material_Timber Td = TimberLibrary.FindByGrade(the_prof.m_module.Centerprof[i].iprof.m_timber.m_grade);
										if (Tb != null)
											if (Td != null)
												if (Td.m_fmk < fmk_min)
												{
													fmk_min = Td.m_fmk;
													material_char = the_prof.m_module.Centerprof[i].iprof.m_timber.m_grade;
													klimaatklasse = the_prof.m_module.Centerprof[i].iprof.m_timber.m_klimaatklasse;
												}
									}
								}
								// The climate class is printed one higher than its enum value, so
								// value 0 appears as 1.
								string tmp = String.Format(ResourceStrings.ReadString(124457), new object[] {
									StringTable.GetText(4600),
									AnalysisModel.IBeam[the_nNr].m_nr,
									AnalysisModel.IBeam[the_nNr].m_profname,
									material_char, StringTable.GetText(1030002), (int)klimaatklasse + 1
								});

								report.AddLines(2);
								report.SetFont(fontHeading);
								report.WriteText(tmp, false, "");
								report.SetFont(fontNormal);
								report.AddLines(1);

								// Hauptnachweise
								double maxuc = 0;
								int imax = 0;
								// Same rule as for steel: the first check with the largest m_uc is
								// the governing one.
								for (var i = 0; i < the_entry.Checks.Count; ++i)
								{
									EN1995Library.EN1995_CalcCheck m_einzel = BeamList[the_nNr].Checks[i].TimberCheck;
									if (m_einzel.m_uc > maxuc)
									{
										maxuc = m_einzel.m_uc;
										imax = i;
									}
								}

								// Same layout as the steel block, except that every check is
								// printed with no buckling region filter, and a load-duration line
								// follows the result line.
								for (var i = 0; i < the_entry.Checks.Count; ++i)
								{
									EN1995Library.EN1995_CalcCheck m_einzel = BeamList[the_nNr].Checks[i].TimberCheck;
									ResultRow the_result = BeamList[the_nNr].Checks[i].Result;

									report.AddLines(1);
									report.AddSpacing(5);
									report.SetFont(fontCheck);
									if (i == imax)
									{
										report.SetTextColor(m_einzel.m_uc < 1 ? System.Drawing.Color.RoyalBlue : System.Drawing.Color.Red);
										report.SetFont(fontBold);
										report.WriteText(TimberLibrary.GetCheckName(m_einzel.m_art).Replace(ResourceStrings.ReadString(123662), String.Format(ResourceStrings.ReadString(124263), StringTable.GetText(4609))), false, "");
									}
									else
										report.WriteText(TimberLibrary.GetCheckName(m_einzel.m_art).Replace(ResourceStrings.ReadString(123662), ResourceStrings.ReadString(37383)), false, "");
									report.SetFont(fontNormal);
									report.SetTextColor(save_color);

									report.AddLines(2);

									tmp = String.Format(ResourceStrings.ReadString(124514), new object[] {
									StringTable.GetText(4601),
									RegionName(the_result.RegionNr),
									the_result.Characteristic,
									the_result.Bx/1000.0,
									the_result.By/1000.0,
									the_result.SigmaXEd/1000000.0});
									report.WriteText(tmp, false, "");

									report.AddLines(1);
									// The load duration is looked up per region of the result row
									// and printed by name.
									Options.MarginSettings loadDuration = GetLoadDuration(the_result.RegionNr);
									tmp = String.Format(ResourceStrings.ReadString(80792), StringTable.GetText(1030003), TimberLibrary.GetLoadDurationName(loadDuration));
									report.WriteText(tmp, false, "");
									report.AddLines(1);


									if (m_einzel.m_art == TimberCheckKind.LateralBuckling)
									{
										List<double> bounds;
										if (the_result.SigmaXEd > 0)
											bounds = MaxEdgeTensionStressInterval(the_nNr, LoadDirection.Positive);
										else
											bounds = MaxEdgeTensionStressInterval(the_nNr, LoadDirection.Negative);
										{
											report.AddLines(1);
											tmp = String.Format(ResourceStrings.ReadString(8382),
												StringTable.GetText(1102), bounds.Count - 1);
											report.WriteText(tmp, false, "");
											if (bounds.Count > 1)
											{
												string hstring = "";
												int j;
												for (j = 0; j < bounds.Count; ++j)
												{
													hstring += String.Format(ResourceStrings.ReadString(124444), bounds[j]);
												}
												report.AddLines(1);

												tmp = String.Format(ResourceStrings.ReadString(8382),
													StringTable.GetText(1106), hstring);
												report.WriteText(tmp, false, "");
												report.AddLines(1);
											}
										}
									}
									Boolean bIf;
									Boolean bLF = false;
									for (int k = 0; k < m_einzel.m_stresult.Count; ++k)
									{
										// Coloring, spacing directives and manual page breaks
										// follow the same rules as the steel messages, here using
										// CalcInfo values.
										if (m_einzel.m_stresult[k].m_info == CalcInfo.Error)
										{
											report.SetFont(fontBold);
											report.SetTextColor(System.Drawing.Color.Red);
										}
										else if (m_einzel.m_stresult[k].m_info == CalcInfo.Success)
										{
											report.SetFont(fontBold);
											report.SetTextColor(System.Drawing.Color.DarkGreen);

										}
										string msg = m_einzel.m_stresult[k].m_msg;
										if ((report.CurrentY != 0.0) || (msg != ""))
										{
											bIf = msg.Contains(ResourceStrings.ReadString(75794)) || msg.Contains(ResourceStrings.ReadString(119068)) || msg.Contains(ResourceStrings.ReadString(119079));
											if (bLF && bIf)
											{
												report.AddLines(1);
												bLF = false;
											}
											if (msg.Length > 0)
											{
												if (msg.Substring(0, 1) == ResourceStrings.ReadString(36493))
												{
													if (coarseNotation.Contains(ResourceStrings.ReadString(10744)))
														msg = msg.Replace(ResourceStrings.ReadString(20563), ResourceStrings.ReadString(10744));
													float fSpace;
													Single.TryParse(msg.Substring(1), out fSpace);
													report.AddLines(fSpace);
													continue;
												}
											}
											if (msg.Length > 0)
												if (report.CurrentY + 5f / 2.0f * fontNormal.GetHeight() > fLineBgn)
												{
													report.AddLines(5f / 2.0f);
													report.PrintingSystem.InsertPageBreak(report.PageBreakY);
													report.CurrentY = 0.0f;

													if (bIf)
														report.AddLines(5f / 2.0f);
													bLF = true;
												}
											report.WriteText(msg, false, "");
											if (m_einzel.m_stresult[k].m_info == CalcInfo.Error || m_einzel.m_stresult[k].m_info == CalcInfo.Success)
											{
												report.SetFont(fontNormal);
												report.SetTextColor(save_color);
											}
											report.AddLines(1);
										}
									}
								}
							}
						}
					}
				}
				else if (nodeIndex != -1)
				{
					// Knoten

					ResetNodeResults(nodeIndex);

					// The moment calculator is created on first use and kept for later calls.
					if (momentCalculator == null)
						momentCalculator = new MomentCalculator();
					int nConnection = AnalysisModel.INodes[nodeIndex].m_connection_nr;
					// A node without a connection ends the report early through EndEarly.
					if (nConnection == -1)
					{
						EndEarly();
						return;
					}
					XFrame2d.IMoment IOuter = NumericHelpers.Context.AnalysisModel.IMoment[nConnection];
					// Before the solver is prepared, the compression stress is set to its minimum
					// and both moments and shears are zeroed.
					IOuter.m_module.m_sigma_com_Ed = IOuter.m_module.m_sigma_com_Ed_min;
					IOuter.m_module.m_MEdr = IOuter.m_module.m_MEdl = 0;
					IOuter.m_module.m_VEdr = IOuter.m_module.m_VEdl = 0;
					momentCalculator.Solver.Prepare(IOuter);
					// Runs the moment check for the two stored force sets, index 0 and 1. A set is
					// checked only if either moment exceeds 0.0001 in magnitude; for example, MEdr
					// 0.00005 and MEdl 0 skips the set.
					for (int i = 0; i < 2; ++i)
					{
						IOuter.m_module.m_MEdr = IOuter.m_module.MEdr[i];
						IOuter.m_module.m_MEdl = IOuter.m_module.MEdl[i];
						IOuter.m_module.m_VEdr = IOuter.m_module.VEdr[i];
						IOuter.m_module.m_VEdl = IOuter.m_module.VEdl[i];

						if (Math.Abs(IOuter.m_module.m_MEdr) > 0.0001 || Math.Abs(IOuter.m_module.m_MEdl) > 0.0001)
							IOuter.m_module.RunCheck(ModuleCheckKind.Moment);
					}
				}
			}
			// Page numbers and headers must be added before Finish and CreateDocument build the
			// document.
			if (ReportOptions.PageNumbersCheck.Checked)
				// PageNumbering
				report.AddPageNumbers();

			if (ReportOptions.PageHeaderCheck.Checked)
				report.AddPageHeaders();

			report.Finish();

			report.CreateDocument();

			// On the normal path the model and case are restored here, before any preview or
			// export dialog appears.
			AnalysisModel = CurrentModel;
			currentCase = AnalysisModel.current_case = nModuleCurrent;

			viewMode = savedViewMode;
			tabControl.SelectedTabPageIndex = savedTabIndex;

			string cTemp = "";

			switch (action)
			{
				case ReportAction.PrintPreview:
				case ReportAction.PrintPreviewAll:
					{
						// previewPageIndex keeps the page last viewed across calls: it is applied
						// before ShowPreview and read back after it returns.
						if (previewPageIndex != -1)  // alte Seite wieder anzeigen
							report.PreviewForm.SelectedPageIndex = previewPageIndex;
						report.ShowPreview();
						previewPageIndex = report.PreviewForm.SelectedPageIndex;             // Seitenkennung aktuell angezeigte Seite
					}
					break;

				case ReportAction.Print:
					{
						report.Print();
					}
					break;

				case ReportAction.Export_RTF:
					{
						// RTF Berichtsnamen bilden
						string strTempRTF = projectFileName.Substring(0, projectFileName.Length - 4) + ResourceStrings.ReadString(124858);
						if (strTempRTF.IndexOf(ResourceStrings.ReadString(17482)) == -1)
							strTempRTF = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + ResourceStrings.ReadString(17482) + strTempRTF;

						using SaveFileDialog saveFileDialog1 = new SaveFileDialog();
						saveFileDialog1.InitialDirectory = System.IO.Path.GetDirectoryName(strTempRTF);
						saveFileDialog1.FileName = System.IO.Path.GetFileName(strTempRTF);
						saveFileDialog1.DefaultExt = ResourceStrings.ReadString(17485);
						saveFileDialog1.OverwritePrompt = true;
						saveFileDialog1.Filter = ResourceStrings.ReadString(17494);
						saveFileDialog1.Title = StringTable.GetText(9);
						// Cancelling the dialog exports nothing. The confirmation and recent-file
						// entry follow only when Export_RTF reports success.
						if (saveFileDialog1.ShowDialog() == DialogResult.OK)
						{
							strTempRTF = saveFileDialog1.FileName;
							if (report.Export_RTF(strTempRTF))
							{
								DialogResult dialogResult = DevExpress.XtraEditors.XtraMessageBox.Show(StringTable.GetText(13) + ResourceStrings.ReadString(83466) +
									strTempRTF + ResourceStrings.ReadString(10343) + StringTable.GetText(266) + ResourceStrings.ReadString(83471),
									exportCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
								Geometry.AddRecentFile(NumericHelpers.RecentFiles, strTempRTF);
							}
						}
					}
					break;

				case ReportAction.Export_HTML:
					{
						// HTML Berichtsnamen bilden
						string strTempHTML = projectFileName.Substring(0, projectFileName.Length - 4) + ResourceStrings.ReadString(124865);
						// cTemp is set to a file of that name in the temp folder only when the
						// name contains the resource string; otherwise it stays empty.
						if (strTempHTML.IndexOf(ResourceStrings.ReadString(17482)) != -1)
							cTemp = System.IO.Path.GetTempPath() + System.IO.Path.GetFileName(strTempHTML);

						// A failed export leaves cTemp empty for the copy step below.
						Boolean bOK = report.Export_HTML(cTemp);
						// A failed export leaves no file to copy as the report.
						if (!bOK)
							cTemp = "";
					}
					break;

				case ReportAction.Export_PDF:
					{
						// PDF Berichtsnamen bilden
						string strTempPDF = projectFileName.Substring(0, projectFileName.Length - 4) + ResourceStrings.ReadString(124872);
						if (strTempPDF.IndexOf(ResourceStrings.ReadString(17482)) == -1)
							strTempPDF = System.Environment.GetFolderPath(Environment.SpecialFolder.Personal) + ResourceStrings.ReadString(17482) + strTempPDF;

						using SaveFileDialog saveFileDialog1 = new SaveFileDialog();
						saveFileDialog1.InitialDirectory = System.IO.Path.GetDirectoryName(strTempPDF);
						saveFileDialog1.FileName = System.IO.Path.GetFileName(strTempPDF);
						saveFileDialog1.DefaultExt = ResourceStrings.ReadString(17637);
						saveFileDialog1.OverwritePrompt = true;
						saveFileDialog1.Filter = ResourceStrings.ReadString(17646);
						saveFileDialog1.Title = StringTable.GetText(6);
						if (saveFileDialog1.ShowDialog() == DialogResult.OK)
						{
							strTempPDF = saveFileDialog1.FileName;
							// The confirmation and recent-file entry follow only a successful PDF
							// export.
							if (report.Export_PDF(strTempPDF))
							{
								DialogResult dialogResult = DevExpress.XtraEditors.XtraMessageBox.Show(StringTable.GetText(13) + ResourceStrings.ReadString(83466) +
									strTempPDF + ResourceStrings.ReadString(10343) + StringTable.GetText(266) + ResourceStrings.ReadString(83471),
									exportCaption, System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk);
								Geometry.AddRecentFile(NumericHelpers.RecentFiles, strTempPDF);
							}
						}
					}
					break;
			}

			// The wait cursor set before building is reset here on the normal path; EndEarly
			// resets it on early exits.
			this.Cursor = System.Windows.Forms.Cursors.Default;

			if (action == ReportAction.Export_HTML)
			{
				// The HTML written to cTemp is copied to a report name beside the project file,
				// formed from the project name and another resource suffix.
				string strReportHTML = projectFileName.Substring(0, projectFileName.Length - 4) + ResourceStrings.ReadString(124879);
				CopyHtmlReport(cTemp, strReportHTML);
			}
			// The document is released once per call, after any preview, print or export has
			// finished.
			report.Release();
		}
		#endregion
	}
}
