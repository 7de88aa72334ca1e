using System.Collections.Generic;
using System.Globalization;

namespace App.Tables
{
    /// <summary>
    /// The program-wide state that the calculation classes and the main window share.
    /// </summary>
    public static class NumericHelpers
    {
        public static CalcContext Context = new CalcContext();
        public static List<string> RecentFiles = new List<string>();
        public static OutputDetail OutputDetail = OutputDetail.Common;
    }

    /// <summary>How much the reports print.</summary>
    public enum OutputDetail { Common, Detailed }

    /// <summary>The annex and code settings of the open project, the loaded model and the number parser.</summary>
    public class CalcContext
    {
        public ProjectExplorer project_explorer = new ProjectExplorer();
        public int icode_EuroCode_id;
        public XFrame2d.IStructure AnalysisModel;
        public TimberParameters timber_parameters = new TimberParameters();

        /// <summary>Parses a number written with a point or a comma; throws FormatException on anything else.</summary>
        public double ParseNumber(string text)
        {
            return double.Parse(text.Trim().Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture);
        }
    }

    public class ProjectExplorer
    {
        public Project iproject = new Project();
    }

    public class Project
    {
        public CalcOptions m_annex = CalcOptions.Default;
    }

    /// <summary>The calculation variant: the recommended values or the reduced national-annex variant.</summary>
    public enum CalcOptions { Default, Reduced }
}
