/*
 * Provides the steps an iteration loop calls for CCM: writing an input workbook for a scenario,
 * copying a scenario's market file between folders, running the step, and checking convergence.
 * All iteration settings live in static fields, so every instance sees the same maximum, current
 * iteration, target and iterate flag. setmaxIterations sets the limit and the iterate flag.
 * testConverge logs results from the Convergence lists, clears each list it reads, and returns
 * true once the current iteration reaches the maximum.
 */
using System;
using System.IO;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using System.Collections.Generic;
using System.Linq;
using System.Data.Common;
using DataAccess;
using Common;
using ClientUI;

namespace CCM
{
   public class CCMInterface
   {
        /// <summary>
        /// Static, so these values are shared by every CCMInterface instance; setting
        /// currentIteration through one instance changes it for all.
        /// </summary>
        static int _maxIterations;
        static int _currentIteration;
        static double _convergenceTarget;
        static bool _CCMIterate;

        // Sample call to component
        public bool testConverge()
        {
            // Logs the lowest target value per manufacturer and fleet type, then per manufacturer
            // alone, and returns only whether the iteration limit is reached; whether targets were
            // met does not affect the return value.
            TraceLogger.l.TraceError("Executing dummy call to testConverge.  The current iteration is " + this.currentIteration.ToString());
            List<Convergence> CRlistf = Convergence.GetCRList();
            if (CRlistf != null)
            {
                // Grouping on the (Fleettype, Mfname) pair yields one key per distinct
                // combination, and each key comes from an existing record, so the Min and First
                // queries below always find at least one match.
                var CR_Distrecords = from CRList in CRlistf
                                     group CRList by new
                                     {
                                         CRList.Fleettype,
                                         CRList.Mfname
                                     } into myGroup

                                     select new { fleettype = myGroup.Key.Fleettype, mfname = myGroup.Key.Mfname };

                foreach (var CR_RecordList in CR_Distrecords.Distinct())
                {
                    var CR_MinTargetval = (from CRlist in CRlistf
                                           where CRlist.Fleettype == CR_RecordList.fleettype
                                           && CRlist.Mfname==CR_RecordList.mfname
                                           select CRlist.Targetval).Min();

                    // Takes the Targetmet flag of the first record holding that minimum, so list
                    // order decides between ties; e.g. values 3.2 and 1.5 for one pair log 1.5
                    // with the flag of the 1.5 record.
                    var CR_MinTargetmet = (from CRlist in CRlistf
                                           where CRlist.Fleettype == CR_RecordList.fleettype
                                           && CRlist.Mfname == CR_RecordList.mfname
                                           && CRlist.Targetval == CR_MinTargetval
                                           select CRlist.Targetmet).First();

                    TraceLogger.l.TraceError("For Manufacturer " + CR_RecordList.mfname + " Fleet type " + CR_RecordList.fleettype + " Is Target Met " + CR_MinTargetmet + " by " + CR_MinTargetval);
                }
                // Runs only when a list was returned, after every group in it has been logged.
                Convergence.RemoveCRList();
            }

            List<Convergence> CRTlistf = Convergence.GetCRTList();
            if (CRTlistf != null)
            {
                // Same reduction as above but keyed by manufacturer alone, so all fleet types of a
                // manufacturer compete for the minimum.
                var CRT_Distrecords = from CRTList in CRTlistf
                                      group CRTList by new
                                      {
                                          CRTList.Mfname
                                      } into myGroup

                                      select new { mfname = myGroup.Key.Mfname };

                foreach (var CRT_RecordList in CRT_Distrecords.Distinct())
                {
                    var CRT_MinTargetval = (from CRTlist in CRTlistf
                                           where CRTlist.Mfname == CRT_RecordList.mfname
                                           select CRTlist.Targetval).Min();

                    var CRT_MinTargetmet = (from CRTlist in CRTlistf
                                           where CRTlist.Mfname == CRT_RecordList.mfname
                                           && CRTlist.Targetval == CRT_MinTargetval
                                           select CRTlist.Targetmet).First();

                    TraceLogger.l.TraceError("For Manufacturer " + CRT_RecordList.mfname + " Is Target Met " + CRT_MinTargetmet + " by " + CRT_MinTargetval );
                }
                Convergence.RemoveCRTList();
            }

            bool maxIterationsReached;

            // With maxIterations 3, iterations 0 to 2 return false and 3 returns true; if
            // setmaxIterations rejected its input the maximum is 0, so any non-negative iteration
            // returns true at once.
            if (this.currentIteration < this.maxIterations)
            {
                maxIterationsReached = false;
            }
            else
            {
                maxIterationsReached = true;
            }

            return maxIterationsReached;
        }

        // Sample call to component
        public void createCCMInputs(string scenarioname)
        {
            TraceLogger.l.TraceError("Executing dummy call to createCCMInputs.  The current iteration is " + this.currentIteration.ToString());

                // swb starts at its default value and is passed by ref so CreateWorkbook can set
                // the workbook, fonts and current sheet fields used below.
                Workbook wb= new Workbook ();
                Workbook.swb swb;
                swb = default(Workbook.swb);

                string s = Scenario.scenarioPath;
                // The file name joins scenarioPath, the scenario name and CCMInputs.xls with no
                // separator added, e.g. scenario Base gives scenarioPath followed by
                // BaseCCMInputs.xls.
                wb.CreateWorkbook(ref swb, s + scenarioname + "CCMInputs.xls", scenarioname, "OMEGA CCM Input File", "Example Modeling Group");
                string sheetname;

                sheetname = "CCM_1";
                // If CreateWorkbook left CCM_1 as the current sheet it is reused without a new
                // header; otherwise the sheet is created with eight header cells and data rows
                // start at row 1, below the header.
                if (sheetname == swb.current_sheet)
                {

                    swb.ws = (HSSFSheet)swb.wb.GetSheet(sheetname);
                }
                else
                {
                    // Create the CCM data sheet

                    string[] colNames;
                    colNames = new string[] {"Index No", "Manufacturer", "Model","Vehicle Type No","Vehicle Class", "Baseline Sales", "Annual Sales", "Baseline Co2"};

                    swb.ws = (HSSFSheet)swb.wb.CreateSheet( sheetname);
                    swb.ws.SetColumnWidth(2, 5000);
                    swb.ws.SetColumnWidth(25, 3000);
                    swb.current_sheet = sheetname;
                    //Create the header row
                    NPOI.HSSF.UserModel.HSSFRow headerrow = (NPOI.HSSF.UserModel.HSSFRow)swb.ws.CreateRow(0);
                    // The 70-point height goes with the CG9rotate style set on each header cell.
                    headerrow.HeightInPoints = 70;

                    for (int j = 0; j < colNames.Length; j++)
                    {
                        NPOI.SS.UserModel.ICell cell = headerrow.CreateCell(j);

                        cell.SetCellValue(colNames[j]);
                        cell.CellStyle = swb.font.CG9rotate;
                    }
                    // Initialize current row
                    swb.current_row = 1;
                }
                // Reached from both branches, so the workbook is closed whether the sheet was
                // reused or created.
                wb.CloseXLS(swb);


        }

        // Sample call to component
        public void runCCM()
        {
            // Only writes a trace entry; nothing else is run here.
            TraceLogger.l.TraceError("Executing dummy call to runCCM.  The current iteration is " + this.currentIteration.ToString());
        }

        // Sample call to component
        public void createRevisedMarketfile(int scenario_id, string input_path, string output_path)
        {
            string sInputFile = String.Empty;
            string sOutputFile = String.Empty;

            // A failure looking up the scenario or copying the file is logged, sets
            // Persistent.Flags.Severe and ends the method before the final trace entry.
            try
            {
                // Get the revised market file
                DataAccess.Scenario s = new Scenario();
                s.GetById(scenario_id);
                 // Both paths are plain concatenations, so each folder path needs its trailing
                 // separator; the same market file name is used on both sides.
                 sInputFile = input_path + s.marketFile;
                 sOutputFile = output_path + s.marketFile;

                // Copy the revised market file to use with the omega run
                IOManager.CopyFile(sInputFile, sOutputFile);

            }
            catch (Exception e)
            {
                TraceLogger.l.TraceError("\tERROR: The revised market file of scenario " + scenario_id + " was not copied: " + e.Message);
                Persistent.Flags.Severe = true;
                return;
            }

             TraceLogger.l.TraceError("Executing dummy call to createRevisedMarketfile.  The current iteration is " + this.currentIteration.ToString());
        }

        public void setmaxIterations(int mi)
        {
            // Accepts 1 through 100 and turns iteration on; anything else, e.g. 0 or 150, sets the
            // maximum to 0 and turns iteration off.
            if (mi > 0 && mi <= 100)
            {
                _maxIterations = mi;
                _CCMIterate = true;
            } 
            else 
            {
                _maxIterations = 0;
                _CCMIterate = false;
            }
        }

        /// <summary>
        /// Read-only; only setmaxIterations changes it, together with CCMIterate, so the two stay
        /// consistent.
        /// </summary>
        public int maxIterations
        {
            get { return _maxIterations; }
        }

        public int currentIteration
        {
            get { return _currentIteration; }
            set { _currentIteration = value; }
        }

        /// <summary>
        /// Stored and returned as set; nothing in this class compares results against it.
        /// </summary>
        public double convergenceTarget
        {
            get { return _convergenceTarget; }
            set { _convergenceTarget = value; }
        }

        public bool  CCMIterate
        {
            get { return _CCMIterate ; }
        }

   }

}
