/*
 * Checks what a run writes besides its scenario log: each log toggle in Settings, set to "y",
 * makes exactly one .xls with one row per result, log_vehsteps adds step lines to the scenario
 * log, and the summary comparison lists every scenario run. Settings.Default is shared by all
 * tests, so xUnit's call to Dispose after each test sets every toggle back to "n".
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ClientUI.Properties;
using DataAccess;
using NPOI.SS.UserModel;
using Persistent;
using Xunit;

namespace Tests
{
    public class OutputTests : IDisposable
    {
        /// <summary>
        /// log_vehsteps is reset here too, though it writes into the scenario log and so has its
        /// own test below rather than a row in the theory.
        /// </summary>
        private static readonly string[] toggles = { "log_results", "log_cycleresults", "log_vhfinal", "log_vhsteps", "log_techpacksales", "log_techpacksfx", "log_vehsteps", "log_ArrayValues" };

        public void Dispose()
        {
            foreach (string t in toggles) Settings.Default[t] = "n";
        }

        [Theory]
        [InlineData("log_results", "Results.xls", 6, "5")]
        [InlineData("log_cycleresults", "CycleResults.xls", 1, "Alpha Motors")]
        [InlineData("log_vhfinal", "VH1.xls", 4, "Alpha Compact")]
        [InlineData("log_vhsteps", "VH2.xls", 5, "Alpha Van")]
        [InlineData("log_techpacksales", "TechPackSales.xls", 3, "Alpha Compact")]
        [InlineData("log_techpacksfx", "TechPackSFx.xls", 4, "1")]
        [InlineData("log_ArrayValues", "ArrayValues.xls", 5, "250")]
        public void ACheckedLogOutputHoldsTheRunsValuesAndAnUncheckedOneIsAbsent(string toggle, string file, int col, string firstValue)
        {
            string input = Sample.Input();
            Settings.Default[toggle] = "y";
            string dir = Sample.Run(input, 1);
            ISheet sheet = Sample.Sheet(dir + file);
            // LastRowNum is the zero-based index of the last row, so with headers in row 0 it
            // equals the count of data rows: one per step for Results.xls and VH2.xls, one per
            // cycle result for CycleResults.xls, 2*8 = 16 for VH1.xls and 2*8*6 = 96 for the other
            // files.
            int expected = file == "Results.xls" || file == "VH2.xls" ? DataHandler.dsVGHG.StepResult.Rows.Count
                : file == "CycleResults.xls" ? DataHandler.dsVGHG.CycleResult.Rows.Count
                : 2 * 8 * (file == "VH1.xls" ? 1 : 6);
            Assert.Equal(expected, sheet.LastRowNum);
            Assert.Equal(firstValue, sheet.GetRow(1).GetCell(col).ToString());
            // Only the toggled file may appear; every other toggle is still "n".
            Assert.Equal(new[] { file }, Directory.GetFiles(dir, "*.xls").Select(Path.GetFileName));

            Settings.Default[toggle] = "n";
            // A fresh input copy and output folder are used so the file written above cannot be
            // found again.
            Assert.Empty(Directory.GetFiles(Sample.Run(Sample.Input(), 1), "*.xls"));
        }

        [Fact]
        public void VehicleStepsAddALinePerStepToTheScenarioLog()
        {
            string input = Sample.Input();
            Settings.Default.log_vehsteps = "y";
            string log = File.ReadAllText(Sample.Run(input, 1) + "Combined Fleet.log");
            // Splitting on '\n' leaves a trailing '\r' on each line but keeps line starts intact,
            // so the StartsWith count still gives one line per StepResult row.
            Assert.Equal(DataHandler.dsVGHG.StepResult.Rows.Count, log.Split('\n').Count(l => l.StartsWith("    step ")));
            Assert.Contains("    step   1  vehicle ", log);
        }

        [Fact]
        public void TheScenarioSummaryComparesEveryScenarioRun()
        {
            string input = Sample.Input();
            // Summary is static and gathers results from every run, so it is cleared first and
            // then filled by exactly scenarios 1 and 2.
            Summary.clear();
            Sample.Run(input, 1);
            Sample.Run(input, 2);
            new ClientUI.ReporterXLS().CompareOutput();
            // CompareOutput writes under the program's Output folder, not the test's output
            // folder, so this file is shared between runs.
            ISheet sheet = Sample.Sheet(Path.Combine(Application.StartupPath, "Output", "SummaryOutputResults.xls"));
            var rows = Enumerable.Range(1, sheet.LastRowNum).Select(sheet.GetRow).ToList();
            // Rows whose first three columns are Alpha Motors, 1 and All occur once per scenario
            // run, with 1 and 2 in column 3, and their CO2 averages in column 8 differ.
            var alpha = rows.Where(r => r.GetCell(0).StringCellValue == "Alpha Motors" && r.GetCell(1).NumericCellValue == 1 && r.GetCell(2).StringCellValue == "All").ToList();
            Assert.Equal(new double[] { 1, 2 }, alpha.Select(r => r.GetCell(3).NumericCellValue));
            Assert.Equal(Summary.sCO2avg[2, 0, 1, 1], alpha[0].GetCell(8).NumericCellValue);
            Assert.NotEqual(alpha[0].GetCell(8).NumericCellValue, alpha[1].GetCell(8).NumericCellValue);
            Assert.Contains(rows, r => r.GetCell(2).StringCellValue == "T" && r.GetCell(3).NumericCellValue == 2);
        }
    }
}
