/*
 * Runs a fixed series of sample calculations and prints each result with invariant formatting, so
 * the decimal separator is a point on any machine culture. The calculations cover concrete and
 * steel properties, a crack-control bar size, a wind pressure, a timber grade lookup and a fire
 * temperature. One MessageResources instance is handed to every calculator that takes one. The two
 * dialogs open only when the arguments contain "--dialogs", so a plain run needs no user
 * interaction.
 */
using System;
using System.Linq;
using App.Tables;
using static System.FormattableString;

namespace LibraryExample
{
    /// <summary>Uses the calculation classes and the dialogs the way a calling program does.</summary>
    public static class Program
    {
        /// <summary>
        /// Windows Forms dialogs need the main thread to be a single-threaded COM apartment.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            var messages = new MessageResources();
            var design = new ConcreteDesign(messages, CalcOptions.Default, 0);
            var concrete = new ConcreteDesign.BondInfo("C30/37", 2.0, design);
            Console.WriteLine(Invariant($"Concrete C30/37: fctm {concrete.MeanTensileStrength:0.00} MPa, fctd {concrete.DesignTensileStrength:0.00} MPa"));
            var steel = new ConcreteDesign.CrackLimitInfo(ResourceStrings.ReadString(148144), design);
            Console.WriteLine(Invariant($"Reinforcing steel 500 class B: fyd {steel.DesignYieldStrength:0.0} MPa, eps_ud {steel.DesignUltimateStrain:0.0000}"));
            Console.WriteLine(Invariant($"Crack control, sigma_s 240 MPa, wk 0.3 mm: largest bar {design.InterpolateBondFactor(240, 0.3):0} mm"));

            var wind = new ActionCalculator(messages, CalcOptions.Default) { TurbulenceIntensity = 0.2, WindSpeed = 25 };
            // default(...) passes the zero value of each enum type.
            double pressure = wind.CalculatePressure(25, default(EN1991Library.ResultKind), default(EN1991Library.ValueSelector), 0);
            Console.WriteLine(Invariant($"Wind, Iv 0.2 and v 25 m/s: peak velocity pressure {pressure:0.0000} kN/m2"));

            UtlLibrary.Material_Timber timber = new Options(messages).FindByGrade("C24");
            Console.WriteLine(Invariant($"Timber C24: fm,k {timber.m_fmk} MPa, rho_k {timber.m_rho_k} kg/m3"));

            var fire = new CurveTable(messages);
            CurveTable.Level level = CurveTable.Level.Band02;
            double temperature = fire.ComputeProfile(level, 50, 50);
            Console.WriteLine(Invariant($"Fire, section {fire.GetWidth(level)} x {fire.GetHeight(level)} mm, R{fire.GetMinutes(level)}: {temperature:0} C at x 50 mm, y 50 mm"));

            if (args.Contains("--dialogs"))
            {
                // The using block disposes the picker once ShowDialog has returned and its result
                // and selection have been printed.
                using (var picker = new MaterialPickerDialog())
                    Console.WriteLine($"Material: {picker.ShowDialog()} {picker.SelectedMaterial}");
                using (var progress = new ProgressDialog())
                {
                    // Show is modeless, so execution continues at once; the message editor's text
                    // is read right after SetProgress, before the using block disposes the dialog.
                    progress.Show();
                    progress.SetProgress(50, "50 %");
                    Console.WriteLine($"Progress: {progress.MessageEdit.Text}");
                }
            }
        }
    }
}
