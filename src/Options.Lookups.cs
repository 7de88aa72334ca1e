using UtlLibrary;

namespace App.Tables
{
    public partial class Options
    {
        /// <summary>Load-duration classes.</summary>
        public enum MarginSettings
        {
            Permanent,
            LongTerm,
            MediumTerm,
            ShortTerm,
            Instantaneous
        }

        /// <summary>
        /// Fills Materials with one standard Material_Timber per SectionTable row. Language may be
        /// null here.
        /// </summary>
        private void Initialise(CalcOptions options)
        {
            Annex = options;
            foreach (TimberSection section in SectionTable)
            {
                Material_Timber timber = new Material_Timber();
                timber.m_grade = section.Name.ToString();
                timber.m_fmk = section.m_fmk;
                timber.m_E0_mean = section.m_E0_mean;
                timber.m_rho_mean = section.m_rho_mean;
                timber.m_rho_k = section.m_rho_k;
                timber.m_ft0_k = section.m_ft0_k;
                timber.m_ft90_k = section.m_ft90_k;
                timber.m_fc0_k = section.m_fc0_k;
                timber.m_fc90_k = section.m_fc90_k;
                timber.m_fv0_k = section.m_fv0_k;
                timber.m_E0_05 = section.m_E0_05;
                timber.m_E90_mean = section.m_E90_mean;
                timber.m_G_mean = section.m_G_mean;
                timber.m_G0_05 = section.m_G0_05;
                timber.m_bstandaard = true;
                Materials.Add(timber);
            }
        }

        /// <summary>The library record of a grade such as "C24", or null.</summary>
        public Material_Timber FindByGrade(string grade)
        {
            return Materials.Find(timber => timber.m_grade == grade);
        }

        public string GetCheckName(TimberCheckKind kind)
        {
            return Language.GetText(1030010 + (int)kind);
        }

        public string GetLoadDurationName(MarginSettings loadDuration)
        {
            return Language.GetText(1030020 + (int)loadDuration);
        }

        /// <summary>
        /// kdef from KdefFactors for a product and service class; the first matching row wins,
        /// and 0 where the table has none.
        /// </summary>
        public double GetKdef(AnchorPoint product, BorderStyle serviceClass)
        {
            foreach (ReferenceRow row in KdefFactors)
                if (row.Product == product && row.ServiceClass == serviceClass)
                    return row.Kdef;
            return 0;
        }

        /// <summary>
        /// kmod from KmodFactors for a product, service class and load duration; the first
        /// matching row wins, and 0 where the table has none.
        /// </summary>
        public double GetKmod(AnchorPoint product, BorderStyle serviceClass, MarginSettings loadDuration)
        {
            foreach (UtilisationCheck row in KmodFactors)
                if (row.Product == product && row.ServiceClass == serviceClass && row.LoadDuration == loadDuration)
                    return row.Factor;
            return 0;
        }
    }

    public enum SectionNames
    {
        C14, C16, C18, C20, C22, C24, C27, C30, C35, C40, C45, C50,
        D18, D24, D30, D35, D40, D50, D60, D70,
        GL20c, GL22c, GL24c, GL26c, GL28c, GL30c, GL32c,
        GL20h, GL22h, GL24h, GL26h, GL28h, GL30h, GL32h
    }

    /// <summary>
    /// A strength class row: fm,k, E0,mean, ρmean, ρk, ft,0,k, ft,90,k, fc,0,k, fc,90,k, fv,k,
    /// E0,05, E90,mean, Gmean, G0,05 (strengths in N/mm², E and G in kN/mm², ρ in kg/m³).
    /// </summary>
    public class TimberSection
    {
        public SectionNames Name;
        public double m_fmk, m_E0_mean, m_rho_mean, m_rho_k, m_ft0_k, m_ft90_k, m_fc0_k, m_fc90_k,
            m_fv0_k, m_E0_05, m_E90_mean, m_G_mean, m_G0_05;

        public TimberSection(SectionNames name, double fmk, double e0Mean, double rhoMean, double rhoK,
            double ft0k, double ft90k, double fc0k, double fc90k, double fvk, double e005,
            double e90Mean, double gMean, double g005)
        {
            Name = name;
            m_fmk = fmk;
            m_E0_mean = e0Mean;
            m_rho_mean = rhoMean;
            m_rho_k = rhoK;
            m_ft0_k = ft0k;
            m_ft90_k = ft90k;
            m_fc0_k = fc0k;
            m_fc90_k = fc90k;
            m_fv0_k = fvk;
            m_E0_05 = e005;
            m_E90_mean = e90Mean;
            m_G_mean = gMean;
            m_G0_05 = g005;
        }
    }

    /// <summary>A modification factor keyed by product, service class and load duration.</summary>
    public class UtilisationCheck
    {
        public Options.AnchorPoint Product;
        public Options.BorderStyle ServiceClass;
        public Options.MarginSettings LoadDuration;
        public double Factor;

        public UtilisationCheck(Options.AnchorPoint product, Options.BorderStyle serviceClass,
            Options.MarginSettings loadDuration, double factor)
        {
            Product = product;
            ServiceClass = serviceClass;
            LoadDuration = loadDuration;
            Factor = factor;
        }
    }

    /// <summary>A deformation factor kdef keyed by product and service class.</summary>
    public class ReferenceRow
    {
        public Options.AnchorPoint Product;
        public Options.BorderStyle ServiceClass;
        public double Kdef;

        public ReferenceRow(Options.AnchorPoint product, Options.BorderStyle serviceClass, double kdef)
        {
            Product = product;
            ServiceClass = serviceClass;
            Kdef = kdef;
        }
    }

    public class LoadCase
    {
    }

    /// <summary>The timber factors of the current check (NumericHelpers.Context.timber_parameters).</summary>
    public class TimberParameters
    {
        public double kdef;
    }

    public enum TimberCheckKind
    {
        Bending,
        LateralBuckling
    }
}
