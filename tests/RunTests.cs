/*
 * Runs the sample scenarios through Driver and checks the scenario log text, the static Summary
 * arrays and the step and cycle result rows: which packages are applied, when they stop, how the
 * trading limit bounds a fleet, and how an unparsable number halts a scenario. Each Sample.Run
 * clears the dataset first, so result rows always belong to the last scenario run.
 */
using System.IO;
using System.Linq;
using DataAccess;
using Persistent;
using Xunit;

namespace Tests
{
    public class RunTests
    {
        /// <summary>
        /// Manufacturer and Cycle are both text columns, so the cycle is passed as "1", not a
        /// number.
        /// </summary>
        private static VGHGDS.StepResultRow[] Steps(string mfr, string cycle)
        {
            return DataHandler.dsVGHG.StepResult.Rows.Cast<VGHGDS.StepResultRow>().Where(r => r.Manufacturer == mfr && r.Cycle == cycle).ToArray();
        }

        [Fact]
        public void RunningBothSampleScenariosLogsEachMakerAndSetsTheSummary()
        {
            string input = Sample.Input();
            Summary.clear();
            // Each log file is named after its scenario, Combined Fleet for 1 and Cars and Trucks
            // for 2.
            string log1 = File.ReadAllText(Sample.Run(input, 1) + "Combined Fleet.log");
            string log2 = File.ReadAllText(Sample.Run(input, 2) + "Cars and Trucks.log");

            Assert.Contains("Cycle 1  Alpha Motors     fleet A    target   265.00  start   298.79", log1);
            // The log has fixed-width columns; the pattern only fixes Beta's final cycle 2 average
            // between 300.00 and 399.99, above its 245.00 target, with "met no".
            Assert.Matches(@"Cycle 2  Beta Trucks      fleet A    target   245.00  start   425.33  final   3\d\d\.\d\d  met no ", log1);
            Assert.Matches(@"Cycle 1  Alpha Motors     fleet C\+T  target +\d+\.\d\d  start   300\.03  final +2\d\d\.\d\d  met yes", log2);
            Assert.Contains("Scenario finished.", log2);
            Assert.True(Summary.srunstatus[1] && Summary.srunstatus[2]);
            Assert.Equal("Alpha Motors", Summary.smfr[1, 2]);
            Assert.True(Summary.sCO2avg[2, 0, 1, 1] <= 265 && Summary.sCO2avg[2, 0, 1, 1] < 298.79);
            Assert.NotEqual(Summary.sCO2avg[2, 0, 1, 1], Summary.sCO2avg[2, 0, 1, 2]);
            // The dataset was cleared when scenario 2 was loaded, so all 8 cycle result rows come
            // from that run; the trading test below finds 4 of them for Alpha Motors.
            Assert.Equal(8, DataHandler.dsVGHG.CycleResult.Rows.Count);
        }

        [Fact]
        public void ANumberThatPassesTheCharacterScreenButDoesNotParseHaltsTheScenario()
        {
            string input = Sample.Input();
            // Row 2 of the Scenarios sheet is scenario 2; "2.5" for Cycles and "1.2.3" for
            // TradeLimit contain only digits and dots, so they pass the character screen but still
            // fail to parse, which sets Fatal and halts the run.
            Sample.SetCell(input + "Scenario.xls", "Scenarios", 2, 7, "2.5");
            Sample.SetCell(input + "Scenario.xls", "Scenarios", 2, 8, "1.2.3");
            string log = File.ReadAllText(Sample.Run(input, 2) + "Cars and Trucks.log");
            Assert.Contains("Scenario halted by data errors", log);
            Assert.True(Flags.Fatal);
            string trace = File.ReadAllText(Common.TraceLogger.l.FileName);
            Assert.Contains("variable(Cycles)  value:2.5: is not a number.", trace);
            Assert.Contains("variable(TradeLimit)  value:1.2.3: is not a number.", trace);
        }

        [Fact]
        public void PackagesStopOnceTheTargetIsMet()
        {
            Sample.Run(Sample.Input(), 1);
            VGHGDS.StepResultRow[] steps = Steps("Alpha Motors", "1");
            Assert.True(steps.Length > 1);
            // The step before the last is still above the 265 target and the last is at or below
            // it, so packages are added until the average first meets the target and no further.
            Assert.True(double.Parse(steps[steps.Length - 2].MfrCo2avg) > 265);
            Assert.True(double.Parse(steps[steps.Length - 1].MfrCo2avg) <= 265);
        }

        [Fact]
        public void APackageWithABlankValueIsNeverApplied()
        {
            // The Beta vehicles have no values for packages 4 and 5, which rank last, as rows 4 and 5.
            Sample.Run(Sample.Input(), 1);
            VGHGDS.StepResultRow[] steps = Steps("Beta Trucks", "1");
            // Beta Trucks takes 9 steps in cycle 1, all with packages 1 to 3.
            Assert.Equal(9, steps.Length);
            Assert.All(steps, r => Assert.InRange(int.Parse(r.TechPackNo), 1, 3));
        }

        [Theory]
        [InlineData("5")]
        [InlineData("0")]
        public void TheTradingLimitBoundsHowFarAFleetStaysAboveItsTarget(string limit)
        {
            string input = Sample.Input();
            Sample.Load(input, "Scenario.xls", 2);
            // The limit is changed in the loaded dataset rather than in the workbook, and
            // Driver.Go is called directly, because Sample.Run would reload the workbook and undo
            // the change.
            DataHandler.dsVGHG.Scenario.FindByID("2").TradeLimit = limit;
            Directory.CreateDirectory(input + "t");
            Scenario.scenarioPath = input + "t/";
            new ClientUI.Driver().Go(2);
            VGHGDS.CycleResultRow[] alpha = DataHandler.dsVGHG.CycleResult.Rows.Cast<VGHGDS.CycleResultRow>().Where(r => r.Manufacturer == "Alpha Motors").ToArray();
            Assert.Equal(4, alpha.Length);
            foreach (VGHGDS.CycleResultRow r in alpha)
            {
                double avg = r.FleetType == "C" ? r.CarcyCo2avg : r.TrkcyCo2avg, trg = r.FleetType == "C" ? r.CarcyCo2trg : r.TrkcyCo2trg;
                // Averages are compared with 0.005 of slack, half a unit in the second decimal.
                // With limit 0 each fleet must meet its own target; with 5 a fleet may exceed it
                // by up to 5, but the combined fleet must always meet the combined target.
                Assert.True(avg <= trg + double.Parse(limit) + 0.005, r.FleetType + " " + avg + " > " + trg);
                Assert.True(r.CmbcyCo2avg <= r.CmbcyCo2trg + 0.005);
            }
            // With limit 5 at least one car row must end above its own target, so the limit is
            // actually used and not merely allowed.
            if (limit == "5") Assert.Contains(alpha, r => r.FleetType == "C" && r.CarcyCo2avg > r.CarcyCo2trg);
        }
    }
}
