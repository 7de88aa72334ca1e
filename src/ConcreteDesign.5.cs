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
        public double GammaC = 1.5;
        public double SteelSafetyFactor = 1.15;
        /// <summary>αcc and αct of 3.1.6 and γcE of 5.8.6(3), the recommended values.</summary>
        public double AlphaCC = 1.0;
        public double AlphaCT = 1.0;
        public double GammaCE = 1.2;
        public char lengthUnit = char.ConvertFromUtf32(216)[0]; //Ø
        public char Label = char.ConvertFromUtf32(8594)[0]; //→
        public CapacityResult Result = new CapacityResult();
        /// <summary>Table 7.2N (σs against φ*s for wk 0.4/0.3/0.2) and Table 7.3N (σs against smax).</summary>
        public List<ProfileSegment> points = new List<ProfileSegment>();
        public List<ProfileSegment> otherPoints = new List<ProfileSegment>();
        /// <summary>Grades the caller stores; FindConcrete and FindReinforcementMaterial look them up by name.</summary>
        public List<Material_Concrete> ConcreteMaterials = new List<Material_Concrete>();
        public List<Material_Reinforcement> ReinforcementMaterials = new List<Material_Reinforcement>();

        public ConcreteDesign(MessageResources resources, CalcOptions annex, int codeId)
        {
            Options = annex;
        }

        public void SetVerbose(bool verbose)
        {
            Verbose = verbose;
        }

        public Material_Concrete FindConcrete(string grade)
        {
            return ConcreteMaterials.Find(m => m.m_grade == grade);
        }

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
            if (points.Count == 0)
            {
                points.Add(new ProfileSegment(0.0, 40, 32, 25));
                points.Add(new ProfileSegment(160, 40, 32, 25));
                points.Add(new ProfileSegment(200, 32, 25, 16));
                points.Add(new ProfileSegment(240, 20, 16, 12));
                points.Add(new ProfileSegment(280, 16, 12, 8));
                points.Add(new ProfileSegment(320, 12, 10, 6));
                points.Add(new ProfileSegment(360, 10, 8, 5));
                points.Add(new ProfileSegment(400, 8, 6, 4));
                points.Add(new ProfileSegment(450, 6, 5, 0));
                points.Add(new ProfileSegment(450, 0, 0, 0));
            }
        }

        /// <summary>wmax of Table 7.1N for the exposure class Factor0…Factor17 = X0, XC1–4, XD1–3, XS1–3, XF1–4, XA1–3.</summary>
        public double ComputeMaterialFactor(MaterialFactors factors)
        {
            return factors <= MaterialFactors.Factor1 ? 0.4 : 0.3;
        }

        public class CapacityResult
        {
            public double CrackWidth;
            public double ProfileLimit;
        }

        public partial class BondInfo
        {
            string c1b97d42e62c0c4e264e04f410a86777a;
            ConcreteDesign cb7d4bed4664480d46d576642b119c075;
            public List<CheckMessage> c10a5995cd50c66a0b32b3b78198377d3 = new List<CheckMessage>();
            public double c9fc71438e07c2a479901ff01b5482abd; // fck
            public double ca267214c923c85e1c3e2a9fd4313e7d4; // fck,cube
            public double c6b644c6e2343f41e9695c28ea2d9de06; // φ
            public double c57dd749006a4a6919a4a37cfd17b96ec; // fcm
            public double cb02d9a1d9074de1627cd065f6a226df2; // ρ
            public double c1b6d5cfaf2304ea4784598c5335b7662; // fctm
            public double cf3da38fd05b8599e43a77655608b4f1f; // fctk,0.05
            public double c73b038657ac1aef57243fd81c3d17e38; // fctk,0.95
            public double c681eb39e19b426a0749249a4bd97cc82; // Ecm
            public double cfd70ed6e2253d19e2952990132ffa71a; // εc1
            public double c08da7c5b7b5ed9f116c485132a813bd5; // εcu1
            public double c9d08491474a12c182a450239bd596a13; // εc2
            public double c910e9341c7c118ad864538aa8cb1ec67; // εcu2
            public double ce2c4fbc6e9de6795512b5c780354cdbb; // n
            public double c1daeb90a03cb9892ced256b5a53acdfa; // εc3
            public double c5e08039c3c2b6853817a0be4799c7fb3; // εcu3
            public double c56ab149076422dbb8fe0abe10f6fad4d; // αcc
            public double cb609d70a60330a66bd0efb89122ca14b; // fcd
            public double c4118a8bdbaf91b8d2458eb72a44c9791; // αct
            public double cb2f27a4e9dde8170ffddc6be134d2057; // fctd
            public double ccdeab18cc810c839e0a443e8199e172e; // γcE
            /// <summary>Moduli: [0] fcd/εc3, [2] Ecm, [3] Ecm/(1+φ), [4] fck/εc3, [5] Ecm/γcE/(1+φ), [6] Ecm/(1+φ).</summary>
            public double[] c6f8dd96d7fd93f26de190b956b29bcfe = new double[7];

            public BondInfo(string grade, double creepCoefficient, ConcreteDesign design)
                : this(grade, creepCoefficient, CheckKind.Default, design) { }

            public BondInfo(string grade, double creepCoefficient, CheckKind kind, ConcreteDesign design)
            {
                c56ab149076422dbb8fe0abe10f6fad4d = design.AlphaCC;
                c4118a8bdbaf91b8d2458eb72a44c9791 = design.AlphaCT;
                SetConcrete(grade, creepCoefficient, kind, design);
            }

            public double DesignTensileStrength { get { return cb2f27a4e9dde8170ffddc6be134d2057; } }
            public double MeanTensileStrength { get { return c1b6d5cfaf2304ea4784598c5335b7662; } }
            /// <summary>fct,eff of 7.3.2, taken as fctm.</summary>
            public double StrengthFactor { get { return c1b6d5cfaf2304ea4784598c5335b7662; } }

            void ClearResults()
            {
                c9fc71438e07c2a479901ff01b5482abd = ca267214c923c85e1c3e2a9fd4313e7d4 = c57dd749006a4a6919a4a37cfd17b96ec = 0;
                c1b6d5cfaf2304ea4784598c5335b7662 = cf3da38fd05b8599e43a77655608b4f1f = c73b038657ac1aef57243fd81c3d17e38 = 0;
                c681eb39e19b426a0749249a4bd97cc82 = cfd70ed6e2253d19e2952990132ffa71a = c08da7c5b7b5ed9f116c485132a813bd5 = 0;
                c9d08491474a12c182a450239bd596a13 = c910e9341c7c118ad864538aa8cb1ec67 = ce2c4fbc6e9de6795512b5c780354cdbb = 0;
                c1daeb90a03cb9892ced256b5a53acdfa = c5e08039c3c2b6853817a0be4799c7fb3 = 0;
                cb609d70a60330a66bd0efb89122ca14b = cb2f27a4e9dde8170ffddc6be134d2057 = 0;
                Array.Clear(c6f8dd96d7fd93f26de190b956b29bcfe, 0, c6f8dd96d7fd93f26de190b956b29bcfe.Length);
            }

            void UpdateFactors()
            {
                ccdeab18cc810c839e0a443e8199e172e = cb7d4bed4664480d46d576642b119c075.GammaCE;
            }

            /// <summary>
            /// Adds the compression diagram of 3.1.7 for the clause: HorizontalBranch the bilinear
            /// one of Fig. 3.4 (fcd, εc3, εcu3), Default the parabola-rectangle of Fig. 3.3 (fcd, εc2,
            /// εcu2; its parabola taken with n = 2). Concrete takes no tension.
            /// </summary>
            void AddFactorCheck(ClauseId clause, CheckKind kind)
            {
                double fcd = cb609d70a60330a66bd0efb89122ca14b;
                double strain = kind == CheckKind.HorizontalBranch ? c1daeb90a03cb9892ced256b5a53acdfa : c9d08491474a12c182a450239bd596a13;
                double ultimate = kind == CheckKind.HorizontalBranch ? c5e08039c3c2b6853817a0be4799c7fb3 : c910e9341c7c118ad864538aa8cb1ec67;
                var message = new CheckMessage();
                message.Clause = clause;
                message.Segments.Add(new CurveSegment("", SourceReference.CompressionPlastic, -ultimate, -strain, SegmentType.Plastic, 0, 0, -fcd, CheckCategory.Normal));
                if (kind == CheckKind.HorizontalBranch)
                    message.Segments.Add(new CurveSegment("", SourceReference.CompressionElastic, -strain, 0, SegmentType.Elastic, 0, fcd / strain, 0, CheckCategory.Normal));
                else
                    message.Segments.Add(new CurveSegment("", SourceReference.CompressionElastic, -strain, 0, SegmentType.Elastic, fcd / (strain * strain), 2 * fcd / strain, 0, CheckCategory.Normal));
                c10a5995cd50c66a0b32b3b78198377d3.Add(message);
            }

            /// <summary>Adds an entry, without a diagram, for the bond (8.4.2) or anchorage (8.4.3/8.4.4) clause.</summary>
            void AddClauseCheck(ClauseId clause)
            {
                var message = new CheckMessage();
                message.Clause = clause;
                c10a5995cd50c66a0b32b3b78198377d3.Add(message);
            }
        }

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
