using System.Collections.Generic;

namespace EN1992Library
{
    /// <summary>Status of one report line of an EN 1992 check.</summary>
    public enum CheckInfo
    {
        Info,
        Error
    }

    /// <summary>Which article of EN 1992-1-1 a check block reports.</summary>
    public enum ArticleKind
    {
        None,
        TableConcrete
    }

    public class EN1992_CalcResult
    {
        public string m_msg;
        public CheckInfo m_info;

        public EN1992_CalcResult(string msg, CheckInfo info)
        {
            m_msg = msg;
            m_info = info;
        }
    }

    /// <summary>One report block of EN 1992 check lines.</summary>
    public class EN1992_CalcCheck
    {
        public bool m_verbose;
        public ArticleKind m_art;
        public string m_msg;
        public double m_uc;
        public CheckInfo m_info;
        public List<EN1992_CalcResult> m_stresult = new List<EN1992_CalcResult>();
        public List<string> m_remarks = new List<string>();

        public EN1992_CalcCheck(bool verbose)
        {
            Initialize(verbose);
        }

        /// <summary>Empties the block and sets its flag; the status starts as Info.</summary>
        public void Initialize(bool verbose)
        {
            m_verbose = verbose;
            m_art = ArticleKind.None;
            m_msg = "";
            m_uc = 0;
            m_info = CheckInfo.Info;
            m_stresult.Clear();
            m_remarks.Clear();
        }

        public void AddLine(string msg)
        {
            AddLine(msg, CheckInfo.Info);
        }

        /// <summary>An Error line marks the whole block as failed.</summary>
        public void AddLine(string msg, CheckInfo info)
        {
            m_stresult.Add(new EN1992_CalcResult(msg, info));
            if (info == CheckInfo.Error)
                m_info = CheckInfo.Error;
        }

        public void AddRemark(string msg)
        {
            m_remarks.Add(msg);
        }
    }
}
