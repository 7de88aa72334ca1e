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

            void SetConcrete(string grade, double creepCoefficient, CheckKind kind, ConcreteDesign design) {
                // A null grade returns before any field is touched, so the previous results stay
                // in place.
                if (grade == null) return;
                double fck, fckCube;
                string text = grade.Replace(ResourceStrings.ReadString(10343), "").ToUpper();

                double unity = 0;

                c1b97d42e62c0c4e264e04f410a86777a = text;
                cb7d4bed4664480d46d576642b119c075 = design;

                c10a5995cd50c66a0b32b3b78198377d3.Clear();

                string note;
                var check = new EN1992_CalcCheck(design.Verbose);
                var info = CheckInfo.Info;

                check.Initialize(design.Verbose);

                Material_Concrete concrete = design.FindConcrete(grade);
                // Results are cleared before the grade is parsed, so an unparsable grade returns
                // with cleared results and no check added to design.Checks.
                ClearResults();

                // Grades that are not stored, or are flagged m_bstandaard, are derived from the
                // name itself and each step is written to the report.
                if (concrete == null || concrete.m_bstandaard) {// e.g. C25/30
                    string[] parts = text.Split('/');
                    // Exactly one slash is required. The first character of the left part is
                    // dropped before parsing, so "C30/37" gives fck 30 and a cube strength of 37.
                    if (parts.Length != 2) return;
                    if (!double.TryParse(parts[0].Substring(1), out fck)) return;
                    if (!double.TryParse(parts[1], out fckCube)) return;

                    c9fc71438e07c2a479901ff01b5482abd = fck;
                    ca267214c923c85e1c3e2a9fd4313e7d4 = fckCube;
                    c6b644c6e2343f41e9695c28ea2d9de06 = creepCoefficient;

                    note = ResourceStrings.ReadString(359376);
                    check.m_art = ArticleKind.TableConcrete;
                    check.m_msg = note;
                    check.m_uc = unity;
                    check.m_info = info;

                    // Mean strength is fck + 8, so C30 gives 38.
                    c57dd749006a4a6919a4a37cfd17b96ec = fck + 8;
                    text = string.Format(ResourceStrings.ReadString(359395), fck, c57dd749006a4a6919a4a37cfd17b96ec, note);
                    check.AddLine(text);

                    // The note goes only on the first line; the lines after it carry an empty
                    // note.
                    note = "";

                    cb02d9a1d9074de1627cd065f6a226df2 = 2400;
                    // Grades up to and including 50 use the power formula; C30 gives 0.3 ×
                    // 30^(2/3) ≈ 2.90.
                    if (fck <= 50) {
                        c1b6d5cfaf2304ea4784598c5335b7662 = 0.3 * Math.Pow(fck, 0.6666666666666666);
                        text = string.Format(ResourceStrings.ReadString(359518), fck, c1b6d5cfaf2304ea4784598c5335b7662, note);
                    } else {
                        // Above 50 the formula uses the mean strength instead. For C60, fcm 68
                        // gives 2.12 × ln(7.8) ≈ 4.35.
                        c1b6d5cfaf2304ea4784598c5335b7662 = 2.12 * Math.Log(1 + c57dd749006a4a6919a4a37cfd17b96ec / 10);
                        text = string.Format(ResourceStrings.ReadString(359680), c57dd749006a4a6919a4a37cfd17b96ec, c1b6d5cfaf2304ea4784598c5335b7662, note);
                    }
                    check.AddLine(text);

                    // For C30, 0.7 × 2.90 ≈ 2.03.
                    cf3da38fd05b8599e43a77655608b4f1f = 0.7 * c1b6d5cfaf2304ea4784598c5335b7662;
                    text = string.Format(ResourceStrings.ReadString(359862), c1b6d5cfaf2304ea4784598c5335b7662, cf3da38fd05b8599e43a77655608b4f1f, note);
                    check.AddLine(text);

                    c73b038657ac1aef57243fd81c3d17e38 = 1.3 * c1b6d5cfaf2304ea4784598c5335b7662;
                    text = string.Format(ResourceStrings.ReadString(360008), c1b6d5cfaf2304ea4784598c5335b7662, c73b038657ac1aef57243fd81c3d17e38, note);
                    check.AddLine(text);

                    // The formula gives GPa, and the × 1000 stores MPa; fcm 38 gives 22 × 3.8^0.3
                    // ≈ 32.8 GPa, about 32800.
                    c681eb39e19b426a0749249a4bd97cc82 = 22 * Math.Pow(c57dd749006a4a6919a4a37cfd17b96ec / 10, 0.3) * 1000;
                    text = string.Format(ResourceStrings.ReadString(360154), c57dd749006a4a6919a4a37cfd17b96ec, c681eb39e19b426a0749249a4bd97cc82, note);
                    check.AddLine(text);

                    cfd70ed6e2253d19e2952990132ffa71a = 0.7 * Math.Pow(c57dd749006a4a6919a4a37cfd17b96ec, 0.31);
                    // The 2.8 cap is in per mille, so it must be applied before the division by
                    // 1000 turns the value into a strain; for C30, fcm 38 gives 0.7 × 38^0.31 ≈
                    // 2.16, which is below the cap and becomes 0.00216.
                    cfd70ed6e2253d19e2952990132ffa71a = Math.Min(cfd70ed6e2253d19e2952990132ffa71a, 2.8);
                    cfd70ed6e2253d19e2952990132ffa71a /= 1000;

                    // The report multiplies by 1000 again so it shows per mille while the field
                    // holds the strain.
                    text = string.Format(ResourceStrings.ReadString(360326), c57dd749006a4a6919a4a37cfd17b96ec, cfd70ed6e2253d19e2952990132ffa71a * 1000, note);
                    check.AddLine(text);

                    // The same threshold of 50 as for the tensile strength decides between the
                    // formulas and the fixed values below.
                    if (fck > 50) {
                        // For C60 (fcm 68) this gives (2.8 + 27 × 0.3^4) / 1000 ≈ 0.00302.
                        c08da7c5b7b5ed9f116c485132a813bd5 = (2.8 + 27 * Math.Pow((98 - c57dd749006a4a6919a4a37cfd17b96ec) / 100, 4)) / 1000;
                        text = string.Format(ResourceStrings.ReadString(360480), c57dd749006a4a6919a4a37cfd17b96ec, c08da7c5b7b5ed9f116c485132a813bd5 * 1000, note);
                        check.AddLine(text);

                        // For C60 this gives (2 + 0.085 × 10^0.53) / 1000 ≈ 0.00229.
                        c9d08491474a12c182a450239bd596a13 = (2 + 0.085 * Math.Pow(fck - 50, 0.53)) / 1000;
                        text = string.Format(ResourceStrings.ReadString(360688), fck, c9d08491474a12c182a450239bd596a13 * 1000, note);
                        check.AddLine(text);

                        // This field holds fck here (set above), so for C60 the result is (2.6 +
                        // 35 × 0.3^4) / 1000 ≈ 0.00288.
                        c910e9341c7c118ad864538aa8cb1ec67 = (2.6 + 35 * Math.Pow((90 - c9fc71438e07c2a479901ff01b5482abd) / 100, 4)) / 1000;
                        text = string.Format(ResourceStrings.ReadString(360890), fck, c910e9341c7c118ad864538aa8cb1ec67 * 1000, note);
                        check.AddLine(text);

                        // This value is not divided by 1000; for C60 it is 1.4 + 23.4 × 0.3^4 ≈
                        // 1.59.
                        ce2c4fbc6e9de6795512b5c780354cdbb = 1.4 + 23.4 * Math.Pow((90 - fck) / 100, 4);
                        text = string.Format(ResourceStrings.ReadString(361098), fck, ce2c4fbc6e9de6795512b5c780354cdbb, note);
                        check.AddLine(text);

                        // For C60 this gives (1.75 + 0.55 × 10 / 40) / 1000 ≈ 0.00189.
                        c1daeb90a03cb9892ced256b5a53acdfa = (1.75 + 0.55 * (fck - 50) / 40) / 1000;
                        text = string.Format(ResourceStrings.ReadString(361290), fck, c1daeb90a03cb9892ced256b5a53acdfa * 1000, note);
                        check.AddLine(text);

                        c5e08039c3c2b6853817a0be4799c7fb3 = (2.6 + 35 * Math.Pow((90 - c9fc71438e07c2a479901ff01b5482abd) / 100, 4)) / 1000;
                        text = string.Format(ResourceStrings.ReadString(361484), fck, c5e08039c3c2b6853817a0be4799c7fb3 * 1000, note);
                        check.AddLine(text);
                    } else {
                        // At and below 50 the strain limits are fixed and do not depend on the
                        // grade.
                        c08da7c5b7b5ed9f116c485132a813bd5 = 0.0035;
                        text = string.Format(ResourceStrings.ReadString(361692), c08da7c5b7b5ed9f116c485132a813bd5 * 1000, note);
                        check.AddLine(text);

                        c9d08491474a12c182a450239bd596a13 = 0.002;
                        text = string.Format(ResourceStrings.ReadString(361761), c9d08491474a12c182a450239bd596a13 * 1000, note);
                        check.AddLine(text);

                        c910e9341c7c118ad864538aa8cb1ec67 = 0.0035;
                        text = string.Format(ResourceStrings.ReadString(361828), c910e9341c7c118ad864538aa8cb1ec67 * 1000, note);
                        check.AddLine(text);


                        ce2c4fbc6e9de6795512b5c780354cdbb = 2;
                        text = string.Format(ResourceStrings.ReadString(361897), ce2c4fbc6e9de6795512b5c780354cdbb, note);
                        check.AddLine(text);


                        c1daeb90a03cb9892ced256b5a53acdfa = 0.00175;
                        text = string.Format(ResourceStrings.ReadString(361932), c1daeb90a03cb9892ced256b5a53acdfa * 1000, note);
                        check.AddLine(text);
                        c5e08039c3c2b6853817a0be4799c7fb3 = 0.0035;
                        text = string.Format(ResourceStrings.ReadString(361999), c5e08039c3c2b6853817a0be4799c7fb3 * 1000, note);
                        check.AddLine(text);

                    }

                } else {
                    // Stored materials copy their values directly and add no derivation lines to
                    // the report.
                    c9fc71438e07c2a479901ff01b5482abd = fck = concrete.m_fck;
                    ca267214c923c85e1c3e2a9fd4313e7d4 = concrete.m_fck_cube;
                    c57dd749006a4a6919a4a37cfd17b96ec = concrete.m_fcm;
                    c1b6d5cfaf2304ea4784598c5335b7662 = concrete.m_fctm;
                    cf3da38fd05b8599e43a77655608b4f1f = concrete.m_fctk_0_05;
                    c681eb39e19b426a0749249a4bd97cc82 = concrete.m_Ecm;
                    c6b644c6e2343f41e9695c28ea2d9de06 = creepCoefficient;

                    cfd70ed6e2253d19e2952990132ffa71a = concrete.m_eps_c1;
                    c9d08491474a12c182a450239bd596a13 = concrete.m_eps_c2;
                    ce2c4fbc6e9de6795512b5c780354cdbb = concrete.m_n;
                    c1daeb90a03cb9892ced256b5a53acdfa = concrete.m_eps_c3;
                    c08da7c5b7b5ed9f116c485132a813bd5 = concrete.m_eps_cu1;
                    c910e9341c7c118ad864538aa8cb1ec67 = concrete.m_eps_cu2;
                    c5e08039c3c2b6853817a0be4799c7fb3 = concrete.m_eps_cu3;
                }


                // The design value is the factor × fck / GammaC; a factor of 1 with C30 and GammaC
                // 1.5 gives 20. GammaC of zero yields infinity, not an exception.
                cb609d70a60330a66bd0efb89122ca14b = c56ab149076422dbb8fe0abe10f6fad4d * c9fc71438e07c2a479901ff01b5482abd / design.GammaC;
                text = string.Format(ResourceStrings.ReadString(362068), new object[] { c56ab149076422dbb8fe0abe10f6fad4d, fck, design.GammaC, cb609d70a60330a66bd0efb89122ca14b });
                check.AddLine(text);

                cb2f27a4e9dde8170ffddc6be134d2057 = c4118a8bdbaf91b8d2458eb72a44c9791 * cf3da38fd05b8599e43a77655608b4f1f / design.GammaC;
                text = string.Format(ResourceStrings.ReadString(362254), new object[] { c4118a8bdbaf91b8d2458eb72a44c9791, cf3da38fd05b8599e43a77655608b4f1f, design.GammaC, cb2f27a4e9dde8170ffddc6be134d2057 });
                check.AddLine(text);

                // The check is added only after all lines are written, so a failed parse never
                // leaves a partial report in design.Checks.
                design.Checks.Add(check);

                AddFactorCheck(ClauseId.MaterialFactor, kind);
                AddFactorCheck(ClauseId.StrengthCoefficient, kind);
                AddFactorCheck(ClauseId.TensileCoefficient, kind);
                AddFactorCheck(ClauseId.StrainLimits, kind);
                // These divide by the strain field set in both branches; 20 / 0.00175 ≈ 11430.
                c6f8dd96d7fd93f26de190b956b29bcfe[0] = cb609d70a60330a66bd0efb89122ca14b / c1daeb90a03cb9892ced256b5a53acdfa;
                c6f8dd96d7fd93f26de190b956b29bcfe[4] = c9fc71438e07c2a479901ff01b5482abd / c1daeb90a03cb9892ced256b5a53acdfa;
                c6f8dd96d7fd93f26de190b956b29bcfe[2] = c681eb39e19b426a0749249a4bd97cc82;
                // The modulus is reduced by 1 + creep coefficient; 32800 with a creep coefficient
                // of 2 gives about 10930.
                c6f8dd96d7fd93f26de190b956b29bcfe[3] = c681eb39e19b426a0749249a4bd97cc82 / (1.0 + c6b644c6e2343f41e9695c28ea2d9de06);

                UpdateFactors();
                c6f8dd96d7fd93f26de190b956b29bcfe[5] = c681eb39e19b426a0749249a4bd97cc82 / ccdeab18cc810c839e0a443e8199e172e / (1.0 + c6b644c6e2343f41e9695c28ea2d9de06);
                c6f8dd96d7fd93f26de190b956b29bcfe[6] = c681eb39e19b426a0749249a4bd97cc82 / (1.0 + c6b644c6e2343f41e9695c28ea2d9de06);

                AddClauseCheck(ClauseId.BondStrength);
                AddClauseCheck(ClauseId.AnchorageLength);

            }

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

            ConcreteDesign section;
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

            public List<CheckMessage> Curves = new List<CheckMessage>();
            public List<BarSpec> Reinforcements = new List<BarSpec>();

            public CrackLimitInfo(string grade, CheckKind kind, ConcreteDesign design) {
                SetReinforcement(grade, kind, design);
            }

            /// <summary>
            /// Same as the other constructor with CheckKind.Default.
            /// </summary>
            public CrackLimitInfo(string grade, ConcreteDesign design) {
                SetReinforcement(grade, CheckKind.Default, design);
            }


            /// <summary>
            /// This runs only on an empty list, so repeated calls add no duplicates and a list
            /// filled elsewhere is kept as it is.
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
