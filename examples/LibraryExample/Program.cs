using System;
using System.Linq;
using System.Windows.Forms;
using App.Tables;

namespace LibraryExample
{
    /// <summary>Uses the calculation classes and the dialogs the way a calling program does.</summary>
    public static class Program
    {
        [STAThread]
        public static void Main(string[] args)
        {
            var messages = new MessageResources();
            var design = new ConcreteDesign(messages, CalcOptions.Default, 0);
            var concrete = new ConcreteDesign.BondInfo("C30/37", 2.0, design);
            Console.WriteLine("Concrete C30/37: fctm {0:0.00} MPa, fctd {1:0.00} MPa", concrete.MeanTensileStrength, concrete.DesignTensileStrength);
            var steel = new ConcreteDesign.CrackLimitInfo(ResourceStrings.ReadString(148144), design);
            Console.WriteLine("Reinforcing steel 500 class B: fyd {0:0.0} MPa, eps_ud {1:0.0000}", steel.DesignYieldStrength, steel.DesignUltimateStrain);
            Console.WriteLine("Crack control, sigma_s 240 MPa, wk 0.3 mm: largest bar {0:0} mm", design.InterpolateBondFactor(240, 0.3));

            var wind = new ActionCalculator(messages, CalcOptions.Default) { TurbulenceIntensity = 0.2, Height = 25 };
            Console.WriteLine("Wind, Iv 0.2 and v 25 m/s: peak velocity pressure {0:0.0000} kN/m2", wind.CalculatePressure(25, default(EN1991Library.ResultKind), default(EN1991Library.ValueSelector), 0));

            UtlLibrary.Material_Timber timber = new Options(messages).FindByGrade("C24");
            Console.WriteLine("Timber C24: fm,k {0} MPa, rho_k {1} kg/m3", timber.m_fmk, timber.m_rho_k);

            var fire = new CurveTable(messages);
            Console.WriteLine("Fire, {0}: {1:0} C at x 50 mm, y 50 mm", fire.DescribeLevel(CurveTable.Level.Band02), fire.ComputeProfile(CurveTable.Level.Band02, 50, 50));

            if (args.Contains("--dialogs"))
            {
                using (var picker = new MaterialPickerDialog())
                    Console.WriteLine("Material: {0} ({1})", picker.ShowDialog(), picker.SelectedMaterial);
                using (var progress = new ProgressDialog())
                {
                    progress.Show();
                    progress.SetProgress(50, "50 %");
                    Console.WriteLine("Progress shown: {0}", progress.MessageEdit.Text);
                }
            }
        }
    }
}
