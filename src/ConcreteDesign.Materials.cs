/*
 * Derives concrete material properties for a grade, either by parsing a text such as "C25/30" or
 * by copying a stored concrete record, and appends each derived value as a formatted line to one
 * check object. That check is added to the design's check list, and the design strengths and a
 * table of moduli are then filled in. The moduli and factor checks depend on the strengths and
 * strains set earlier, so the order of steps inside SetConcrete matters. The file also holds a
 * plain record type for check results and a reinforcement holder that can seed a default bar list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid;

using DevExpress.XtraTab;
using UtlLibrary;
using EN1992Library;
using DevExpress.XtraEditors;


namespace App.Tables {
    public partial class ConcreteDesign {
        public partial class BondInfo : Material {

            /// <summary>
            /// A null grade returns before any state changes. Every other early return happens
            /// after m_grade and m_design are set and Curves and the results are cleared, so a
            /// grade that fails to parse leaves the object emptied.
            /// </summary>
            void SetConcrete(string grade, double creepCoefficient, CheckKind kind, ConcreteDesign design) {
                if (grade == null) return;
                double fck, fckCube;
                // The stripped, upper-cased text is used for parsing, while FindConcrete below
                // receives the raw grade argument.
                string text = grade.Replace(ResourceStrings.ReadString(10343), "").ToUpper();

                double unity = 0;

                m_grade = text;
                m_design = design;

                Curves.Clear();

                string note;
                var check = new EN1992_CalcCheck(design.Verbose);
                var info = CheckInfo.Info;

                check.Initialize(design.Verbose);

                Material_Concrete concrete = design.FindConcrete(grade);
                ClearResults();

                // Grades with no stored record, or whose record has m_bstandaard set, are derived
                // from the grade text; all others copy their values from the record in the else
                // branch.
                if (concrete == null || concrete.m_bstandaard) {// e.g. C25/30
                    string[] parts = text.Split('/');
                    if (parts.Length != 2) return;
                    // Substring(1) drops the leading letter, so "C25" parses as 25. Both halves
                    // must parse as numbers, otherwise the method returns.
                    if (!double.TryParse(parts[0].Substring(1), out fck)) return;
                    if (!double.TryParse(parts[1], out fckCube)) return;

                    m_fck = fck;
                    m_fck_cube = fckCube;
                    m_phi = creepCoefficient;

                    note = ResourceStrings.ReadString(359376);
                    check.m_art = ArticleKind.TableConcrete;
                    check.m_msg = note;
                    check.m_uc = unity;
                    check.m_info = info;

                    // Mean strength is fck plus 8, so C25 gives 33.
                    m_fcm = fck + 8;
                    text = string.Format(ResourceStrings.ReadString(359395), fck, m_fcm, note);
                    check.AddLine(text);

                    note = "";

                    m_rho = 2400;
                    // Up to fck 50 the power law applies: C25 gives 0.3·25^(2/3) ≈ 2.56. Above 50
                    // the log form applies: C60 with fcm 68 gives 2.12·ln(7.8) ≈ 4.35.
                    if (fck <= 50) {
                        m_fctm = 0.3 * Math.Pow(fck, 0.6666666666666666);
                        text = string.Format(ResourceStrings.ReadString(359518), fck, m_fctm, note);
                    } else {
                        m_fctm = 2.12 * Math.Log(1 + m_fcm / 10);
                        text = string.Format(ResourceStrings.ReadString(359680), m_fcm, m_fctm, note);
                    }
                    check.AddLine(text);

                    // The lower and upper fractiles are fixed ratios of fctm: 2.56 gives about
                    // 1.80 and 3.33.
                    m_fctk_0_05 = 0.7 * m_fctm;
                    text = string.Format(ResourceStrings.ReadString(359862), m_fctm, m_fctk_0_05, note);
                    check.AddLine(text);

                    m_fctk_0_95 = 1.3 * m_fctm;
                    text = string.Format(ResourceStrings.ReadString(360008), m_fctm, m_fctk_0_95, note);
                    check.AddLine(text);

                    // 22·(fcm/10)^0.3 is in thousands of the strength unit, hence ×1000. For fcm
                    // 33 this is about 22·1.431·1000 ≈ 31 500.
                    m_Ecm = 22 * Math.Pow(m_fcm / 10, 0.3) * 1000;
                    text = string.Format(ResourceStrings.ReadString(360154), m_fcm, m_Ecm, note);
                    check.AddLine(text);

                    // The per-mille value is capped at 2.8 and then divided by 1000 to store a
                    // pure strain. For fcm 33 this gives about 2.07‰. The report lines multiply by
                    // 1000 again.
                    m_eps_c1 = 0.7 * Math.Pow(m_fcm, 0.31);
                    m_eps_c1 = Math.Min(m_eps_c1, 2.8);
                    m_eps_c1 /= 1000;

                    text = string.Format(ResourceStrings.ReadString(360326), m_fcm, m_eps_c1 * 1000, note);
                    check.AddLine(text);

                    // High-strength branch. Some formulas use fcm, others fck or m_fck, which
                    // equals fck at this point. For C60 (fcm 68): eps_cu1 ≈ 3.02‰, eps_c2 ≈ 2.29‰,
                    // eps_cu2 = eps_cu3 ≈ 2.88‰, n ≈ 1.59 and eps_c3 ≈ 1.89‰.
                    if (fck > 50) {
                        m_eps_cu1 = (2.8 + 27 * Math.Pow((98 - m_fcm) / 100, 4)) / 1000;
                        text = string.Format(ResourceStrings.ReadString(360480), m_fcm, m_eps_cu1 * 1000, note);
                        check.AddLine(text);

                        m_eps_c2 = (2 + 0.085 * Math.Pow(fck - 50, 0.53)) / 1000;
                        text = string.Format(ResourceStrings.ReadString(360688), fck, m_eps_c2 * 1000, note);
                        check.AddLine(text);

                        m_eps_cu2 = (2.6 + 35 * Math.Pow((90 - m_fck) / 100, 4)) / 1000;
                        text = string.Format(ResourceStrings.ReadString(360890), fck, m_eps_cu2 * 1000, note);
                        check.AddLine(text);

                        m_n = 1.4 + 23.4 * Math.Pow((90 - fck) / 100, 4);
                        text = string.Format(ResourceStrings.ReadString(361098), fck, m_n, note);
                        check.AddLine(text);

                        m_eps_c3 = (1.75 + 0.55 * (fck - 50) / 40) / 1000;
                        text = string.Format(ResourceStrings.ReadString(361290), fck, m_eps_c3 * 1000, note);
                        check.AddLine(text);

                        m_eps_cu3 = (2.6 + 35 * Math.Pow((90 - m_fck) / 100, 4)) / 1000;
                        text = string.Format(ResourceStrings.ReadString(361484), fck, m_eps_cu3 * 1000, note);
                        check.AddLine(text);
                    } else {
                        // For fck up to 50 the strains and exponent are fixed constants.
                        m_eps_cu1 = 0.0035;
                        text = string.Format(ResourceStrings.ReadString(361692), m_eps_cu1 * 1000, note);
                        check.AddLine(text);

                        m_eps_c2 = 0.002;
                        text = string.Format(ResourceStrings.ReadString(361761), m_eps_c2 * 1000, note);
                        check.AddLine(text);

                        m_eps_cu2 = 0.0035;
                        text = string.Format(ResourceStrings.ReadString(361828), m_eps_cu2 * 1000, note);
                        check.AddLine(text);


                        m_n = 2;
                        text = string.Format(ResourceStrings.ReadString(361897), m_n, note);
                        check.AddLine(text);


                        m_eps_c3 = 0.00175;
                        text = string.Format(ResourceStrings.ReadString(361932), m_eps_c3 * 1000, note);
                        check.AddLine(text);
                        m_eps_cu3 = 0.0035;
                        text = string.Format(ResourceStrings.ReadString(361999), m_eps_cu3 * 1000, note);
                        check.AddLine(text);

                    }

                } else {
                    // fck is assigned here as well, because the fcd report line below formats the
                    // local fck in both branches. The creep coefficient always comes from the
                    // argument, never from the record.
                    m_fck = fck = concrete.m_fck;
                    m_fck_cube = concrete.m_fck_cube;
                    m_fcm = concrete.m_fcm;
                    m_fctm = concrete.m_fctm;
                    m_fctk_0_05 = concrete.m_fctk_0_05;
                    m_Ecm = concrete.m_Ecm;
                    m_phi = creepCoefficient;

                    m_eps_c1 = concrete.m_eps_c1;
                    m_eps_c2 = concrete.m_eps_c2;
                    m_n = concrete.m_n;
                    m_eps_c3 = concrete.m_eps_c3;
                    m_eps_cu1 = concrete.m_eps_cu1;
                    m_eps_cu2 = concrete.m_eps_cu2;
                    m_eps_cu3 = concrete.m_eps_cu3;
                }


                // Design compressive strength: with m_alpha_cc 1.0 and GammaC 1.5, C25 gives
                // 16.67.
                m_fcd = m_alpha_cc * m_fck / design.GammaC;
                text = string.Format(ResourceStrings.ReadString(362068), new object[] { m_alpha_cc, fck, design.GammaC, m_fcd });
                check.AddLine(text);

                // Design tensile strength uses the lower fractile, so 1.80 with the same factors
                // gives 1.20.
                m_fctd = m_alpha_ct * m_fctk_0_05 / design.GammaC;
                text = string.Format(ResourceStrings.ReadString(362254), new object[] { m_alpha_ct, m_fctk_0_05, design.GammaC, m_fctd });
                check.AddLine(text);

                // The check joins the design list only after all its lines are appended. Nothing
                // is added to the check after this point.
                design.Checks.Add(check);

                AddFactorCheck(ClauseId.MaterialFactor, kind);
                AddFactorCheck(ClauseId.StrengthCoefficient, kind);
                AddFactorCheck(ClauseId.TensileCoefficient, kind);
                AddFactorCheck(ClauseId.StrainLimits, kind);
                // Slots 0 and 4 are secant values to eps_c3 from the design and characteristic
                // strengths, for example 16.67/0.00175 ≈ 9 524. Slot 3 is the creep-reduced
                // modulus: with phi 2, 31 500 becomes 10 500.
                m_moduli[0] = m_fcd / m_eps_c3;
                m_moduli[4] = m_fck / m_eps_c3;
                m_moduli[2] = m_Ecm;
                m_moduli[3] = m_Ecm / (1.0 + m_phi);

                // Slot 5 is computed after UpdateFactors and divides by m_gamma_cE as it stands at
                // that moment. Moving it earlier would change which value is used.
                UpdateFactors();
                m_moduli[5] = m_Ecm / m_gamma_cE / (1.0 + m_phi);
                m_moduli[6] = m_Ecm / (1.0 + m_phi);

                // The clause checks are added last, after all strengths and moduli have been set.
                AddClauseCheck(ClauseId.BondStrength);
                AddClauseCheck(ClauseId.AnchorageLength);

            }

            /// <summary>
            /// Plain holder for one check outcome. Its constructor takes the value and limit first,
            /// which is not the order in which the fields are declared.
            /// </summary>
            public class CheckRecord {

                public string Text;
                public SourceReference Source;
                public double Value;
                public double Limit;
                public CheckCategory Category;

                public CheckRecord(double Value, double Limit, string Text, SourceReference Source, CheckCategory Category) {
                    this.Text = Text;
                    this.Source = Source;

                    this.Value = Value;
                    this.Limit = Limit;

                    this.Category = Category;
                }

            }

        }

        public partial class CrackLimitInfo : Material {

            /// <summary>
            /// The design passed to the constructor is kept here.
            /// </summary>
            ConcreteDesign design;
            public double YieldStrength;
            public BarClass DuctilityClass;
            public double UltimateStrength;
            public double DesignYieldStrength;
            public double DesignUltimateStrength;
            public double StrainHardeningFactor;
            public double Density;
            public double ModulusOfElasticity;
            public double YieldStrain;
            public double UltimateStrain;
            public double DesignUltimateStrain;

            /// <summary>
            /// Both lists start empty. AddDefaultBars fills Reinforcements only while it is still
            /// empty.
            /// </summary>
            public List<CheckMessage> Curves = new List<CheckMessage>();
            public List<BarSpec> Reinforcements = new List<BarSpec>();

            /// <summary>
            /// Both constructors delegate all setup to SetReinforcement. This overload lets the
            /// caller choose the check kind.
            /// </summary>
            public CrackLimitInfo(string grade, CheckKind kind, ConcreteDesign design) {
                SetReinforcement(grade, kind, design);
            }

            /// <summary>
            /// This overload uses CheckKind.Default.
            /// </summary>
            public CrackLimitInfo(string grade, ConcreteDesign design) {
                SetReinforcement(grade, CheckKind.Default, design);
            }


            /// <summary>
            /// Seeds twelve bar specifications with strengths of 500, 220 or 400 and their classes.
            /// The emptiness guard means repeated calls never add duplicates and never overwrite
            /// bars already present.
            /// </summary>
            void AddDefaultBars() {
                if (Reinforcements.Count == 0) {
                    Reinforcements.Add(new BarSpec(ResourceStrings.ReadString(362454), 500, BarClass.ClassA));
                    Reinforcements.Add(new BarSpec(ResourceStrings.ReadString(148144), 500, BarClass.ClassB));
                    Reinforcements.Add(new BarSpec(ResourceStrings.ReadString(362469), 500, BarClass.ClassC));
                    Reinforcements.Add(new BarSpec(ResourceStrings.ReadString(362484), 220, BarClass.ClassB));
                    Reinforcements.Add(new BarSpec(ResourceStrings.ReadString(362505), 220, BarClass.ClassB));
                    Reinforcements.Add(new BarSpec(ResourceStrings.ReadString(362528), 400, BarClass.ClassB));
                    Reinforcements.Add(new BarSpec(ResourceStrings.ReadString(362549), 400, BarClass.ClassB));
                    Reinforcements.Add(new BarSpec(ResourceStrings.ReadString(362572), 400, BarClass.ClassB));
                    Reinforcements.Add(new BarSpec(ResourceStrings.ReadString(362593), 500, BarClass.ClassB));
                    Reinforcements.Add(new BarSpec(ResourceStrings.ReadString(362614), 500, BarClass.ClassB));
                    Reinforcements.Add(new BarSpec(ResourceStrings.ReadString(362637), 500, BarClass.ClassB));
                    Reinforcements.Add(new BarSpec(ResourceStrings.ReadString(362658), 500, BarClass.ClassA));
                }
            }

        }

    }
}
