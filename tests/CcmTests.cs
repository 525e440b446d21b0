/*
 * Tests the CCMInterface steps that sit around a scenario run: the convergence check that traces
 * every maker and fleet against its target and stops at the iteration limit, writing the CCM input
 * workbook, and copying the market file of a scenario named in the scenario table. Each test
 * builds its own copy of the sample Input folder through Sample.Input, and the convergence test
 * runs scenario 2 first so that results exist to compare.
 */
using System.IO;
using System.Linq;
using CCM;
using Common;
using NPOI.SS.UserModel;
using Xunit;

namespace Tests
{
    public class CcmTests
    {
        [Fact]
        public void TestConvergeReportsEachMakerAndFleetAndStopsAtTheIterationLimit()
        {
            // Both Convergence lists are cleared before the run so that lists left by an earlier
            // test cannot reach testConverge; after the call both getters are expected to return
            // null again.
            Convergence.RemoveCRList();
            Convergence.RemoveCRTList();
            Sample.Run(Sample.Input(), 2);
            CCMInterface ccm = new CCMInterface();
            // With a limit of 2 and iteration 1, testConverge returns false because Beta Trucks
            // misses its truck target; at iteration 2 the limit is reached and it returns true
            // whatever the targets.
            ccm.setmaxIterations(2);
            ccm.currentIteration = 1;
            // The trace log is appended by every test, so its length before the call is kept (0
            // when it does not exist yet) and only the text after that offset is searched.
            long start = File.Exists(TraceLogger.l.FileName) ? new FileInfo(TraceLogger.l.FileName).Length : 0;
            Assert.False(ccm.testConverge());
            string trace = File.ReadAllText(TraceLogger.l.FileName).Substring((int)start);
            Assert.Contains("For Manufacturer Alpha Motors Fleet type C Is Target Met ", trace);
            Assert.Contains("For Manufacturer Beta Trucks Fleet type T Is Target Met False by -", trace);
            Assert.Contains("For Manufacturer Alpha Motors Is Target Met True by ", trace);
            Assert.Null(Convergence.GetCRList());
            Assert.Null(Convergence.GetCRTList());
            ccm.currentIteration = 2;
            Assert.True(ccm.testConverge());
            ccm.setmaxIterations(0);
        }

        [Fact]
        public void CreateCCMInputsWritesSheetCCM1WithItsHeaders()
        {
            string dir = Sample.Input();
            // createCCMInputs writes under Scenario.scenarioPath, so pointing it at the copied
            // input folder puts BaseCCMInputs.xls there and not in a shared folder.
            DataAccess.Scenario.scenarioPath = dir;
            new CCMInterface().createCCMInputs("Base");
            ISheet sheet = Sample.Sheet(dir + "BaseCCMInputs.xls");
            Assert.Equal("CCM_1", sheet.SheetName);
            Assert.Equal(new[] { "Index No", "Manufacturer", "Model", "Vehicle Type No", "Vehicle Class", "Baseline Sales", "Annual Sales", "Baseline Co2" },
                sheet.GetRow(0).Cells.Select(c => c.StringCellValue));
        }

        [Fact]
        public void CreateRevisedMarketfileCopiesTheMarketFileOfAKnownScenarioOnly()
        {
            string input = Sample.Input();
            // Load resets all Persistent.Flags to false, so the Severe flag checked below can only
            // have been set by the call for scenario 9.
            Sample.Load(input, "Scenario.xls", 1);
            string output = input + "o/";
            Directory.CreateDirectory(output);
            // Scenario 9 is not in the sample scenario table, so nothing is copied, Severe is
            // raised and the trace names the scenario; scenario 2 is, and its Market.xls is copied
            // byte for byte.
            new CCMInterface().createRevisedMarketfile(9, input, output);
            Assert.Empty(Directory.GetFiles(output));
            Assert.True(Persistent.Flags.Severe);
            Assert.Contains("The revised market file of scenario 9 was not copied", File.ReadAllText(TraceLogger.l.FileName));
            new CCMInterface().createRevisedMarketfile(2, input, output);
            Assert.Equal(File.ReadAllBytes(input + "Market.xls"), File.ReadAllBytes(output + "Market.xls"));
        }
    }
}
