/*
 * Holds the strength, stiffness and density values of one timber grade, together with Poisson's
 * ratio, thermal expansion and a climate-related setting, and carries them through custom
 * serialization. There is no lookup constructor: instances start empty and are filled through the
 * public fields or restored by the serialization constructor. That constructor reads back each key
 * that GetObjectData writes. No field is derived from another here, so callers must keep related
 * values consistent themselves. DeepClone yields an independent copy.
 */
using System;
using System.Runtime.Serialization;
using System.Data;
using App.Tables;


namespace UtlLibrary
{
    //================================================
    [Serializable]
    public class Material_Timber : ISerializable
    //================================================
    {
        /// <summary>
        /// Grade name, stored under "grade"; nothing in this class checks it against the numeric
        /// values.
        /// </summary>
        public string m_grade;
        public double m_fmk;
        public double m_E0_mean, m_rho_mean, m_rho_k;

        public double m_ft0_k, m_ft90_k;
        public double m_fc0_k, m_fc90_k;
        public double m_fv0_k;

        public double m_E0_05, m_E90_mean;
        public double m_G0_05, m_G_mean;
        /// <summary>
        /// Unlike the reinforcement class, no shear modulus is computed from this ratio; m_G0_05
        /// and m_G_mean are set independently of it.
        /// </summary>
        public double m_poisson;
  
        public double m_alpha;

        /// <summary>
        /// Nothing in this class sets this flag, so it stays false unless the code creating the
        /// instance assigns it.
        /// </summary>
        public bool m_bstandaard;
        /// <summary>
        /// Typed as Options.BorderStyle and serialized as the enum value itself, not converted to
        /// int.
        /// </summary>
        public Options.BorderStyle m_klimaatklasse;
        //------------------------------------------------
        public Material_Timber() { }

        #region serializerabele class
        //===============================================================================
        public Material_Timber(SerializationInfo info, StreamingContext context)
        //===============================================================================
        {
            // Every key read here must exist in the stream with the same name used in
            // GetObjectData, or GetValue throws a SerializationException and the whole object
            // fails to load.
            m_grade = (string)info.             GetValue("grade", typeof(string));
            m_fmk = (double)info.               GetValue("fmk", typeof(double));
            m_E0_mean = (double)info.           GetValue("E0_mean", typeof(double));
            m_rho_mean = (double)info.          GetValue("rho_mean", typeof(double));
            m_rho_k = (double)info.             GetValue("rho_k", typeof(double));

            m_ft0_k = (double)info.             GetValue("ft0_k", typeof(double));
            m_ft90_k = (double)info.            GetValue("ft90_k", typeof(double));

            m_fc0_k = (double)info.             GetValue("fc0_k", typeof(double));
            m_fc90_k = (double)info.            GetValue("fc90_k", typeof(double));
            m_fv0_k = (double)info.             GetValue("fv0_k", typeof(double));
           
            m_E0_05 = (double)info.             GetValue("E0_05", typeof(double));
            m_E90_mean = (double)info.          GetValue("E90_mean", typeof(double));

            m_G0_05 = (double)info.             GetValue("G0_05", typeof(double));
            m_G_mean = (double)info.            GetValue("G_mean", typeof(double));

            m_poisson = (double)info.           GetValue("poisson", typeof(double));
            m_alpha = (double)info.             GetValue("alpha", typeof(double));

            m_bstandaard = (bool)info.          GetValue("bstandaard", typeof(bool));
            // The stream must hold a value convertible to Options.BorderStyle; GetObjectData
            // ensures this by adding the field directly.
            m_klimaatklasse = (Options.BorderStyle)info.GetValue("klimaatklasse", typeof(Options.BorderStyle));
        }
        //===================================================================================
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        //===================================================================================
        {
            // SerializationInfo matches entries by name only, so the order of these calls does not
            // have to follow the reading constructor.
            info.   AddValue("grade",           m_grade);
            info.   AddValue("fmk",             m_fmk);
            info.   AddValue("E0_mean",         m_E0_mean);
            info.   AddValue("rho_mean",        m_rho_mean   );
            info.   AddValue("rho_k",           m_rho_k);

            info.   AddValue("ft0_k",           m_ft0_k);
            info.   AddValue("ft90_k",          m_ft90_k);
            info.   AddValue("fc0_k",           m_fc0_k);
            info.   AddValue("fc90_k",          m_fc90_k);

            info.   AddValue("fv0_k",           m_fv0_k);
            info.   AddValue("E0_05",           m_E0_05);
            info.   AddValue("E90_mean",        m_E90_mean);

            info.   AddValue("G0_05",           m_G0_05);
            info.   AddValue("G_mean",          m_G_mean);

            info.   AddValue("poisson",         m_poisson);
            info.   AddValue("alpha",           m_alpha);
            info.   AddValue("bstandaard",      m_bstandaard);
            info.   AddValue("klimaatklasse",   m_klimaatklasse);
           
        }
        //---------------------------------------------------------------
        public object DeepClone()
        //---------------------------------------------------------------
        {
            //all fields are values or immutable strings, so a memberwise copy is a deep copy
          
            Material_Timber timber_new = null;
            // The result is typed as object, so callers cast it back to Material_Timber before
            // changing fields on the copy.
            timber_new = (Material_Timber)this.MemberwiseClone();

            return timber_new;
           
        }
        //------------------------------------------------
        #endregion
    }
}
