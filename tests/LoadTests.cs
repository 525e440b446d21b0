/*
 * Checks that DataHandler fills the shared dataset from the sample workbooks, and how it fails: a
 * file that is not a workbook or lacks the sheet, a renamed header, and a blank reference cell.
 * OleDbException here resolves to the type in the global namespace, because C# finds members of
 * the global namespace before types imported by using directives.
 */
using System.Data.OleDb;
using System.IO;
using DataAccess;
using Persistent;
using Xunit;

namespace Tests
{
    public class LoadTests
    {
        [Fact]
        public void OpeningTheSampleFillsTheScenarioVehicleAndTechPackTables()
        {
            string input = Sample.Input();
            Sample.Load(input, "Scenario.xls", 2);
            // Sample.Load has just cleared the static dataset and loaded scenario 2, so these
            // counts are for that scenario alone: 2 scenario rows, 8 vehicles and 20 tech pack
            // rows over its cycles.
            VGHGDS ds = DataHandler.dsVGHG;
            Assert.Equal(2, ds.Scenario.Rows.Count);
            Assert.Equal(8, ds.Vehicle.Rows.Count);
            Assert.Equal(20, ds.TechPack.Rows.Count);
            // ScenarioID is held as text, so it compares with "2", not the number.
            Assert.Equal("2", ds.Vehicle[0].ScenarioID);
            Assert.Equal("Alpha Compact", ds.Vehicle.FindByID(ds.Vehicle[0].ID).Model);

            Model.Scenario sc = new Model.Scenario();
            sc.GetById(2);
            Assert.Equal("Cars and Trucks", sc.name);
            Assert.Equal(1, sc.fleetType);
            Assert.Equal(5, sc.tradeLimit);
            Assert.Equal(0.07, sc.Econs.rate);
            // Targets are read per scenario and cycle; cycle 2 of scenario 2 gives 185 for carA
            // and 300 for trkB.
            sc.target.GetForScenarioAndCycle(2, 2);
            Assert.Equal(185, sc.target.carA);
            Assert.Equal(300, sc.target.trkB);
            Assert.False(Flags.Halt_Scenario || Flags.DataWarning);
        }

        [Fact]
        public void AFileThatIsNotAWorkbookOrLacksTheSheetRaisesOleDbException()
        {
            string input = Sample.Input();
            // Overwriting the workbook with plain text makes the provider's Open fail, which is
            // raised as OleDbException; Market.xls below is a real workbook but lacks the sheet
            // that LoadScenarioTable selects.
            File.WriteAllText(input + "Scenario.xls", "not a workbook");
            Assert.Throws<OleDbException>(() => new DataHandler().LoadScenarioTable(input + "Scenario.xls"));
            Assert.Throws<OleDbException>(() => new DataHandler().LoadScenarioTable(input + "Market.xls"));
        }

        [Fact]
        public void AWrongHeaderRaisesInvalidFileException()
        {
            string input = Sample.Input();
            // Row 0 holds the headers, so replacing the one in column 17 with "CO2" is enough for
            // LoadVehicleTable to reject the whole file; the dataset is cleared first since it is
            // static and still holds earlier rows.
            Sample.SetCell(input + "Market.xls", "Vehicle", 0, 17, "CO2");
            DataHandler.dsVGHG.Clear();
            InvalidFileException e = Assert.Throws<InvalidFileException>(() => new DataHandler().LoadVehicleTable(input + "Market.xls"));
            Assert.Equal("Invalid Market File.", e.Message);
            Sample.SetCell(input + "Scenario.xls", "Scenarios", 0, 8, "Trade");
            Assert.Throws<InvalidFileException>(() => new DataHandler().LoadScenarioTable(input + "Scenario.xls"));
        }

        [Fact]
        public void ABlankReferenceCellWarnsAndCountsAsZero()
        {
            string input = Sample.Input();
            // A blank cell reaches the table as DBNull, because the provider only writes non-empty
            // text into a row.
            Sample.SetCell(input + "Reference.xls", "Vehicle Age", 3, 2, null);
            DataHandler.dsVGHG.Clear();
            Flags.DataWarning = false;
            new DataHandler().LoadVehicleUseTable(input + "Reference.xls");
            Assert.True(Flags.DataWarning);
            // The blank does not drop the row: all 20 rows load, DataWarning is set and the trace
            // names row 3, and only that car value reads as 0 while its neighbours stay positive.
            Assert.Equal(20, DataHandler.dsVGHG.VehicleUse.Rows.Count);
            Model.VehicleUse vu = new Model.VehicleUse();
            Assert.Equal(0, vu.carVMT[3]);
            Assert.True(vu.carVMT[2] > 0 && vu.truckVMT[3] > 0);
            Assert.Contains("Reference.xls File has a blank in row 3", File.ReadAllText(Common.TraceLogger.l.FileName));
        }
    }
}
