/*
 * Builds piecewise-linear stress-strain curves for reinforcing steel. SetReinforcement looks up a
 * bar by name in Reinforcements and sets yield strength, ductility, ultimate strength and strains
 * from the ductility class and the design options, with a non-standard custom material overriding
 * them. It then derives design values from the safety factor and calls AddCurve twice to store a
 * design curve and a characteristic curve in Curves. CreateCurve builds the same curve shape on
 * demand, scaled by factors from CurveTable.ComputeFactors, and returns it without storing it. The
 * remaining types are plain data holders and enums.
 */
namespace App.Tables {
    using UtlLibrary;
    using System;

    public partial class ConcreteDesign {

        public partial class CrackLimitInfo : UtlLibrary.Material {

            /// <summary>
            /// A null barName returns before anything is reset, so earlier state and curves stay in
            /// place. The order of steps matters: table lookup, Reduced cap, class constants,
            /// custom override, and then design values, which are derived from whatever values
            /// survived the earlier steps.
            /// </summary>
            void SetReinforcement(string barName, CheckKind checkKind, ConcreteDesign design) {
                if (barName == null) {
                    return;
                }
                this.design = design;
                Curves.Clear();
                new EN1992Library.EN1992_CalcCheck(design.Verbose);
                AddDefaultBars();

                // Reset so that a name with no matching entry leaves a yield strength of 0 rather
                // than the previous bar's value; DuctilityClass is not reset and keeps its earlier
                // value.
                YieldStrength = 0;
                // The first match wins. An entry matches when its name equals barName exactly, or
                // equals it once the text of resource 10343 is removed from the entry's name.
                for (int i = 0; i < Reinforcements.Count; i++) {
                    if (Reinforcements[i].BarName != barName
                        && Reinforcements[i].BarName.Replace(ResourceStrings.ReadString(10343), "") != barName) {
                        continue;
                    }
                    // The yield strength comes from the matched entry.
                    YieldStrength = Reinforcements[i].YieldStrength;
                    DuctilityClass = Reinforcements[i].DuctilityClass;
                    break;
                }                
                // The Reduced option caps the characteristic yield strength, e.g. 550 becomes 500,
                // while 450 stays 450.
                if (design.Options == CalcOptions.Reduced) {
                    YieldStrength = Math.Min(YieldStrength, 500);
                }


                // The ductility class fixes the ultimate strain and the ratio of ultimate to yield
                // strength.
                if (DuctilityClass == BarClass.ClassA) {
                    UltimateStrain = 0.025;
                    StrainHardeningFactor = 1.05;
                } else if (DuctilityClass == BarClass.ClassB) {
                    UltimateStrain = 0.05;
                    StrainHardeningFactor = 1.08;
                } else if (DuctilityClass == BarClass.ClassC) {
                    UltimateStrain = 0.075;
                    StrainHardeningFactor = 1.15;
                }

                Density = 7850;
                ModulusOfElasticity = 200000;

                // For example, class B with a yield strength of 500 gives 1.08 * 500 = 540.
                UltimateStrength = StrainHardeningFactor * YieldStrength;
                var customMaterial = design.FindReinforcementMaterial(barName);
                // A non-standard custom material replaces every derived property, including the
                // modulus, and takes its ultimate strength directly instead of computing k times
                // yield; Density keeps 7850.
                if (customMaterial != null && !customMaterial.m_bstandaard) {
                    YieldStrength = customMaterial.m_fyk;
                    DuctilityClass = customMaterial.m_ductility;
                    UltimateStrength = customMaterial.m_ftk;
                    StrainHardeningFactor = customMaterial.m_K;
                    ModulusOfElasticity = customMaterial.m_Es;
                    UltimateStrain = customMaterial.m_eps_uk;
                }


                // The design ultimate strain is a fraction of the characteristic one: class B 0.05
                // becomes 0.04 under Reduced and 0.045 otherwise.
                if (design.Options == CalcOptions.Reduced) {
                    DesignUltimateStrain = 0.8 * UltimateStrain;
                } else {
                    DesignUltimateStrain = 0.9 * UltimateStrain;
                }


                // For example, a yield strength of 500 with a safety factor of 1.15 gives about
                // 434.8, and a yield strain of 434.8 / 200000, about 0.00217. This must follow the
                // custom override so a custom modulus is used.
                DesignYieldStrength = YieldStrength / design.SteelSafetyFactor;
                DesignUltimateStrength = UltimateStrength / design.SteelSafetyFactor;
                YieldStrain = DesignYieldStrength / ModulusOfElasticity;

                // The design curve is appended first, then the characteristic one.
                AddCurve(ClauseId.Design, checkKind);
                AddCurve(ClauseId.Characteristic, checkKind);

            }

            /// <summary>
            /// Appends one curve of five segments, ordered from negative to positive strain:
            /// compression plastic, compression elastic, tension elastic, tension plastic and a
            /// zero-width rupture segment at the ultimate strain. Each segment carries slope and
            /// intercept with stress = slope * strain + intercept; the quadratic term is always 0
            /// here.
            /// </summary>
            void AddCurve(ClauseId clause, CheckKind checkKind) {
                var message = new CheckMessage();
                message.Clause = clause;


                double yieldStress, yieldStrain, ultimateStrain;

                // These defaults only remain when the clause is neither Design nor Characteristic:
                // design stress paired with characteristic ultimate strain.
                yieldStress = DesignYieldStrength;
                yieldStrain = YieldStrain;
                ultimateStrain = UltimateStrain;

                // The yield strain is recomputed from the chosen stress, so each curve's elastic
                // line ends exactly at its own yield point.
                if (clause == ClauseId.Design) {
                    yieldStress = DesignYieldStrength;
                    yieldStrain = DesignYieldStrength / ModulusOfElasticity;
                    ultimateStrain = DesignUltimateStrain;
                } else if (clause == ClauseId.Characteristic) {
                    yieldStress = YieldStrength;
                    yieldStrain = YieldStrength / ModulusOfElasticity;
                    ultimateStrain = UltimateStrain;
                }

                double quadratic, slope, intercept, strain1, stress1, strain2;

                // HorizontalBranch gives a flat plateau at minus the yield stress, so the slope is
                // 0 and the intercept is the stress itself. Otherwise the branch rises from (-eu,
                // -k*fy) to (-ey, -fy).
                if (checkKind == CheckKind.HorizontalBranch) {
                    message.Segments.Add(new CurveSegment(ResourceStrings.ReadString(362681),
                        SourceReference.CompressionPlastic, -ultimateStrain, -yieldStrain, SegmentType.Plastic, 0, 0, -yieldStress,
                        CheckCategory.Normal));
                } else {

                    strain1 = -ultimateStrain;
                    stress1 = -yieldStress * StrainHardeningFactor;
                    strain2 = -yieldStrain;
                    var stress2 = -yieldStress;

                    quadratic = 0;
                    // Characteristic class B example with fy 500, E 200000, ey 0.0025 and eu 0.05:
                    // stresses -540 and -500 give a slope of 40 / 0.0475, about 842.1, and an
                    // intercept of -540 + 842.1 * 0.05, about -497.9.
                    slope = (stress2 - stress1) / (strain2 - strain1);
                    intercept = stress1 - slope * strain1;

                    message.Segments.Add(new CurveSegment(ResourceStrings.ReadString(362706),
                        SourceReference.CompressionPlastic, -ultimateStrain, -yieldStrain, SegmentType.Plastic, quadratic, slope, intercept,
                        CheckCategory.Normal));
                }

                quadratic = 0;
                slope = ModulusOfElasticity;
                // The intercept works out to 0 in every branch above, because yieldStrain always
                // equals yieldStress / E; the elastic line passes through the origin.
                intercept = -yieldStress - slope * -yieldStrain;

                message.Segments.Add(new CurveSegment(ResourceStrings.ReadString(362733),
                    SourceReference.CompressionElastic, -yieldStrain, 0, SegmentType.Elastic, quadratic, slope, intercept,
                    CheckCategory.Normal));

                // The tension elastic segment reuses the slope E and the zero quadratic term set
                // above; it is the only segment in the Reference category.
                intercept = 0;
                message.Segments.Add(new CurveSegment(ResourceStrings.ReadString(359242),
                    SourceReference.TensionElastic, 0, yieldStrain, SegmentType.Elastic, quadratic, slope, intercept,
                    CheckCategory.Reference));


                // The tension side mirrors compression. The rupture segment spans no strain and
                // holds the stress reached at the ultimate strain: fy for the plateau, k*fy for
                // the inclined branch.
                if (checkKind == CheckKind.HorizontalBranch) {
                    message.Segments.Add(new CurveSegment(ResourceStrings.ReadString(362733),
                        SourceReference.TensionPlastic, yieldStrain, ultimateStrain, SegmentType.Plastic, 0, 0, yieldStress,
                        CheckCategory.Normal));

                    message.Segments.Add(new CurveSegment(ResourceStrings.ReadString(362681),
                        SourceReference.Rupture, ultimateStrain, ultimateStrain, SegmentType.Plastic, 0, 0, yieldStress,
                        CheckCategory.Normal));
                } else {

                    strain1 = yieldStrain;
                    stress1 = yieldStress;
                    strain2 = ultimateStrain;
                    var stress2 = yieldStress * StrainHardeningFactor;

                    quadratic = 0;
                    // With the same class B numbers: slope about 842.1 and intercept 500 - 842.1 *
                    // 0.0025, about 497.9.
                    slope = (stress2 - stress1) / (strain2 - strain1);
                    intercept = stress1 - slope * strain1;

                    message.Segments.Add(new CurveSegment(ResourceStrings.ReadString(362733),
                        SourceReference.TensionPlastic, yieldStrain, ultimateStrain, SegmentType.Plastic, quadratic, slope, intercept,
                        CheckCategory.Normal));

                    message.Segments.Add(new CurveSegment(ResourceStrings.ReadString(362681),
                        SourceReference.Rupture, ultimateStrain, ultimateStrain, SegmentType.Plastic, 0, 0, yieldStress * StrainHardeningFactor,
                        CheckCategory.Normal));
                }

                Curves.Add(message);

            }

            /// <summary>
            /// Returns a Computed curve without adding it to Curves. ComputeFactors supplies
            /// separate scale factors for tension stress, compression stress and stiffness, so the
            /// two yield strains can differ. The curve uses the characteristic YieldStrength but
            /// DesignUltimateStrain, which SetReinforcement must already have set.
            /// </summary>
            public CheckMessage CreateCurve(CheckKind checkKind, double value) {

                var message = new CheckMessage();
                message.Clause = ClauseId.Computed;
                CurveTable curveTable = new CurveTable(null);
                double tensionFactor, compressionFactor, stiffnessFactor;
                curveTable.ComputeFactors(this, value, out tensionFactor, out compressionFactor, out stiffnessFactor);

                double tensionBase = tensionFactor * YieldStrength;
                double compressionBase = compressionFactor * YieldStrength;
                double divisor;

                // With a divisor of 1, the stresses equal the factored bases.
                divisor = 1.0;
                double tensionStress = tensionBase / divisor;
                double compressionStress = compressionBase / divisor;

                double modulus = stiffnessFactor * ModulusOfElasticity;
                // For example, a tension factor of 0.8 and a stiffness factor of 1 with fy 500
                // give a stress of 400 and a yield strain of 400 / 200000 = 0.002.
                double tensionYieldStrain = tensionStress / modulus;
                double compressionYieldStrain = compressionStress / modulus;
                double ultimateStrain = DesignUltimateStrain;

                double quadratic, slope, intercept, strain1, stress1, strain2;

                if (checkKind == CheckKind.HorizontalBranch) {
                    message.Segments.Add(new CurveSegment(ResourceStrings.ReadString(362681),
                        SourceReference.CompressionPlastic, -ultimateStrain, -compressionYieldStrain, SegmentType.Plastic, 0, 0, -compressionStress,
                        CheckCategory.Normal));
                } else {

                    strain1 = -ultimateStrain;
                    stress1 = -compressionStress * StrainHardeningFactor;
                    strain2 = -compressionYieldStrain;
                    double stress2 = -compressionStress;

                    quadratic = 0;
                    slope = (stress2 - stress1) / (strain2 - strain1);
                    intercept = stress1 - slope * strain1;

                    message.Segments.Add(new CurveSegment(ResourceStrings.ReadString(362706),
                        SourceReference.CompressionPlastic, -ultimateStrain, -compressionYieldStrain, SegmentType.Plastic, quadratic, slope, intercept,
                        CheckCategory.Normal));
                }

                quadratic = 0;
                slope = modulus;
                // The intercept is 0 because compressionYieldStrain is compressionStress /
                // modulus.
                intercept = -compressionStress - slope * -compressionYieldStrain;

                message.Segments.Add(new CurveSegment(ResourceStrings.ReadString(362733),
                    SourceReference.CompressionElastic, -compressionYieldStrain, 0, SegmentType.Elastic, quadratic, slope, intercept,
                    CheckCategory.Normal));

                intercept = 0;
                // The tension elastic line keeps the scaled modulus as its slope but ends at
                // tensionYieldStrain, which differs from the compression end whenever the two
                // factors differ.
                message.Segments.Add(new CurveSegment(ResourceStrings.ReadString(359242),
                    SourceReference.TensionElastic, 0, tensionYieldStrain, SegmentType.Elastic, quadratic, slope, intercept,
                    CheckCategory.Reference));

                // The tension plastic and rupture segments follow the same shape as in AddCurve,
                // using the scaled tension stress.
                if (checkKind == CheckKind.HorizontalBranch) {
                    message.Segments.Add(new CurveSegment(ResourceStrings.ReadString(362733),
                        SourceReference.TensionPlastic, tensionYieldStrain, ultimateStrain, SegmentType.Plastic, 0, 0, tensionStress,
                        CheckCategory.Normal));

                    message.Segments.Add(new CurveSegment(ResourceStrings.ReadString(362681),
                        SourceReference.Rupture, ultimateStrain, ultimateStrain, SegmentType.Plastic, 0, 0, tensionStress,
                        CheckCategory.Normal));
                } else {

                    strain1 = tensionYieldStrain;
                    stress1 = tensionStress;
                    strain2 = ultimateStrain;
                    double stress2 = tensionStress * StrainHardeningFactor;

                    quadratic = 0;
                    slope = (stress2 - stress1) / (strain2 - strain1);
                    intercept = stress1 - slope * strain1;

                    message.Segments.Add(new CurveSegment(ResourceStrings.ReadString(362733),
                        SourceReference.TensionPlastic, tensionYieldStrain, ultimateStrain, SegmentType.Plastic, quadratic, slope, intercept,
                        CheckCategory.Normal));

                    message.Segments.Add(new CurveSegment(ResourceStrings.ReadString(362681),
                        SourceReference.Rupture, ultimateStrain, ultimateStrain, SegmentType.Plastic, 0, 0, tensionStress * StrainHardeningFactor,
                        CheckCategory.Normal));
                }

                return message;
            }

            /// <summary>
            /// Record of a bar name, yield strength and ductility class; the constructor only
            /// copies its arguments.
            /// </summary>
            public class BarSpec {
                public string BarName;
                public double YieldStrength;
                public BarClass DuctilityClass;
                public BarSpec(string barName, double yieldStrength, BarClass ductilityClass) {
                    BarName = barName;
                    YieldStrength = yieldStrength;
                    DuctilityClass = ductilityClass;
                }
            }
        }

        /// <summary>
        /// Holder for four doubles with no behaviour beyond the constructor copy.
        /// </summary>
        public class Point2 {
            public double X;
            public double Y;
            public double Z;
            public double W;
            public Point2(double x, double y, double z, double w) {
                X = x;
                Y = y;
                Z = z;
                W = w;
            }
        }

        /// <summary>
        /// Holder for a position and three values at that position; the constructor only copies its
        /// arguments.
        /// </summary>
        public class ProfileSegment {
            public double X;
            public double High;
            public double Mid;
            public double Low;
            public ProfileSegment(double x, double high, double mid, double low) {
                X = x;
                High = high;
                Mid = mid;
                Low = low;
            }
        }

        public enum RestraintCondition {
            Straight,
            ValueToHeight,
            ValueToHalfHeight
        }
        
        /// <summary>
        /// SetReinforcement maps ClassA, ClassB and ClassC to ultimate strains 0.025, 0.05 and
        /// 0.075 and hardening factors 1.05, 1.08 and 1.15.
        /// </summary>
        public enum BarClass {
            ClassA,
            ClassB,
            ClassC
        }

        public enum ConcreteClass {
            None,
            Normal,
            High,
            Highest
        }
        public enum SteelClass {
            None,
            Low,
            High
        }

        public enum MaterialFactors {
            Factor0,
            Factor1,
            Factor2,
            Factor3,
            Factor4,
            Factor5,
            Factor6,
            Factor7,
            Factor8,
            Factor9,
            Factor10,
            Factor11,
            Factor12,
            Factor13,
            Factor14,
            Factor15,
            Factor16,
            Factor17,
        }

        public enum LimitState {
            Ultimate,
            Serviceability,
            Accidental,
            Fatigue,
        }

        public enum ExposureClass {
            None,
            LeftComposite,
            RightComposite,
            RightManual,
            LeftManual,
            Adjacent
        }

        public enum LoadCategory {
            Good,
            Variable,
        }

        public enum SectionShape {
            NormalSteel,
            HighStrengthSteel,
            Other
        }

        public enum CrackState {
            Stress,
            Strain
        }

        public enum LoadType {
            PrincipalStress,
            MaxPrincipalStress
        }

        public enum Environment2 {
            NonComposite,
            FullComposite,
            JointlessComposite
        }

        public enum ReinforcementLayout {
            Top,
            Bottom,
            Left,
            Right,
            TopAndBottom,
            LeftAndRight,
            AllSides,
            Custom,
        }
    }
}
