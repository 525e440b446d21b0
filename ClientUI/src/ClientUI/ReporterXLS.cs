using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using Common;
using Persistent;

namespace ClientUI
{
    /// <summary>
    /// The scenario summary: SummaryOutputResults.xls in the Output folder beside the program, where
    /// frmData's copy step looks for it.
    /// </summary>
    public class ReporterXLS
    {
        private static readonly string[] fleetNames = { "C", "T", "All" };

        /// <summary>
        /// Writes each maker's sales, costs, target and average CO2 by cycle and fleet from
        /// Persistent.Summary, the scenarios that ran side by side.
        /// </summary>
        public void CompareOutput()
        {
            string dir = Path.Combine(Application.StartupPath, "Output");
            Directory.CreateDirectory(dir);
            List<object[]> rows = new List<object[]>();
            for (int m = 1; m < Summary.MAXMFR; m++)
                for (int ci = 0; ci < Summary.numCycles; ci++)
                    for (int f = 0; f < 3; f++)
                        for (int s = 0; s < Summary.MAXSCEN; s++)
                        {
                            if (!Summary.srunstatus[s] || Summary.smfr[m, s] == null || Summary.smfr[m, s] == " " || Summary.ssales[f, ci, m, s] == 0) continue;
                            rows.Add(new object[] { Summary.smfr[m, s], ci + 1, fleetNames[f], s, Summary.ssales[f, ci, m, s],
                                Summary.sTotCost[f, ci, m, s], Summary.sTechCost[f, ci, m, s], Summary.sCO2trg[f, ci, m, s],
                                Summary.sCO2avg[f, ci, m, s], Summary.skWhMiavg[f, ci, m, s] });
                        }
            new Workbook().WriteTable(Path.Combine(dir, "SummaryOutputResults.xls"), "Summary",
                new[] { "Manufacturer", "Cycle", "Fleet", "Scenario", "Sales", "Total Tech Cost", "Tech Cost per Vehicle", "CO2 Target", "CO2 Average", "kWh/mi Average" }, rows);
        }
    }
}
