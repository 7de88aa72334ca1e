/*
 * Holds the settings, material lists and tables of an EN 1992 concrete design, along with the
 * nested types that carry its results. The caller fills ConcreteMaterials and
 * ReinforcementMaterials and then looks entries up by name. InitialisePoints fills the
 * crack-control table the first time it is called. BondInfo holds the strength and strain values
 * of one concrete grade and adds CheckMessage entries to Curves; each entry is a list of
 * CurveSegment pieces that together describe one stress–strain diagram.
 */
using System;
using System.Collections.Generic;
using EN1992Library;
using UtlLibrary;

namespace App.Tables
{
    public partial class ConcreteDesign
    {
        public CalcOptions Options;
        public bool Verbose = true;
        public List<EN1992_CalcCheck> Checks = new List<EN1992_CalcCheck>();
        /// <summary>
        /// These are the partial safety factors γc for concrete and γs for steel, at the values
        /// recommended for persistent and transient situations.
        /// </summary>
        public double GammaC = 1.5;
        public double SteelSafetyFactor = 1.15;
        /// <summary>αcc and αct of 3.1.6 and γcE of 5.8.6(3), the recommended values.</summary>
        public double AlphaCC = 1.0;
        public double AlphaCT = 1.0;
        public double GammaCE = 1.2;
        /// <summary>
        /// ConvertFromUtf32 returns a string. Both code points lie in the Basic Multilingual Plane,
        /// so index 0 holds the whole character.
        /// </summary>
        public char diameterSign = char.ConvertFromUtf32(216)[0]; //Ø
        public char Arrow = char.ConvertFromUtf32(8594)[0]; //→
        public CapacityResult Result = new CapacityResult();
        /// <summary>Table 7.2N (σs against φ*s for wk 0.4/0.3/0.2) and Table 7.3N (σs against smax).</summary>
        public List<ProfileSegment> points = new List<ProfileSegment>();
        public List<ProfileSegment> otherPoints = new List<ProfileSegment>();
        /// <summary>Grades the caller stores; FindConcrete and FindReinforcementMaterial look them up by name.</summary>
        public List<Material_Concrete> ConcreteMaterials = new List<Material_Concrete>();
        public List<Material_Reinforcement> ReinforcementMaterials = new List<Material_Reinforcement>();

        /// <summary>
        /// Only annex is kept, as Options. Every other field keeps its initialiser, so AlphaCC,
        /// GammaCE and the rest hold the recommended values until the caller changes them.
        /// </summary>
        public ConcreteDesign(MessageResources resources, CalcOptions annex, int codeId)
        {
            Options = annex;
        }

        public void SetVerbose(bool verbose)
        {
            Verbose = verbose;
        }

        /// <summary>
        /// List.Find returns the first entry whose grade equals the argument in a case-sensitive
        /// ordinal comparison, or null when none does. A duplicate later in the list is never
        /// reached.
        /// </summary>
        public Material_Concrete FindConcrete(string grade)
        {
            return ConcreteMaterials.Find(m => m.m_grade == grade);
        }

        /// <summary>
        /// This is the same lookup as FindConcrete, by bar name: the first exact match, or null.
        /// </summary>
        public Material_Reinforcement FindReinforcementMaterial(string barName)
        {
            return ReinforcementMaterials.Find(m => m.m_betonstaal == barName);
        }

        public CrackLimitInfo Get_St_StaBu(string betonstaal)
        {
            return new CrackLimitInfo(betonstaal, this);
        }

        /// <summary>Fills Table 7.2N once, framed like Table 7.3N; "–" is 0.</summary>
        public void InitialisePoints()
        {
            // Once the list holds rows, later calls leave it as it is, so rows are never added
            // twice.
            if (points.Count == 0)
            {
                // Each row gives σs in MPa, then φ*s in mm for wk 0.4, 0.3 and 0.2. The row at 0
                // repeats the 160 row, so stresses below 160 get the same diameters. For example,
                // σs 240 with wk 0.3 gives 16.
                points.Add(new ProfileSegment(0.0, 40, 32, 25));
                points.Add(new ProfileSegment(160, 40, 32, 25));
                points.Add(new ProfileSegment(200, 32, 25, 16));
                points.Add(new ProfileSegment(240, 20, 16, 12));
                points.Add(new ProfileSegment(280, 16, 12, 8));
                points.Add(new ProfileSegment(320, 12, 10, 6));
                points.Add(new ProfileSegment(360, 10, 8, 5));
                points.Add(new ProfileSegment(400, 8, 6, 4));
                // At 450 MPa there is no diameter for wk 0.2, so it is 0. The closing row at 450
                // with all zeros ends the table at that stress.
                points.Add(new ProfileSegment(450, 6, 5, 0));
                points.Add(new ProfileSegment(450, 0, 0, 0));
            }
        }

        /// <summary>wmax of Table 7.1N for the exposure class Factor0…Factor17 = X0, XC1–4, XD1–3, XS1–3, XF1–4, XA1–3.</summary>
        public double ComputeMaterialFactor(MaterialFactors factors)
        {
            // The test relies on the enum's declared order. Factor0 (X0) and Factor1 (XC1) give
            // 0.4 mm, and every later class gives 0.3 mm; for example, Factor5 (XD1) gives 0.3.
            return factors <= MaterialFactors.Factor1 ? 0.4 : 0.3;
        }

        public class CapacityResult
        {
            public double CrackWidth;
            public double ProfileLimit;
        }

        public partial class BondInfo
        {
            string m_grade;
            ConcreteDesign m_design;
            public List<CheckMessage> Curves = new List<CheckMessage>();
            public double m_fck; // fck
            public double m_fck_cube; // fck,cube
            public double m_phi; // φ
            public double m_fcm; // fcm
            public double m_rho; // ρ
            public double m_fctm; // fctm
            public double m_fctk_0_05; // fctk,0.05
            public double m_fctk_0_95; // fctk,0.95
            public double m_Ecm; // Ecm
            public double m_eps_c1; // εc1
            public double m_eps_cu1; // εcu1
            public double m_eps_c2; // εc2
            public double m_eps_cu2; // εcu2
            public double m_n; // n
            public double m_eps_c3; // εc3
            public double m_eps_cu3; // εcu3
            public double m_alpha_cc; // αcc
            public double m_fcd; // fcd
            public double m_alpha_ct; // αct
            public double m_fctd; // fctd
            public double m_gamma_cE; // γcE
            /// <summary>Moduli: [0] fcd/εc3, [2] Ecm, [3] Ecm/(1+φ), [4] fck/εc3, [5] Ecm/γcE/(1+φ), [6] Ecm/(1+φ).</summary>
            public double[] m_moduli = new double[7];

            public BondInfo(string grade, double creepCoefficient, ConcreteDesign design)
                : this(grade, creepCoefficient, CheckKind.Default, design) { }

            /// <summary>
            /// αcc and αct are copied from the design before SetConcrete runs, so they already hold
            /// the design's values during that call.
            /// </summary>
            public BondInfo(string grade, double creepCoefficient, CheckKind kind, ConcreteDesign design)
            {
                m_alpha_cc = design.AlphaCC;
                m_alpha_ct = design.AlphaCT;
                SetConcrete(grade, creepCoefficient, kind, design);
            }

            public double DesignTensileStrength { get { return m_fctd; } }
            public double MeanTensileStrength { get { return m_fctm; } }
            /// <summary>fct,eff of 7.3.2, taken as fctm.</summary>
            public double StrengthFactor { get { return m_fctm; } }

            void ClearResults()
            {
                // Every derived strength, strain and modulus is set to zero. m_phi, m_rho, the α
                // factors and γcE are left unchanged.
                m_fck = m_fck_cube = m_fcm = 0;
                m_fctm = m_fctk_0_05 = m_fctk_0_95 = 0;
                m_Ecm = m_eps_c1 = m_eps_cu1 = 0;
                m_eps_c2 = m_eps_cu2 = m_n = 0;
                m_eps_c3 = m_eps_cu3 = 0;
                m_fcd = m_fctd = 0;
                Array.Clear(m_moduli, 0, m_moduli.Length);
            }

            void UpdateFactors()
            {
                // γcE is read afresh from the design, so a later change to GammaCE reaches this
                // object only when this method runs.
                m_gamma_cE = m_design.GammaCE;
            }

            /// <summary>
            /// Adds the compression diagram of 3.1.7 for the clause: HorizontalBranch the bilinear
            /// one of Fig. 3.4 (fcd, εc3, εcu3), Default the parabola-rectangle of Fig. 3.3 (fcd, εc2,
            /// εcu2; its parabola taken with n = 2). Concrete takes no tension.
            /// </summary>
            void AddFactorCheck(ClauseId clause, CheckKind kind)
            {
                // Compression is negative throughout. The plateau runs from -εcu up to -εc and is
                // added before the piece from -εc to 0, which keeps the segments in ascending
                // strain.
                double fcd = m_fcd;
                double strain = kind == CheckKind.HorizontalBranch ? m_eps_c3 : m_eps_c2;
                double ultimate = kind == CheckKind.HorizontalBranch ? m_eps_cu3 : m_eps_cu2;
                var message = new CheckMessage();
                message.Clause = clause;
                // Quadratic and Slope are 0 here, so this piece is the constant stress -fcd.
                message.Segments.Add(new CurveSegment("", SourceReference.CompressionPlastic, -ultimate, -strain, SegmentType.Plastic, 0, 0, -fcd, CheckCategory.Normal));
                // For HorizontalBranch, σ = (fcd/εc3)·ε, which reaches -fcd at -εc3. For Default,
                // σ = (fcd/εc2²)·ε² + (2·fcd/εc2)·ε, which equals -fcd with zero slope at -εc2 and
                // 0 at 0, so it joins the plateau smoothly. With fcd 20 and εc2 0.002, Quadratic
                // is 5e6 and Slope is 20000; at ε = -0.001, σ = 5 - 20 = -15, three quarters of
                // fcd.
                if (kind == CheckKind.HorizontalBranch)
                    message.Segments.Add(new CurveSegment("", SourceReference.CompressionElastic, -strain, 0, SegmentType.Elastic, 0, fcd / strain, 0, CheckCategory.Normal));
                else
                    message.Segments.Add(new CurveSegment("", SourceReference.CompressionElastic, -strain, 0, SegmentType.Elastic, fcd / (strain * strain), 2 * fcd / strain, 0, CheckCategory.Normal));
                Curves.Add(message);
            }

            /// <summary>Adds an entry, without a diagram, for the bond (8.4.2) or anchorage (8.4.3/8.4.4) clause.</summary>
            void AddClauseCheck(ClauseId clause)
            {
                // The entry's Segments list stays empty.
                var message = new CheckMessage();
                message.Clause = clause;
                Curves.Add(message);
            }
        }

        /// <summary>
        /// AddFactorCheck tests only for HorizontalBranch; any other value gives the
        /// parabola-rectangle diagram.
        /// </summary>
        public enum CheckKind { Default, HorizontalBranch }

        public enum ClauseId
        {
            Design,
            Characteristic,
            Computed,
            MaterialFactor,
            StrengthCoefficient,
            TensileCoefficient,
            StrainLimits,
            BondStrength,
            AnchorageLength
        }

        public enum SourceReference { CompressionPlastic, CompressionElastic, TensionElastic, TensionPlastic, Rupture }

        public enum SegmentType { Plastic, Elastic }

        public enum CheckCategory { Normal, Reference }

        /// <summary>One stress–strain diagram, its segments in ascending strain.</summary>
        public class CheckMessage
        {
            public ClauseId Clause;
            public List<CurveSegment> Segments = new List<CurveSegment>();
        }

        /// <summary>One piece of a diagram: σ = Quadratic·ε² + Slope·ε + Intercept on [StrainFrom, StrainTo]; zero width marks rupture.</summary>
        public class CurveSegment
        {
            public string Label;
            public SourceReference Branch;
            public double StrainFrom;
            public double StrainTo;
            public SegmentType Type;
            public double Quadratic;
            public double Slope;
            public double Intercept;
            public CheckCategory Category;

            public CurveSegment(string label, SourceReference branch, double strainFrom, double strainTo, SegmentType type,
                double quadratic, double slope, double intercept, CheckCategory category)
            {
                Label = label;
                Branch = branch;
                StrainFrom = strainFrom;
                StrainTo = strainTo;
                Type = type;
                Quadratic = quadratic;
                Slope = slope;
                Intercept = intercept;
                Category = category;
            }
        }
    }
}
