namespace App.Tables {
    public partial class CurveTable {

        private void RunSteps() {
            LoadCurve10();

            // Runs only after LoadCurve10 has filled the table with starting values.
            ProcessTable();
        }
    }
}
