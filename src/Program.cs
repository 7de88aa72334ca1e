using System;
using System.Windows.Forms;

namespace App.Tables
{
    public static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            XFrame2d.IStructure model;
            try
            {
                model = OpenModel(args.Length > 0 ? args[0] : null);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, Application.ProductName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Application.Run(new DiagramForm(model, args.Length > 0 ? args[0] : null));
        }

        /// <summary>
        /// Loads a model file (an empty model for null), analyses it and makes it the program's
        /// model; throws when the file is missing, does not parse or cannot be analysed.
        /// </summary>
        public static XFrame2d.IStructure OpenModel(string path)
        {
            XFrame2d.IStructure model = path == null ? new XFrame2d.IStructure() : XFrame2d.IStructure.Load(path);
            BeamMath.Analyse(model);
            NumericHelpers.Context.AnalysisModel = model;
            return model;
        }
    }
}
