/*
 * Loads a scenario workbook and the input workbooks it links to into the shared DataHandler.dsVGHG
 * dataset, shows its scenario, vehicle and tech pack tables in three grids, and runs the
 * scenarios. Opening a file sets inputPath to that file's folder and loads scenario 1. A run then
 * calls BuildDataSet again for each scenario ID and gives each run a fresh folder under outputPath
 * before calling Driver.Go. Afterwards it can move those folders to the configured output
 * directory. BuildDataSet clears the shared dataset on every call and sets scenarioLoaded only at
 * its very end, so callers check that flag before using the data. The Log menu items mirror
 * "y"/"n" strings in the application settings, which are read at load and saved on each click.
 */
using System;
using System.IO;
using System.Drawing;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;
using System.Xml.Xsl;
using System.Globalization;
using System.Collections.Generic;

using Common;
using DataAccess;
using Persistent;


namespace ClientUI
{
    public class frmData : Form
    {
    
        /// <summary>
        /// Output folder of the current run. picRun_Click sets it per iteration, and
        /// copyFilesToOutputDirectory replaces it with each destination folder. DisplayLogFile and
        /// GenerateSummaryOutputResultsFile read it.
        /// </summary>
        private string scenarioPath;
        /// <summary>
        /// Full path of the chosen workbook. It stays empty until a file is picked, and
        /// mnuFOpen_Click loads nothing while it is empty.
        /// </summary>
        private string scenarioFile = "";
        /// <summary>
        /// Set by BuildDataSet from the scenario record, cut to at most 24 characters. It is used
        /// both as the run's output subfolder name and as the log file's base name.
        /// </summary>
        private string scenarioName = "";
        /// <summary>
        /// Set by BuildDataSet: true only when every file of the scenario loaded.
        /// </summary>
        private bool scenarioLoaded;
        /// <summary>
        /// Recreated at the start of every run. GenerateOutputFiles merges cycle results into it,
        /// and GenerateSummaryOutputResultsFile adds the scenario table and writes it out.
        /// </summary>
        private DataSet SummaryOutputDataSet;
        /// <summary>
        /// Parallel to ScenarioNameList: entry i of each list describes the same run folder.
        /// copyFilesToOutputDirectory pairs them by index.
        /// </summary>
        private List<string> FilepathList;
        private List<string> ScenarioNameList;
        /// <summary>
        /// Replaced by the opened file's folder in mnuFOpen_Click. BuildDataSet resolves every
        /// linked input file against it.
        /// </summary>
        string inputPath = Application.StartupPath + @"\Input\";
        /// <summary>
        /// Working output root under the program folder. Run folders are created here first and
        /// only later moved to the configured output directory.
        /// </summary>
        string outputPath = Application.StartupPath + @"\Output\";
        private string xmlFile = "-";
     
        /// <summary>
        /// Set to the length of the ID array, including element 0, which the run loop skips. It is
        /// a float so that the division in updateProgressBar keeps its fraction.
        /// </summary>
        private float numberOfScenarios;

        private System.Windows.Forms.DataGridView grdV;
        private System.Windows.Forms.DataGridView grdS;
        private System.Windows.Forms.PictureBox picRun;
        private System.Windows.Forms.MenuStrip mstMain;
        private System.Windows.Forms.ToolStripMenuItem mnuF;
        private System.Windows.Forms.ToolStripMenuItem mnuFNew;
        private System.Windows.Forms.ToolStripMenuItem mnuFOpen;
        private System.Windows.Forms.ToolStripSeparator toolStripSep0;
        private System.Windows.Forms.ToolStripMenuItem mnuFSave;
        private System.Windows.Forms.ToolStripMenuItem mnuFVisualize;
        private System.Windows.Forms.ToolStripSeparator toolStripSep1;
        private System.Windows.Forms.ToolStripMenuItem mnuFPrint;
        private System.Windows.Forms.ToolStripMenuItem mnuFPrintPreview;
        private System.Windows.Forms.ToolStripSeparator toolStripSep2;
        private System.Windows.Forms.ToolStripMenuItem mnuFExit;
        private System.Windows.Forms.ToolStripMenuItem mnuH;
        private System.Windows.Forms.ToolStripMenuItem mnuHContent;
        private System.Windows.Forms.ToolStripMenuItem mnuHIndex;
        private System.Windows.Forms.ToolStripMenuItem mnuHSearch;
        private System.Windows.Forms.ToolStripSeparator toolStripSep;
        private System.Windows.Forms.ToolStripMenuItem mnuHAbout;
        private System.Windows.Forms.DataGridView grdT;
        private System.Windows.Forms.OpenFileDialog ofdD;
        private System.Windows.Forms.StatusStrip sstS;
        private System.Windows.Forms.ToolStripStatusLabel sstP1;
        private System.Windows.Forms.Label lblOutputDir;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem outputFileToToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuL;
        private System.Windows.Forms.ToolStripMenuItem logVehSteps;
        private System.Windows.Forms.ToolStripMenuItem logTechPackSfx;
        private System.Windows.Forms.ToolStripMenuItem logTechPackSales;
        private System.Windows.Forms.ToolStripMenuItem logCycleResults;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem summaryOutputResultsMenuItem;
        private System.Windows.Forms.ProgressBar progressBar;
        private Label lblInputDir;
        private Label outputDirectoryValue;
        private Label scenarioFileValue;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem ArrayValueMenuItem;
        private ToolStripMenuItem ResultsMenuItem;
        private System.ComponentModel.IContainer components = null;
        private ToolStripMenuItem vhfinalMenuItem;
        private ToolStripMenuItem vhstepsMenuItem;
        
        /// <summary>
        /// Only builds the controls. Data and settings are applied later, in the Load handler.
        /// </summary>
        public frmData()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Sets the title from assembly info, starts the run picture blue and disabled, and syncs
        /// each Log menu check mark with its setting. A check is set when the setting equals "y" in
        /// any case; any other value clears it. ToLower is called on each setting, so each must be
        /// non-null.
        /// </summary>
        private void frmData_Load(object sender, System.EventArgs e)
        {
            AssemblyInfo ai = new AssemblyInfo();

            int versionIndex = ai.Version.LastIndexOf("."); 

            this.Text = ai.Title + " - " + ai.Version.Substring(0,versionIndex);
            picRun.Image = global::ClientUI.Properties.Resources.blue_car;
            picRun.Enabled = false;

            outputDirectoryValue.Text = Properties.Settings.Default.OutputDirectory;

            string algVehSteps = Properties.Settings.Default.log_vehsteps;
            string algTechPacksfx = Properties.Settings.Default.log_techpacksfx;
            string algTechPackSales = Properties.Settings.Default.log_techpacksales;
            string algCycleResults = Properties.Settings.Default.log_cycleresults;
            string algSummaryResults = Properties.Settings.Default.summary_output_results;
            string algArrayValues = Properties.Settings.Default.log_ArrayValues;
            string algResults = Properties.Settings.Default.log_results;
            string algVHfinal = Properties.Settings.Default.log_vhfinal;
            string algVHsteps = Properties.Settings.Default.log_vhsteps;

            if (algVehSteps.ToLower().Equals("y")) logVehSteps.Checked = true;
            else logVehSteps.Checked = false;

            if (algTechPacksfx.ToLower().Equals("y")) logTechPackSfx.Checked = true;
            else logTechPackSfx.Checked = false;

            if (algTechPackSales.ToLower().Equals("y")) logTechPackSales.Checked = true;
            else logTechPackSales.Checked = false;

            if (algCycleResults.ToLower().Equals("y")) logCycleResults.Checked = true;
            else logCycleResults.Checked = false;

            if (algSummaryResults.ToLower().Equals("y")) summaryOutputResultsMenuItem.Checked = true;
            else summaryOutputResultsMenuItem.Checked = false;

            if (algArrayValues.ToLower().Equals("y")) ArrayValueMenuItem.Checked = true;
            else ArrayValueMenuItem.Checked = false;

            if (algResults.ToLower().Equals("y")) ResultsMenuItem.Checked = true;
            else ResultsMenuItem.Checked = false;

            if (algVHfinal.ToLower().Equals("y")) vhfinalMenuItem.Checked = true;
            else vhfinalMenuItem.Checked = false;

            if (algVHsteps.ToLower().Equals("y")) vhstepsMenuItem.Checked = true;
            else vhstepsMenuItem.Checked = false;

        }

        /// <summary>
        /// On Cancel, scenarioFile keeps its earlier value, so a previously opened file is reloaded
        /// and the grids rebound. With none, nothing loads. Summary.clear() runs before the dialog,
        /// whatever the user picks.
        /// </summary>
        private void mnuFOpen_Click(object sender, System.EventArgs e)
        {
            // Reset drops the settings from the last use before they are set again below.
            ofdD.Reset();

            ofdD.Title = "Open Scenario File";
            ofdD.Filter = "Excel files (*.xls)|*.xls";
            Summary.clear();

            ofdD.DefaultExt = "xls";
            ofdD.InitialDirectory = inputPath;
            ofdD.Multiselect = false;
            ofdD.RestoreDirectory = true;

            if (ofdD.ShowDialog() == DialogResult.OK)
            {
                scenarioFile = ofdD.FileName;
                int index = scenarioFile.LastIndexOfAny(new char[] { '\\', '/' }) + 1;
                // inputPath becomes the chosen file's folder with its trailing separator, so
                // "C:\data\run.xls" gives "C:\data\" and "/data/run.xls" gives "/data/". The
                // linked reference, fuel, market and tech files are resolved against it.
                inputPath = scenarioFile.Substring(0, index);
            }
            
            ofdD.RestoreDirectory = true;

            if (scenarioFile.Length > 0)
            {
                // Lets the form repaint after the dialog closes, before the long load starts.
                Application.DoEvents();
                this.Cursor = Cursors.WaitCursor;
                // Scenario ID 1 is loaded for display; the grids are bound to the dataset's tables
                // after it is filled.
                BuildDataSet(scenarioFile, 1);
                grdS.DataSource = DataHandler.dsVGHG.Scenario;
                grdV.DataSource = DataHandler.dsVGHG.Vehicle;
                // Runs after binding because the columns it indexes come from the bound tables. It
                // also selects row 0 of each grid that has one.
                ConfigureGrids();
                grdT.DataSource = DataHandler.dsVGHG.TechPack;
                ConfigureGrid();
                // Running is allowed only when both the vehicle and tech pack tables have rows. A
                // failed load leaves the cleared dataset, and so leaves the run picture blue and
                // disabled.
                if (DataHandler.dsVGHG.Vehicle.Rows.Count > 0 && DataHandler.dsVGHG.TechPack.Rows.Count > 0)
                {
                    picRun.Image = global::ClientUI.Properties.Resources.green_car;
                    picRun.Enabled = true;
                }
                else
                {
                    picRun.Image = global::ClientUI.Properties.Resources.blue_car;
                    picRun.Enabled = false;
                }
                this.Cursor = Cursors.Default;
                scenarioFileValue.Text = scenarioFile;
            }
        }

        private void mnuFExit_Click(object sender, System.EventArgs e)
        {
            Application.Exit();
        }

        /// <summary>
        /// Applies the XSLT in xslFile to xmlFile and writes outFile. A missing stylesheet or an
        /// XSLT error is shown in a message box and the method returns normally, so callers can't
        /// tell it failed. Other exceptions propagate.
        /// </summary>
        private void TransformXml(string xmlFile, string xslFile, string outFile)
        {
            // Create a XslCompiledTransform.   	
            XslCompiledTransform xslt = new XslCompiledTransform();

            // Load the style sheet.  	
            try
            {
                xslt.Load(xslFile);

                // Transform the file.  	
                xslt.Transform(xmlFile, outFile);
            }
            catch (FileNotFoundException)
            {
                MessageBox.Show(xslFile + " was not found!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (XsltException xe)
            {
                MessageBox.Show(xe.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
            }
        }

        /// <summary>
        /// Runs every scenario after element 0 of the ID array, in array order, then reports the
        /// worst flag raised. Each scenario is reloaded through BuildDataSet, so Driver.Go sees
        /// only that scenario's data. With 4 IDs, x runs 1 to 3 and the status shows "1 / 3" up to
        /// "3 / 3".
        /// </summary>
        private void picRun_Click(object sender, System.EventArgs e)
        {

            progressBar.Visible = true;
            progressBar.Value = 0;
            
            // Each Global.sw.Start is matched by a Stop with the identical label string, which is
            // how the timings are paired.
            Global.sw.Start("10 - All scenarios execution");
            this.Cursor = Cursors.WaitCursor;
            ReporterXLS reporter = new ReporterXLS();
            Scenario sc = new Scenario();
            Driver driver = new Driver();

            //create a dataset for our summary output results file in case it is needed
            SummaryOutputDataSet = new DataSet();
            FilepathList = new List<string>();
            ScenarioNameList = new List<string>();

            //Clear the scenario halt flag.
            Flags.Halt_Scenario = false;

            //Clear the scenario error level flags.
            Flags.Severe = false;
            Flags.Fatal = false;
            Flags.DataWarning = false;
            Flags.Warning = false;

            // Element 0 of this array is never run by the loop below, which starts at index 1.
            int[] ids = sc.GetIDs();

            numberOfScenarios = ids.Length;

            CCM.CCMInterface ccm = new CCM.CCMInterface();
            ccm.setmaxIterations(0);


            // numberOfScenarios counts element 0 too, so the progress fraction reaches 1 on the
            // last scenario, when x + 1 equals ids.Length.
            for (int x = 1; x < ids.Length; x++)
            {

                ccm.currentIteration = 0;
                // Repeats a scenario while currentIteration is at most maxIterations. From the
                // second pass on it stops as soon as testConverge returns true.
                for (; ccm.currentIteration <= ccm.maxIterations; ccm.currentIteration++)
                {
                    if (ccm.currentIteration > 0 && ccm.testConverge()) break;

                    // Resets the status font to regular, because the end-of-run message below sets
                    // it bold.
                    sstS.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
                    sstS.ForeColor = Color.Black;
                    sstS.Items[0].Text = "Processing scenario " + System.Convert.ToString(x) + " / " + System.Convert.ToString(ids.Length - 1);
                    Application.DoEvents();
                    // Refills dsVGHG for this scenario ID and sets scenarioName and
                    // scenarioLoaded, which the next lines depend on.
                    BuildDataSet(scenarioFile, ids[x]);
                    // A scenario whose files did not all load is not run, and no folder is
                    // cleared for it.
                    if (!scenarioLoaded)
                    {
                        Flags.Fatal = true;
                        TraceLogger.l.TraceError("Scenario " + ids[x] + " was not run: its input files did not load.");
                        break;
                    }
                    // Started after the load check, so a scenario that failed to load is not
                    // timed.
                    Global.sw.Start("15 - Total for scenario: " + scenarioName);

                    //Setup the scenario output directory.
                    scenarioPath = outputPath + scenarioName + @"\";
                    // With outputPath "C:\App\Output\", scenario "Base" and iteration 2, the
                    // folder becomes "C:\App\Output\Base\interation002\". Without CCMIterate it is
                    // "C:\App\Output\Base\".
                    if (ccm.CCMIterate) scenarioPath = outputPath + scenarioName + @"\interation" + ccm.currentIteration.ToString("000") + @"\";
                    // Published through the static Scenario.scenarioPath, so other code writing
                    // this scenario's output uses the same folder.
                    Scenario.scenarioPath = scenarioPath;

                    // One entry per pass. With several iterations, one scenario name appears
                    // several times, once for each iteration folder.
                    FilepathList.Add(scenarioPath);
                    ScenarioNameList.Add(scenarioName);

                    // Any earlier contents of the folder are removed. Because names are cut to 24
                    // characters, two scenarios whose names share their first 24 characters use
                    // one folder, and the later run clears the earlier run's files.
                    if (System.IO.Directory.Exists(scenarioPath)) { IOManager.DeleteDirectory(scenarioPath); }
                    IOManager.CreateDirectory(scenarioPath);

                    driver.Go(ids[x]);
                    // With CCMIterate on, this pass's results feed CCM, and a revised market file
                    // is written using inputPath and the run folder before the next iteration.
                    if (ccm.CCMIterate)
                    {
                        ccm.createCCMInputs(scenarioName);
                        ccm.runCCM();
                        ccm.createRevisedMarketfile(ids[x], inputPath, scenarioPath);
                    }
                }

                Global.sw.Stop("15 - Total for scenario: " + scenarioName);

                // Fills the first half of the bar. See updateProgressBar for the numbers.
                updateProgressBar(x + 1);

            }



            Global.sw.Start("80 - Generate summary xls");
            // Compared exactly with "y" here, while the other settings are compared ignoring case.
            if (Properties.Settings.Default.summary_output_results == "y") reporter.CompareOutput();
            Global.sw.Stop("80 - Generate summary xls");

            string outputDirectory = Properties.Settings.Default.OutputDirectory + @"\";

            // Copying happens only when the configured directory, with "\" appended and compared
            // ignoring case, differs from both ".\output\" and outputPath. For example,
            // "D:\Results" becomes "D:\Results\" and is copied to. A setting equal to outputPath
            // without its trailing separator is treated as the same folder and skips copying.
            if (!outputDirectory.ToLower().Equals(@".\output\") && !outputDirectory.ToLower().Equals(outputPath.ToLower()))
            {
                copyFilesToOutputDirectory();
            }
            else
            {
                progressBar.Value = 100;
            }

            string message;

            // ids.Length > 2 means more than one scenario ran, since element 0 is skipped, so the
            // message says "At least one".
            if (ids.Length > 2)
            {
                message = "At least one ";
            }
            else
            {
                message = "This ";
            }

            // Only the highest flag in the chain is reported, with its own colour. Lower flags
            // that were also set are not mentioned.
            if (Flags.Fatal == true)
            {
                sstS.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                message = message +  "scenario was not run due to errors.  See omega_trace_log.txt";
                sstS.Items[0].Text = message;
                sstS.ForeColor = Color.Red;
            }
            else if (Flags.Severe == true)
            {
                sstS.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                message = message +"scenario encountered Severe errors.  See omega_trace_log.txt";
                sstS.Items[0].Text = message;
                sstS.ForeColor = Color.Purple;
            }
            else if (Flags.DataWarning == true)
            {
                sstS.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                message = message +"scenario had serious data errors.  See omega_trace_log.txt";
                sstS.Items[0].Text = message;
                sstS.ForeColor = Color.Purple;
            }
            else if (Flags.Warning == true)
            {
                sstS.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                message = message +"scenario had warning messages.  See omega_trace_log.txt";
                sstS.Items[0].Text = message;
                sstS.ForeColor = Color.Blue;
            }
            else
            {
                sstS.Font = new Font("Verdana", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
                sstS.Items[0].Text = "Done.";
                sstS.ForeColor = Color.Black;
            }
            // The log opens only when exactly one scenario ran. scenarioName still holds that
            // scenario's name from the loop, and scenarioPath its folder, moved or not.
            if (ids.Length == 2)
            {
                DisplayLogFile();
              
            }

            // Reloads scenario 1 into the tables the grids are bound to, so the display returns to
            // the first scenario after the run.
            BuildDataSet(scenarioFile, 1);
            this.Cursor = Cursors.Default;
            Global.sw.Stop("10 - All scenarios execution");

            Global.sw.TraceElapsedTimes();

            progressBar.Visible = false;
        }

        /// <summary>
        /// Opens scenarioPath + scenarioName + ".log" in Notepad. For example, "D:\Results\Base\"
        /// and "Base" give "D:\Results\Base\Base.log".
        /// </summary>
        private void DisplayLogFile()
        {
            string logFile = scenarioName + ".log";


            // Quoted, so that a path with spaces or backslashes reaches the editor as one argument.
            System.Diagnostics.Process.Start("NotePad.exe", "\"" + scenarioPath + logFile + "\"");
        }

        /// <summary>
        /// Acts only when the summary setting is "y" in any case. It adds an Int32 "Order" column
        /// to the shared CycleResult table, numbers the rows 1 to n in their current order, and
        /// merges a copy into SummaryOutputDataSet, which picRun_Click must already have created.
        /// </summary>
        private void GenerateOutputFiles()
        {
            string logResults = Properties.Settings.Default.log_results;
            string logVhFinal = Properties.Settings.Default.log_vhfinal;
            string logVhSteps = Properties.Settings.Default.log_vhsteps;
            string outputSummary = Properties.Settings.Default.summary_output_results;

            if (outputSummary.ToLower().Equals("y"))
            {
                DataTable CycleResult = new DataTable();
                DataColumn dc = new DataColumn();
            
                CycleResult = DataHandler.dsVGHG.CycleResult;

                // Any exception from adding the column is ignored, so on a table that already has
                // "Order" the existing column is kept and only renumbered.
                try{  //this bit adds the order column to the cycle results
                dc.ColumnName = "Order";
                dc.DataType = System.Type.GetType("System.Int32");
               
                CycleResult.Columns.Add(dc);
                }catch(Exception){
                    //do nothing, if the order column already exists move along...
                }

                int rows = CycleResult.Rows.Count;
                for (int i = 0; i < rows; i++)
                {
                    // "order" finds the "Order" column because DataTable column lookup falls back
                    // to a case-insensitive match.
                    CycleResult.Rows[i]["order"] = i + 1;
                }

                SummaryOutputDataSet.Merge(CycleResult); //this adds the cycle result data to the dataset for later output.
            }
       
        
        }

        /// <summary>
        /// Double-clicking a scenario row header reloads the shared dataset for the ID in that
        /// row's first cell. The grids stay bound to the same tables and show the new data. Nothing
        /// happens when the scenario table is empty.
        /// </summary>
        private void grdS_RowHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (DataHandler.dsVGHG.Scenario.Rows.Count < 1) return;

            // The second argument is a caller label passed to ParseInt.
            int scenarioID = new ParseMethods().ParseInt(grdS.Rows[e.RowIndex].Cells[0].Value.ToString(), "grdS_RowHeaderMouseDoubleCLick");
            BuildDataSet(scenarioFile, scenarioID);
            // Moves the highlight from the row ConfigureGrids selected to the clicked row.
            grdS.Rows[0].Selected = false;
            grdS.Rows[e.RowIndex].Selected = true;
        }

        private void grdV_RowHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
        }

        //After a file load or a double click of a ID row we load our new data
        private void BuildDataSet(string scenarioFile, int scenarioID)
        {
            //clear the data set
            DataAccess.DataHandler.dsVGHG.Clear();
            // Cleared first, so every early return below leaves it false. Only a complete load of
            // the tech file sets it.
            scenarioLoaded = false;

            // Loads in a fixed order: the scenario workbook's own tables, then the scenario
            // record, which names the reference, fuel, market and tech files, each resolved
            // against inputPath. Any failure shows a message and stops, leaving the dataset only
            // partly filled.
            DataHandler dh = new DataHandler();

            try
            {
                // These three tables come from the scenario workbook itself. Only the three
                // exception types caught below are handled; any other exception propagates to the
                // caller.
                dh.LoadScenarioTable(scenarioFile);
                dh.LoadEconomicsTable(scenarioFile);
                dh.LoadTargetTable(scenarioFile);
               
            }
            catch (InvalidFileException ie)
            {
                MessageBox.Show(ie.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (InvalidConstraintException ie)
            {
                MessageBox.Show(ie.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (OleDbException)
            {
                MessageBox.Show("Invalid Scenario File!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //Build our dataset from our active scenario record
            Scenario sc = new Scenario();
            
            //Required scenario records
            try
            {
                // A NullReferenceException from the lookup or from reading the name is treated as
                // a missing scenario record.
                sc.GetById(scenarioID);
                scenarioName = sc.name;
                // A 30-character name keeps only its first 24 characters.
                if (scenarioName.Length > 24) scenarioName = scenarioName.Substring(0, 24);
            }
            catch (NullReferenceException)
            {
                MessageBox.Show("Scenario ID '1' not found!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            string filePath;

            //Referenz records
            filePath = inputPath + sc.referFile;
            try
            {
                if (File.Exists(filePath))
                {
                    dh.LoadVehicleUseTable(filePath);
                    dh.LoadRefrigerantTable(filePath);
                    
                }
                else
                {
                    MessageBox.Show(filePath + " was not found!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch (InvalidFileException ife)
            {
                MessageBox.Show(ife.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (OleDbException oe)
            {
                MessageBox.Show(oe.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //Fuel file
            filePath = inputPath + sc.fuelFile;
            try
            {
                if (File.Exists(filePath))
                {
                    dh.LoadFuelTable(filePath);
                }
                else
                {
                    MessageBox.Show(filePath + " was not found!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch (InvalidFileException ife)
            {
                MessageBox.Show(ife.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (OleDbException oe)
            {
                MessageBox.Show(oe.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            //Market and Sales
            filePath = inputPath + sc.marketFile;
            try
            {
                if (File.Exists(filePath))
                {
                    dh.LoadVehicleTypeTable(filePath);
                    dh.LoadVehicleTable(filePath);
                    dh.LoadManufacturerTable(filePath);
                   
                }
                else
                {
                    MessageBox.Show(filePath + " was not found!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            catch (InvalidFileException ife)
            {
                MessageBox.Show(ife.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            catch (OleDbException oe)
            {
                MessageBox.Show(oe.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            // Runs after the market tables are loaded and before the tech packs. It is outside any
            // try, so its exceptions reach the caller.
            dh.UpdateVehicleTable(scenarioID);

            //Cycle records
            filePath = inputPath + sc.techFile;
            try
            {
                if (File.Exists(filePath))
                {

                    for (int j = 1; j <= sc.cycles; j++)
                    {
                        dh.LoadTechPackTable(filePath, j);
                    }
                    // Set only after every cycle has loaded. An exception part way through leaves
                    // it false.
                    scenarioLoaded = true;
                }
                else
                {
                    MessageBox.Show(filePath + " was not found!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
               
            }
            catch (InvalidFileException ife)
            {
                MessageBox.Show(ife.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (OleDbException)
            {
                MessageBox.Show("Invalid Technology File!", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Needs the scenario table bound with at least 8 columns and the vehicle table with at
        /// least 18, because fixed indexes are used. It hides every column, then shows scenario
        /// columns 0 to 7 and vehicle columns 3 to 6, 8 to 11 and 17.
        /// </summary>
        private void ConfigureGrids()
        {
            //Scenarios
            DataGridViewCellStyle dgvsS = new DataGridViewCellStyle();
            dgvsS.BackColor = Color.DarkGray;
            dgvsS.ForeColor = Color.White;
            dgvsS.Font = new Font("Verdana", 8.0F, FontStyle.Bold);
            // The same style object is assigned to both grids' column headers.
            this.grdS.ColumnHeadersDefaultCellStyle = dgvsS;

            int i = 0;
            for (; i < grdS.Columns.Count; i++)
            {
                grdS.Columns[i].Visible = false;
                grdS.Columns[i].Width = 70;
            }

            grdS.Columns[3].HeaderText = "Target-Type";
            grdS.Columns[4].HeaderText = "TARF";
            grdS.Columns[5].HeaderText = "Target-Fx";
            grdS.Columns[6].HeaderText = "FleetTypes";
            grdS.Columns[7].HeaderText = "Cycles";

            i = 0;

            for (; i < 8; i++)
            {
                grdS.Columns[i].Visible = true;
            }

            if (grdS.Rows.Count > 0) grdS.Rows[0].Selected = true;

            //Vehicles
            this.grdV.ColumnHeadersDefaultCellStyle = dgvsS;

            i = 0;
            for (; i < grdV.Columns.Count; i++)
            {
                grdV.Columns[i].Visible = false;
                grdV.Columns[i].Width = 60;
            }


            grdV.Columns[4].HeaderText = "Model";
            int year = 0;
            // Columns 7 to 13 are right-aligned and titled "Sales-0" to "Sales-6". For example,
            // column 8 is titled "Sales-1".
            for (i = 7; i < 14; i++)
            {
                grdV.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                grdV.Columns[i].HeaderText = "Sales-" + System.Convert.ToString(year);
                year++;
            }
            grdV.Columns[17].HeaderText = "Co2-Pipe";
            grdV.Columns[17].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;


            for (i = 3; i < 12; i++)
            {
                grdV.Columns[i].Visible = true;
            }

            // Column 7 was shown by the loop above and is hidden again. Column 17 lies outside
            // that range and is shown separately.
            grdV.Columns[7].Visible = false;
            grdV.Columns[17].Visible = true;
            if (grdV.Rows.Count > 0) grdV.Rows[0].Selected = true;
        }

        /// <summary>
        /// Styles the tech pack grid after it is bound. Its header style sets no font, so the
        /// headers keep the grid's inherited font, unlike the other two grids.
        /// </summary>
        private void ConfigureGrid()
        {
            //Tech Packs
            DataGridViewCellStyle dgvsT = new DataGridViewCellStyle();
            dgvsT.BackColor = Color.DarkGray;
            dgvsT.ForeColor = Color.White;
            this.grdT.ColumnHeadersDefaultCellStyle = dgvsT;

            int i = 0;
            for (; i < grdT.Columns.Count; i++)
            {
                grdT.Columns[i].Visible = false;
                grdT.Columns[i].Width = 20;
            }

            // Columns 5–12 are right-aligned and 0–9 are shown except 3, so the tech pack table
            // needs at least 13 columns.
            for (i = 5; i < 13; i++)
            {
                grdT.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            }

            //For the desired view width
            for (i = 0; i <= 9; i++)
            {
                grdT.Columns[i].Visible = true;
            }

            grdT.Columns[3].Visible = false;

            if (grdT.Rows.Count > 0) grdT.Rows[0].Selected = true;

        }

        /// <summary>
        /// Only OK changes anything. The chosen folder is saved to the settings at once and shown
        /// in the label; the previous value is written to the console first.
        /// </summary>
        private void outputFileToToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();

            fbd.SelectedPath = Properties.Settings.Default.OutputDirectory;

            if (fbd.ShowDialog() == DialogResult.OK)
            {
                Console.WriteLine(Properties.Settings.Default.OutputDirectory);
                Properties.Settings.Default.OutputDirectory = fbd.SelectedPath;
                Properties.Settings.Default.Save();
                outputDirectoryValue.Text = Properties.Settings.Default.OutputDirectory;
            }
        }

        /// <summary>
        /// CheckOnClick is set, so Checked has already flipped when Click fires. The new state is
        /// stored as "y" or "n" and saved immediately. The other Log handlers below follow the same
        /// pattern.
        /// </summary>
        private void logVehSteps_Click(object sender, EventArgs e)
        {
            if (logVehSteps.Checked) Properties.Settings.Default.log_vehsteps = "y";
            else Properties.Settings.Default.log_vehsteps = "n";

            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Same pattern, for the log_techpacksfx setting.
        /// </summary>
        private void logTechPackSfx_Click(object sender, EventArgs e)
        {
            if (logTechPackSfx.Checked) Properties.Settings.Default.log_techpacksfx = "y";
            else Properties.Settings.Default.log_techpacksfx = "n";

            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Same pattern, for the log_techpacksales setting.
        /// </summary>
        private void logTechPackSales_Click(object sender, EventArgs e)
        {
            if (logTechPackSales.Checked) Properties.Settings.Default.log_techpacksales = "y";
            else Properties.Settings.Default.log_techpacksales = "n";

            Properties.Settings.Default.Save();
        }


        /// <summary>
        /// Same pattern, for the log_cycleresults setting.
        /// </summary>
        private void logCycleResults_Click(object sender, EventArgs e)
        {
            if (logCycleResults.Checked) Properties.Settings.Default.log_cycleresults = "y";
            else Properties.Settings.Default.log_cycleresults = "n";

            Properties.Settings.Default.Save();
        }

        /// <summary>
        /// Same pattern, for summary_output_results, which picRun_Click compares exactly with "y".
        /// </summary>
        private void summaryOutputResultsMenuItem_Click(object sender, EventArgs e)
        {
            if (summaryOutputResultsMenuItem.Checked) Properties.Settings.Default.summary_output_results = "y";
            else Properties.Settings.Default.summary_output_results = "n";

            Properties.Settings.Default.Save();  
        }

        /// <summary>
        /// Same pattern, for the log_ArrayValues setting.
        /// </summary>
        private void tpArrayValueMenuItem_Click(object sender, EventArgs e)
        {

            if (ArrayValueMenuItem.Checked) Properties.Settings.Default.log_ArrayValues = "y";
            else Properties.Settings.Default.log_ArrayValues = "n";

            Properties.Settings.Default.Save(); 

        }

        /// <summary>
        /// Needs a "CycleResult" table already merged by GenerateOutputFiles. It adds the scenario
        /// table, then replaces CmbcykWhMiavg with a string copy rounded to 6 decimals. It writes
        /// the dataset as XML without a schema into scenarioPath, and transforms it with
        /// outputPath's stylesheet into outputPath's SummaryOutputResults.xls.
        /// </summary>
        private void GenerateSummaryOutputResultsFile()
        {
            string outputSummary = Properties.Settings.Default.summary_output_results;            
            string outputDirectory = Properties.Settings.Default.OutputDirectory + @"\";
            if (outputSummary.ToLower().Equals("y"))
            {
                
                DataTable Table = DataHandler.dsVGHG.Scenario;
                                                
                SummaryOutputDataSet.Merge(Table);

                // Adding "CmbcykWhMiavg1" a second time to the same dataset throws, so this runs
                // once per SummaryOutputDataSet.
                SummaryOutputDataSet.Tables["CycleResult"].Columns.Add("CmbcykWhMiavg1", typeof(string));

                for (int i = 0; i < SummaryOutputDataSet.Tables["CycleResult"].Rows.Count; i++)
                {
                    // Parsed in the current culture. An empty cell gives "" and throws
                    // FormatException. Math.Round on a decimal rounds halves to even, so 0.1234565
                    // becomes 0.123456 and 0.12345678 becomes 0.123457.
                    decimal val = decimal.Parse(SummaryOutputDataSet.Tables["CycleResult"].Rows[i]["CmbcykWhMiavg"].ToString(), NumberStyles.Any);
                    string val1 = Math.Round( val,6).ToString();
                    SummaryOutputDataSet.Tables["CycleResult"].Rows[i]["CmbcykWhMiavg1"] = val1;
                }

                SummaryOutputDataSet.Tables["CycleResult"].Columns.Remove("CmbcykWhMiavg");
                SummaryOutputDataSet.Tables["CycleResult"].Columns["CmbcykWhMiavg1"].ColumnName = "CmbcykWhMiavg";
                // Puts the renamed column back at position 21, so the table must have at least 22
                // columns.
                SummaryOutputDataSet.Tables["CycleResult"].Columns["CmbcykWhMiavg"].SetOrdinal(21);  //move column to proper order
                string summaryInputFile = scenarioPath + "SummaryOutputResults.xml";

                SummaryOutputDataSet.WriteXml(summaryInputFile, XmlWriteMode.IgnoreSchema);

                string outputExcelFile = outputPath + "SummaryOutputResults.xls";
                string xslFile = outputPath + "SummaryOutputResults.xsl";

                TransformXml(summaryInputFile, xslFile, outputExcelFile);

            }

        }

        /// <summary>
        /// Moves every run folder to OutputDirectory\&lt;scenario name&gt;\. Top-level files are
        /// copied over same-named files and then deleted, and the source folder is removed with
        /// everything left in it. Entries sharing a scenario name land in one folder, and later
        /// entries replace earlier files of the same name.
        /// </summary>
        private void copyFilesToOutputDirectory()
        {
             string outputDirectory = Properties.Settings.Default.OutputDirectory;
             string outputSummary = Properties.Settings.Default.summary_output_results;
        
              try
            {                
                if (!Directory.Exists(outputDirectory))
                {
                    Directory.CreateDirectory(outputDirectory);
                }
                
                int i;

                for (i = 0; i < FilepathList.Count; i++)
                {
                    // Runs once the bar has reached 50, so updateProgressBar adds 50 and fills the
                    // second half.
                    updateProgressBar(i + 1);
                    string s = Convert.ToString(i + 1);
                    string st = Convert.ToString(FilepathList.Count);
                    sstS.Items[0].Text = "Copying scenario " + s + "/" + st;
                    Application.DoEvents();
                    

                    // With OutputDirectory "D:\Results" and scenario "Base", the destination is
                    // "D:\Results\Base\".
                    string ScenarioOutputDirectory = outputDirectory + @"\" + ScenarioNameList[i] + @"\";

                    if (!Directory.Exists(ScenarioOutputDirectory))
                    {
                        Directory.CreateDirectory(ScenarioOutputDirectory);
                    }
                    
                    // GetFiles is not recursive; files in subfolders are removed with the folder
                    // below, not copied.
                    string[] scenarioFiles = Directory.GetFiles(FilepathList[i]);

                    for (int z = 0; z < scenarioFiles.Length; z++)
                    {
                        string s1 = scenarioFiles[z];

                        System.IO.FileInfo F = new System.IO.FileInfo(s1);
                        string pathF = ScenarioOutputDirectory + F.Name;
                        if (System.IO.File.Exists(pathF))
                        {
                            System.IO.File.Delete(pathF);
                        }
        
                        F.CopyTo(pathF,true);
                        F.Delete();
                    }

                    System.IO.Directory.Delete(FilepathList[i],true);
                    // The run folder is gone, so scenarioPath follows the files to where they now are.
                    scenarioPath = ScenarioOutputDirectory;
                }

                // The summary workbook is moved from outputPath to the configured directory. If it
                // was never produced, CopyTo throws and the catch below reports it.
                if (outputSummary.ToLower().Equals("y"))
                {
                    string pathF = outputDirectory + @"\" + @"SummaryOutputResults.xls";
                    System.IO.FileInfo FF = new System.IO.FileInfo(outputPath + @"\" + @"SummaryOutputResults.xls");
                    if (System.IO.File.Exists(pathF))
                    {
                        System.IO.File.Delete(pathF);
                    }           
                        FF.CopyTo(pathF, true);
                        FF.Delete();
                    
                }
                // Reached only when every copy succeeded. An exception stops copying at that point,
                // leaves the bar below 100 and is shown.
                progressBar.Value = 100;
            }
             catch (Exception e)
             {
                MessageBox.Show("Copying the results to " + outputDirectory + " failed: " + e.Message, this.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
             }
        }

        /// <summary>
        /// Maps progress onto half of the bar: val = completionRate / numberOfScenarios × 50, and
        /// 50 more is added once the bar has reached 50. Convert.ToInt32 rounds halves to even.
        /// With 4 IDs: 2 → 25, 4 → 50, and in the copy phase 1 → 12.5 → 12, which shows as 62.
        /// </summary>
        private void updateProgressBar(float completionRate)
        {
            
            int val = System.Convert.ToInt32((completionRate / numberOfScenarios) * .5 * 100);

            if (progressBar.Value < 50)
            {
                progressBar.Value = val;
            }
            else
            {
                progressBar.Value = val + 50;
            }
        }

        /// <summary>
        /// Same pattern, for the log_results setting.
        /// </summary>
        private void ResultsMenuItem_Click(object sender, EventArgs e)
        {
            if (ResultsMenuItem.Checked) Properties.Settings.Default.log_results = "y";
            else Properties.Settings.Default.log_results = "n";

            Properties.Settings.Default.Save(); 
        }

        /// <summary>
        /// Same pattern, for the log_vhfinal setting.
        /// </summary>
        private void vhfinalMenuItem_Click(object sender, EventArgs e)
        {
            if (vhfinalMenuItem.Checked) Properties.Settings.Default.log_vhfinal = "y";
            else Properties.Settings.Default.log_vhfinal = "n";

            Properties.Settings.Default.Save(); 
        }

        /// <summary>
        /// Same pattern, for the log_vhsteps setting.
        /// </summary>
        private void vhstepsMenuItem_Click(object sender, EventArgs e)
        {
            if (vhstepsMenuItem.Checked) Properties.Settings.Default.log_vhsteps = "y";
            else Properties.Settings.Default.log_vhsteps = "n";

            Properties.Settings.Default.Save(); 
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components is disposed only during explicit disposal and only if it was created.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }



        #region Windows Form Designer generated code
        /// <summary>
        /// Creates, lays out and wires the controls. The Log items have CheckOnClick set, so their
        /// handlers read the new state. picRun starts with the green image here, but frmData_Load
        /// replaces it with the blue one and disables it.
        /// </summary>
        private void InitializeComponent()
        {

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmData));
            this.grdV = new System.Windows.Forms.DataGridView();
            this.grdS = new System.Windows.Forms.DataGridView();
            this.mstMain = new System.Windows.Forms.MenuStrip();
            this.mnuF = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFNew = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFOpen = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.outputFileToToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSep0 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFSave = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFVisualize = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSep1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFPrint = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFPrintPreview = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSep2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuH = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHContent = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHIndex = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuHSearch = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSep = new System.Windows.Forms.ToolStripSeparator();
            this.mnuHAbout = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuL = new System.Windows.Forms.ToolStripMenuItem();
            this.ResultsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.logCycleResults = new System.Windows.Forms.ToolStripMenuItem();
            this.vhfinalMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.vhstepsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.summaryOutputResultsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.logTechPackSales = new System.Windows.Forms.ToolStripMenuItem();
            this.logTechPackSfx = new System.Windows.Forms.ToolStripMenuItem();
            this.logVehSteps = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.ArrayValueMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.picRun = new System.Windows.Forms.PictureBox();
            this.grdT = new System.Windows.Forms.DataGridView();
            this.ofdD = new System.Windows.Forms.OpenFileDialog();
            this.sstS = new System.Windows.Forms.StatusStrip();
            this.sstP1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.lblOutputDir = new System.Windows.Forms.Label();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.lblInputDir = new System.Windows.Forms.Label();
            this.outputDirectoryValue = new System.Windows.Forms.Label();
            this.scenarioFileValue = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.grdV)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdS)).BeginInit();
            this.mstMain.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRun)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdT)).BeginInit();
            this.sstS.SuspendLayout();
            this.SuspendLayout();
            // 
            // grdV
            // 
            this.grdV.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdV.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdV.Location = new System.Drawing.Point(30, 200);
            this.grdV.Name = "grdV";
            this.grdV.ReadOnly = true;
            this.grdV.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdV.Size = new System.Drawing.Size(680, 113);
            this.grdV.TabIndex = 3;
            this.grdV.RowHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grdV_RowHeaderMouseDoubleClick);
            // 
            // grdS
            // 
            this.grdS.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdS.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdS.Location = new System.Drawing.Point(30, 124);
            this.grdS.Name = "grdS";
            this.grdS.ReadOnly = true;
            this.grdS.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdS.Size = new System.Drawing.Size(606, 64);
            this.grdS.TabIndex = 12;
            this.grdS.RowHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.grdS_RowHeaderMouseDoubleClick);
            // 
            // mstMain
            // 
            this.mstMain.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.mstMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuF,
            this.mnuH,
            this.mnuL});
            this.mstMain.Location = new System.Drawing.Point(0, 0);
            this.mstMain.Name = "mstMain";
            this.mstMain.Size = new System.Drawing.Size(748, 24);
            this.mstMain.TabIndex = 19;
            // 
            // mnuF
            // 
            this.mnuF.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFNew,
            this.mnuFOpen,
            this.toolStripSeparator1,
            this.outputFileToToolStripMenuItem,
            this.toolStripSep0,
            this.mnuFSave,
            this.mnuFVisualize,
            this.toolStripSep1,
            this.mnuFPrint,
            this.mnuFPrintPreview,
            this.toolStripSep2,
            this.mnuFExit});
            this.mnuF.Name = "mnuF";
            this.mnuF.Size = new System.Drawing.Size(43, 20);
            this.mnuF.Text = "&File";
            // 
            // mnuFNew
            // 
            this.mnuFNew.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.mnuFNew.Image = ((System.Drawing.Image)(resources.GetObject("mnuFNew.Image")));
            this.mnuFNew.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnuFNew.Name = "mnuFNew";
            this.mnuFNew.Size = new System.Drawing.Size(171, 22);
            this.mnuFNew.Text = "&New";
            this.mnuFNew.Visible = false;
            // 
            // mnuFOpen
            // 
            this.mnuFOpen.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.mnuFOpen.Image = ((System.Drawing.Image)(resources.GetObject("mnuFOpen.Image")));
            this.mnuFOpen.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnuFOpen.Name = "mnuFOpen";
            this.mnuFOpen.Size = new System.Drawing.Size(171, 22);
            this.mnuFOpen.Text = "&Open";
            this.mnuFOpen.Click += new System.EventHandler(this.mnuFOpen_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(168, 6);
            // 
            // outputFileToToolStripMenuItem
            // 
            this.outputFileToToolStripMenuItem.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.outputFileToToolStripMenuItem.Name = "outputFileToToolStripMenuItem";
            this.outputFileToToolStripMenuItem.Size = new System.Drawing.Size(171, 22);
            this.outputFileToToolStripMenuItem.Text = "Output Files &To...";
            this.outputFileToToolStripMenuItem.Click += new System.EventHandler(this.outputFileToToolStripMenuItem_Click);
            // 
            // toolStripSep0
            // 
            this.toolStripSep0.Name = "toolStripSep0";
            this.toolStripSep0.Size = new System.Drawing.Size(168, 6);
            this.toolStripSep0.Visible = false;
            // 
            // mnuFSave
            // 
            this.mnuFSave.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.mnuFSave.Image = ((System.Drawing.Image)(resources.GetObject("mnuFSave.Image")));
            this.mnuFSave.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnuFSave.Name = "mnuFSave";
            this.mnuFSave.Size = new System.Drawing.Size(171, 22);
            this.mnuFSave.Text = "&Save";
            this.mnuFSave.Visible = false;
            // 
            // mnuFVisualize
            // 
            this.mnuFVisualize.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.mnuFVisualize.Name = "mnuFVisualize";
            this.mnuFVisualize.Size = new System.Drawing.Size(171, 22);
            this.mnuFVisualize.Text = "&Visualize";
            this.mnuFVisualize.Visible = false;
            // 
            // toolStripSep1
            // 
            this.toolStripSep1.Name = "toolStripSep1";
            this.toolStripSep1.Size = new System.Drawing.Size(168, 6);
            this.toolStripSep1.Visible = false;
            // 
            // mnuFPrint
            // 
            this.mnuFPrint.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.mnuFPrint.Image = ((System.Drawing.Image)(resources.GetObject("mnuFPrint.Image")));
            this.mnuFPrint.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnuFPrint.Name = "mnuFPrint";
            this.mnuFPrint.Size = new System.Drawing.Size(171, 22);
            this.mnuFPrint.Text = "&Print";
            this.mnuFPrint.Visible = false;
            // 
            // mnuFPrintPreview
            // 
            this.mnuFPrintPreview.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.mnuFPrintPreview.Image = ((System.Drawing.Image)(resources.GetObject("mnuFPrintPreview.Image")));
            this.mnuFPrintPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.mnuFPrintPreview.Name = "mnuFPrintPreview";
            this.mnuFPrintPreview.Size = new System.Drawing.Size(171, 22);
            this.mnuFPrintPreview.Text = "Pre&view";
            this.mnuFPrintPreview.Visible = false;
            // 
            // toolStripSep2
            // 
            this.toolStripSep2.Name = "toolStripSep2";
            this.toolStripSep2.Size = new System.Drawing.Size(168, 6);
            // 
            // mnuFExit
            // 
            this.mnuFExit.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.mnuFExit.Name = "mnuFExit";
            this.mnuFExit.Size = new System.Drawing.Size(171, 22);
            this.mnuFExit.Text = "E&xit";
            this.mnuFExit.Click += new System.EventHandler(this.mnuFExit_Click);
            // 
            // mnuH
            // 
            this.mnuH.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuHContent,
            this.mnuHIndex,
            this.mnuHSearch,
            this.toolStripSep,
            this.mnuHAbout});
            this.mnuH.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.mnuH.Name = "mnuH";
            this.mnuH.Size = new System.Drawing.Size(48, 20);
            this.mnuH.Text = "&Help";
            // 
            // mnuHContent
            // 
            this.mnuHContent.Enabled = false;
            this.mnuHContent.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.mnuHContent.Name = "mnuHContent";
            this.mnuHContent.Size = new System.Drawing.Size(125, 22);
            this.mnuHContent.Text = "&Contents";
            // 
            // mnuHIndex
            // 
            this.mnuHIndex.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.mnuHIndex.Name = "mnuHIndex";
            this.mnuHIndex.Size = new System.Drawing.Size(125, 22);
            this.mnuHIndex.Text = "&Index";
            this.mnuHIndex.Visible = false;
            // 
            // mnuHSearch
            // 
            this.mnuHSearch.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.mnuHSearch.Name = "mnuHSearch";
            this.mnuHSearch.Size = new System.Drawing.Size(125, 22);
            this.mnuHSearch.Text = "&Search";
            this.mnuHSearch.Visible = false;
            // 
            // toolStripSep
            // 
            this.toolStripSep.Name = "toolStripSep";
            this.toolStripSep.Size = new System.Drawing.Size(122, 6);
            // 
            // mnuHAbout
            // 
            this.mnuHAbout.Enabled = false;
            this.mnuHAbout.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.mnuHAbout.Name = "mnuHAbout";
            this.mnuHAbout.Size = new System.Drawing.Size(125, 22);
            this.mnuHAbout.Text = "&About...";
            // 
            // mnuL
            // 
            this.mnuL.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ResultsMenuItem,
            this.logCycleResults,
            this.vhfinalMenuItem,
            this.vhstepsMenuItem,
            this.summaryOutputResultsMenuItem,
            this.toolStripSeparator2,
            this.logTechPackSales,
            this.logTechPackSfx,
            this.logVehSteps,
            this.toolStripSeparator3,
            this.ArrayValueMenuItem});
            this.mnuL.Name = "mnuL";
            this.mnuL.Size = new System.Drawing.Size(42, 20);
            this.mnuL.Text = "&Log";
            // 
            // ResultsMenuItem
            // 
            this.ResultsMenuItem.CheckOnClick = true;
            this.ResultsMenuItem.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.ResultsMenuItem.Name = "ResultsMenuItem";
            this.ResultsMenuItem.Size = new System.Drawing.Size(184, 22);
            this.ResultsMenuItem.Text = "Results";
            this.ResultsMenuItem.Click += new System.EventHandler(this.ResultsMenuItem_Click);
            // 
            // logCycleResults
            // 
            this.logCycleResults.CheckOnClick = true;
            this.logCycleResults.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.logCycleResults.Name = "logCycleResults";
            this.logCycleResults.Size = new System.Drawing.Size(184, 22);
            this.logCycleResults.Text = "Cycle Results";
            this.logCycleResults.Click += new System.EventHandler(this.logCycleResults_Click);
            // 
            // vhfinalMenuItem
            // 
            this.vhfinalMenuItem.CheckOnClick = true;
            this.vhfinalMenuItem.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.vhfinalMenuItem.Name = "vhfinalMenuItem";
            this.vhfinalMenuItem.Size = new System.Drawing.Size(184, 22);
            this.vhfinalMenuItem.Text = "VH1";
            this.vhfinalMenuItem.Click += new System.EventHandler(this.vhfinalMenuItem_Click);
            // 
            // vhstepsMenuItem
            // 
            this.vhstepsMenuItem.CheckOnClick = true;
            this.vhstepsMenuItem.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.vhstepsMenuItem.Name = "vhstepsMenuItem";
            this.vhstepsMenuItem.Size = new System.Drawing.Size(184, 22);
            this.vhstepsMenuItem.Text = "VH2";
            this.vhstepsMenuItem.Click += new System.EventHandler(this.vhstepsMenuItem_Click);
            // 
            // summaryOutputResultsMenuItem
            // 
            this.summaryOutputResultsMenuItem.CheckOnClick = true;
            this.summaryOutputResultsMenuItem.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.summaryOutputResultsMenuItem.Name = "summaryOutputResultsMenuItem";
            this.summaryOutputResultsMenuItem.Size = new System.Drawing.Size(184, 22);
            this.summaryOutputResultsMenuItem.Text = "Scenario Summary";
            this.summaryOutputResultsMenuItem.Click += new System.EventHandler(this.summaryOutputResultsMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(181, 6);
            // 
            // logTechPackSales
            // 
            this.logTechPackSales.CheckOnClick = true;
            this.logTechPackSales.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.logTechPackSales.Name = "logTechPackSales";
            this.logTechPackSales.Size = new System.Drawing.Size(184, 22);
            this.logTechPackSales.Text = "Tech Pack Sales";
            this.logTechPackSales.Click += new System.EventHandler(this.logTechPackSales_Click);
            // 
            // logTechPackSfx
            // 
            this.logTechPackSfx.CheckOnClick = true;
            this.logTechPackSfx.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.logTechPackSfx.Name = "logTechPackSfx";
            this.logTechPackSfx.Size = new System.Drawing.Size(184, 22);
            this.logTechPackSfx.Text = "Tech Packs sfx";
            this.logTechPackSfx.Click += new System.EventHandler(this.logTechPackSfx_Click);
            // 
            // logVehSteps
            // 
            this.logVehSteps.CheckOnClick = true;
            this.logVehSteps.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.logVehSteps.Name = "logVehSteps";
            this.logVehSteps.Size = new System.Drawing.Size(184, 22);
            this.logVehSteps.Text = "Vehicle Steps";
            this.logVehSteps.Click += new System.EventHandler(this.logVehSteps_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(181, 6);
            // 
            // ArrayValueMenuItem
            // 
            this.ArrayValueMenuItem.CheckOnClick = true;
            this.ArrayValueMenuItem.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.ArrayValueMenuItem.Name = "ArrayValueMenuItem";
            this.ArrayValueMenuItem.Size = new System.Drawing.Size(184, 22);
            this.ArrayValueMenuItem.Text = "Array Values";
            this.ArrayValueMenuItem.Click += new System.EventHandler(this.tpArrayValueMenuItem_Click);
            // 
            // picRun
            // 
            this.picRun.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.picRun.Cursor = System.Windows.Forms.Cursors.Hand;
            this.picRun.Image = global::ClientUI.Properties.Resources.green_car;
            this.picRun.Location = new System.Drawing.Point(642, 124);
            this.picRun.Name = "picRun";
            this.picRun.Size = new System.Drawing.Size(68, 64);
            this.picRun.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.picRun.TabIndex = 16;
            this.picRun.TabStop = false;
            this.picRun.Click += new System.EventHandler(this.picRun_Click);
            // 
            // grdT
            // 
            this.grdT.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.grdT.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.grdT.Location = new System.Drawing.Point(30, 331);
            this.grdT.Name = "grdT";
            this.grdT.ReadOnly = true;
            this.grdT.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.grdT.Size = new System.Drawing.Size(680, 113);
            this.grdT.TabIndex = 20;
            // 
            // sstS
            // 
            this.sstS.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.sstS.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sstP1});
            this.sstS.Location = new System.Drawing.Point(0, 466);
            this.sstS.Name = "sstS";
            this.sstS.Size = new System.Drawing.Size(748, 22);
            this.sstS.TabIndex = 21;
            this.sstS.Text = "statusStrip1";
            // 
            // sstP1
            // 
            this.sstP1.Name = "sstP1";
            this.sstP1.Size = new System.Drawing.Size(0, 17);
            // 
            // lblOutputDir
            // 
            this.lblOutputDir.AutoSize = true;
            this.lblOutputDir.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblOutputDir.Location = new System.Drawing.Point(27, 67);
            this.lblOutputDir.MaximumSize = new System.Drawing.Size(700, 225);
            this.lblOutputDir.Name = "lblOutputDir";
            this.lblOutputDir.Size = new System.Drawing.Size(119, 13);
            this.lblOutputDir.TabIndex = 22;
            this.lblOutputDir.Text = "Output Directory:";
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(420, 470);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(300, 15);
            this.progressBar.TabIndex = 23;
            this.progressBar.Visible = false;
            // 
            // lblInputDir
            // 
            this.lblInputDir.AutoSize = true;
            this.lblInputDir.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblInputDir.Location = new System.Drawing.Point(27, 27);
            this.lblInputDir.MaximumSize = new System.Drawing.Size(700, 225);
            this.lblInputDir.Name = "lblInputDir";
            this.lblInputDir.Size = new System.Drawing.Size(96, 13);
            this.lblInputDir.TabIndex = 24;
            this.lblInputDir.Text = "Scenario File:";
            // 
            // outputDirectoryValue
            // 
            this.outputDirectoryValue.AutoSize = true;
            this.outputDirectoryValue.Location = new System.Drawing.Point(152, 67);
            this.outputDirectoryValue.MaximumSize = new System.Drawing.Size(600, 225);
            this.outputDirectoryValue.Name = "outputDirectoryValue";
            this.outputDirectoryValue.Size = new System.Drawing.Size(0, 13);
            this.outputDirectoryValue.TabIndex = 25;
            // 
            // scenarioFileValue
            // 
            this.scenarioFileValue.AutoSize = true;
            this.scenarioFileValue.Location = new System.Drawing.Point(129, 27);
            this.scenarioFileValue.MaximumSize = new System.Drawing.Size(600, 225);
            this.scenarioFileValue.Name = "scenarioFileValue";
            this.scenarioFileValue.Size = new System.Drawing.Size(0, 13);
            this.scenarioFileValue.TabIndex = 26;
            // 
            // frmData
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(748, 488);
            this.Controls.Add(this.scenarioFileValue);
            this.Controls.Add(this.outputDirectoryValue);
            this.Controls.Add(this.lblInputDir);
            this.Controls.Add(this.progressBar);
            this.Controls.Add(this.lblOutputDir);
            this.Controls.Add(this.sstS);
            this.Controls.Add(this.grdT);
            this.Controls.Add(this.picRun);
            this.Controls.Add(this.grdS);
            this.Controls.Add(this.grdV);
            this.Controls.Add(this.mstMain);
            this.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mstMain;
            this.MaximizeBox = false;
            this.Name = "frmData";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Load += new System.EventHandler(this.frmData_Load);
            ((System.ComponentModel.ISupportInitialize)(this.grdV)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdS)).EndInit();
            this.mstMain.ResumeLayout(false);
            this.mstMain.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picRun)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.grdT)).EndInit();
            this.sstS.ResumeLayout(false);
            this.sstS.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
