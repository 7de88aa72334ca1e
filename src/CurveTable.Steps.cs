namespace App.Tables {
    public partial class CurveTable {

        private void RunSteps() {
            SeedTable();

            // Runs only after SeedTable has filled the table with starting values.
            ProcessTable();
        }
    }
}
