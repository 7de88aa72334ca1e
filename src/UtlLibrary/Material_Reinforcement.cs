/*
 * Holds the properties of one reinforcing steel type and carries them through custom .NET
 * serialization. The named constructor fills the strength, ductility, stiffness, strain and
 * density fields from the concrete design table for the current project annex and Eurocode. It
 * then sets a fixed Poisson ratio and expansion coefficient and derives the shear modulus. The
 * serialization constructor and GetObjectData mirror each other key by key, and DeepClone gives an
 * independent copy for editing.
 */
using System;
using System.Runtime.Serialization;

namespace UtlLibrary
{
    //================================================
    [Serializable]
    public class Material_Reinforcement : ISerializable
    //================================================
    {
        /// <summary>
        /// Steel designation, used as the lookup key in the named constructor and stored under
        /// "betonstaal".
        /// </summary>
        public string m_betonstaal;
        public double m_fyk;
        public App.Tables.ConcreteDesign.BarClass m_ductility;
        
        
        public double m_ftk;
        public double m_K;
        public double m_Es;
        public double m_eps_uk;
        
        /// <summary>
        /// Shear modulus, derived only in the named constructor; deserialization reads the stored
        /// value, so changing m_Es or m_poisson later leaves m_G stale unless it is recomputed.
        /// </summary>
        public double m_G;
        public double m_gew;
        public double m_poisson;
        public double m_alpha;
      
        /// <summary>
        /// True only when the values came from the table lookup; the parameterless constructor
        /// leaves it false, with every number at zero and the name null.
        /// </summary>
        public bool m_bstandaard;
        //------------------------------------------------
        public Material_Reinforcement() { }
        //------------------------------------------------
        public Material_Reinforcement(string betonstaal)
        {
            // The lookup reads the annex and code id from the global project context, so this
            // constructor needs an open project; the first argument is passed as null.
            App.Tables.ConcreteDesign vb = new App.Tables.ConcreteDesign(null,
                App.Tables.NumericHelpers.Context.project_explorer.iproject.m_annex, App.Tables.NumericHelpers.Context.icode_EuroCode_id);
            App.Tables.ConcreteDesign.CrackLimitInfo sta = vb.Get_St_StaBu(betonstaal);

            m_betonstaal = betonstaal; m_fyk = sta.YieldStrength;
            m_ductility = sta.DuctilityClass;m_ftk = sta.UltimateStrength;  m_K = sta.StrainHardeningFactor;
            m_Es = sta.ModulusOfElasticity;m_eps_uk = sta.UltimateStrain; m_gew = sta.Density; m_poisson = 0.3;

            // G = E / (2(1 + ν)); with ν = 0.3 the divisor is 2.6, so m_Es = 200000 gives m_G ≈
            // 76923 in the same units.
            m_G = m_Es / (2 * ( 1 + m_poisson));m_alpha = 1.2e-5;
            m_bstandaard = true;
        }
        #region serializerabele class
        //===============================================================================
        public Material_Reinforcement(SerializationInfo info, StreamingContext context)
        //===============================================================================
        {
            // Each key read here must match one written in GetObjectData; a key absent from the
            // stream makes GetValue throw a SerializationException, so renaming a key breaks
            // loading of older streams.
            m_betonstaal = (string)info.        GetValue("betonstaal", typeof(string));
            m_fyk = (double)info.               GetValue("fyk", typeof(double));
            // Ductility is stored as its integer value and cast back to the enum, so the stream
            // holds a plain int rather than the enum type.
            m_ductility = (App.Tables.ConcreteDesign.BarClass) info.      
                                                GetValue("ductility", typeof(int));
        

            m_ftk = (double)info.               GetValue("ftk", typeof(double));
            m_K = (double)info.                 GetValue("k", typeof(double));
            m_Es = (double)info.                GetValue("Es", typeof(double));
            m_eps_uk = (double)info.            GetValue("eps_uk", typeof(double));
         
            m_gew = (double)info.               GetValue("gew", typeof(double));
            m_poisson = (double)info.           GetValue("poisson", typeof(double));
            m_G = (double)info.                 GetValue("G", typeof(double));
            m_alpha = (double)info.             GetValue("alpha", typeof(double));
            m_bstandaard = (bool)info.          GetValue("bstandaard", typeof(bool));
        }
        //===================================================================================
        public void GetObjectData(SerializationInfo info, StreamingContext context)
        //===================================================================================
        {
            info.   AddValue("betonstaal",           m_betonstaal);
            info.   AddValue("fyk",                  m_fyk);

            // Written as int to match the typeof(int) read in the serialization constructor.
            info.   AddValue("ductility",            (int)m_ductility      );
           
            info.   AddValue("ftk",                  m_ftk);
            info.   AddValue("k",                    m_K);
            info.   AddValue("Es",                   m_Es);
            info.   AddValue("eps_uk",               m_eps_uk);
         
            info.   AddValue("gew",                  m_gew);
            info.   AddValue("poisson",              m_poisson);
            info.   AddValue("G",                    m_G);
            info.   AddValue("alpha",                m_alpha);
            info.   AddValue("bstandaard",           m_bstandaard);
           
        }
        //---------------------------------------------------------------
        public object DeepClone()
        //---------------------------------------------------------------
        {
            //all fields are values or immutable strings, so a memberwise copy is a deep copy
          
            Material_Reinforcement sta_new = null;
            // The result is typed as object, so callers cast it back to Material_Reinforcement.
            sta_new = (Material_Reinforcement)this.MemberwiseClone();

            return sta_new;
           
        }
        //------------------------------------------------
        #endregion
    }
}
