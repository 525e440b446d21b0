/*
 * Reads worksheets from an Excel workbook through the Jet OLE DB provider and copies their rows
 * into the tables of one static typed DataSet shared by every DataHandler instance. Each file
 * loader builds a connection string around the given path and fills a scratch table from one
 * sheet. It then checks a few header cells by position and maps cells into the target table by
 * column position, sometimes turning one sheet row into several target rows. A header mismatch
 * raises InvalidFileException, and each finally block removes the scratch table when it was
 * created and closes the connection, so later loaders can reuse the same scratch names.
 * UpdateVehicleTable and the parameterless LoadRefrigerantTable work without a file.
 */
using System;
using System.Data;
using System.Data.OleDb;
using Common;
using Persistent;
using System.IO;

namespace DataAccess
{
    /// <summary>
    /// DataHandler class to manage all flat file and database access.
    /// Loads all flat file content into single DataSet
    /// </summary>
    public class DataHandler
    {
        #region Class Variables
 
        /// <summary>
        /// First half of the Jet 4.0 connection string; every loader builds its connection string
        /// as connString1 + path + connString2.
        /// </summary>
        private string connString1 = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=";
        /// <summary>
        /// Excel 8.0 targets .xls workbooks, HDR=Yes makes the first sheet row supply the column
        /// names that the header checks compare against, and IMEX=1 asks the driver to read
        /// mixed-type columns as text. The Extended Properties value is wrapped in double quotes
        /// because it contains semicolons itself.
        /// </summary>
        private string connString2 = @";Extended Properties=" + '"' + @"Excel 8.0;HDR=Yes;IMEX=1;" + '"';

        /// <summary>
        /// Being static, this one DataSet receives every loader's rows and scratch tables across
        /// all DataHandler instances. Nothing in these methods clears a target table before adding
        /// rows, so repeating a load adds its rows again.
        /// </summary>
        private static VGHGDS _dsVGHG = new VGHGDS();

        public static DataSet SummaryOutputDataSet = new DataSet();

        #endregion

        #region Class Properties
        /// <summary>
        /// Getter only property to access private class level DataSet object
        /// </summary>
        public static VGHGDS dsVGHG
        {
            // Returns the shared instance itself, so callers see and can change the same tables
            // the loaders fill.
            get { return _dsVGHG; }
        }

        #endregion

        #region Scenario Methods

        /// <summary>
        /// Loads the Scenario table
        /// </summary>
        /// <param name="filename">Filename of Macro</param>
        public void LoadScenarioTable(String filename)
        {
            String connString = connString1 + filename + connString2;
            // Takes the text after the last backslash as the file name; with no backslash
            // LastIndexOf gives -1, so i is 0 and the whole string is kept. Example:
            // C:\data\Scen.xls gives i = 8 and Scen.xls.
            Int32 i = filename.LastIndexOf("\\") + 1;
            String scenarioFile = filename.Substring(i);

            // Number of Scenario columns filled straight from the sheet, and also the minimum
            // sheet width; the header checks below reach index 12, the last of these 13.
            Int32 colCount = 13;
            AssemblyInfo AI = new AssemblyInfo();

            DataTable tempTable = null;
            OleDbConnection conn = new OleDbConnection(connString);

            try
            {
                conn.Open();

                var myAdapter = new OleDbDataAdapter();
                myAdapter.SelectCommand = new OleDbCommand("SELECT * FROM [Scenarios$]", conn);
                // Fill creates ScenarioTemp inside the shared DataSet, with one column per sheet
                // column named from the header row. It must be removed afterwards, or a later Fill
                // under the same name would add its rows to the old table.
                myAdapter.Fill(_dsVGHG, "ScenarioTemp");

                tempTable = _dsVGHG.Tables["ScenarioTemp"];

                // The width check comes before the header tests, so a narrow sheet is rejected as
                // invalid instead of failing on Columns[12].
                if (tempTable.Columns.Count < colCount) throw new InvalidFileException("Invalid Scenario file.");


                // Headers are compared lowercased, so case in the sheet does not matter, but
                // spelling and spacing must match exactly.
                if (tempTable.Columns[1].ColumnName.ToLower() == "name" && tempTable.Columns[8].ColumnName.ToLower() == "trading limit" &&
                    tempTable.Columns[12].ColumnName.ToLower() == "reference file")
                {
                    for (Int32 rowCount = 0; rowCount < tempTable.Rows.Count; rowCount++)
                    {
                        DataRow newRow = _dsVGHG.Scenario.NewRow();
                        bool isBlank = true;
                        Int32 j = 0;
                        Int32 l = -1;

                        // Walks the Scenario columns in their own order. l counts them and j
                        // counts sheet columns, and both advance together for the first 13, so
                        // Scenario column n gets sheet column n. Columns from index 13 on are
                        // skipped here and set after the loop.
                        foreach (DataColumn c in _dsVGHG.Scenario.Columns)
                        {
                            l++;
                            if (l < colCount)
                            {
                                // Cells are stored as strings; an empty cell arrives as DBNull,
                                // whose ToString is an empty string, and the blank test relies on
                                // that.
                                newRow[c.ColumnName] = tempTable.Rows[rowCount][j].ToString();
                                j++;

                                if (!(string.IsNullOrEmpty(newRow[c.ColumnName].ToString()))) isBlank = false;
                            }
                        }
                        // Only rows with at least one non-empty cell among the first 13 are added.
                        // The fields below are written after Add, which still works because newRow
                        // is the same object the table now holds; for a skipped blank row they
                        // land on a detached row and are discarded.
                        if (!isBlank) _dsVGHG.Scenario.Rows.Add(newRow);

                        newRow["ScenarioFile"] = scenarioFile;
                        // Keeps the first six characters of the version text, so that text must be
                        // at least six characters long or Substring throws.
                        newRow["AppVersion"] = AI.Version.Substring(0, 6);
                        newRow["UserName"] = Environment.UserName;
                        // RunDate is stored as text in the current culture's default date and time
                        // format.
                        newRow["RunDate"] = DateTime.Now.ToString();
                    }
                }
                else { throw new InvalidFileException("Invalid Scenario file."); }

            }
            finally
            {
                // tempTable is only set after a successful Fill, so when Open or Fill throws there
                // is nothing to remove; otherwise the scratch table is dropped even when
                // validation threw.
                if (tempTable != null)
                {
                    _dsVGHG.Tables.Remove("ScenarioTemp");
                }

                conn.Close();
            }
        }

        /// <summary>
        /// Loads the Economics table
        /// </summary>
        /// <param name="filename">Filename of Macro</param>
        public void LoadEconomicsTable(String filename)
        {
            String connString = connString1 + filename + connString2;
            OleDbConnection conn = new OleDbConnection(connString);

            DataTable tempTable = null;


            // Minimum sheet width, checked before any header lookup so a narrow sheet raises
            // InvalidFileException.
            Int32 colCount = 9;

            try
            {
                conn.Open();

                var myAdapter = new OleDbDataAdapter();
                myAdapter.SelectCommand = new OleDbCommand("SELECT * FROM [Economics$]", conn);

                // The scratch name tempTable is shared with several other loaders, which only
                // works because each one removes the table in its finally block.
                myAdapter.Fill(_dsVGHG, "tempTable");

                tempTable = _dsVGHG.Tables["tempTable"];

                if (tempTable.Columns.Count < colCount) throw new InvalidFileException("Invalid Scenario file.");

                if ((tempTable.Columns[1].ColumnName.ToLower() == "discount rate" &&
                    tempTable.Columns[4].ColumnName.ToLower() == "gap") &&
                    (tempTable.Columns[5].ColumnName.ToLower() == "threshold cost"))
                {
                    Int32 colNo;
                    Int32 rowNo = 0;

                    for (rowNo = 0; rowNo < tempTable.Rows.Count; rowNo++)
                    {
                        DataRow newRow = _dsVGHG.Economics.NewRow();
                        bool isBlank = true;

                        colNo = 0;

                        // Economics column n receives sheet column n by position for every
                        // Economics column, so the sheet needs at least as many columns as the
                        // Economics table. Unlike most other loaders, cell objects are copied as
                        // they are rather than as strings.
                        foreach (DataColumn c in _dsVGHG.Economics.Columns)
                        {
                            newRow[c.ColumnName] = tempTable.Rows[rowNo][colNo];
                            colNo++;

                            if (!(string.IsNullOrEmpty(newRow[c.ColumnName].ToString()))) isBlank = false;
                        }
                        // A row is kept only if at least one cell is non-empty; a DBNull cell
                        // counts as empty.
                        if (!isBlank) _dsVGHG.Economics.Rows.Add(newRow);
                    }
                }
                else { throw new InvalidFileException("Invalid Scenario file."); }

            }
            finally
            {

                if (tempTable != null)
                {
                    _dsVGHG.Tables.Remove("tempTable");
                }
                conn.Close();
            }
        }

        /// <summary>
        /// Loads the Target table
        /// </summary>
        /// <param name="filename">Filename of Macro</param>
        public void LoadTargetTable(String filename)
        {
            String connString = connString1 + filename + connString2;
            OleDbConnection conn = new OleDbConnection(connString);

            DataTable tempTable = null;

            try
            {
                conn.Open();

                var myAdapter = new OleDbDataAdapter();
                myAdapter.SelectCommand = new OleDbCommand("SELECT * FROM [Target$]", conn);

                myAdapter.Fill(_dsVGHG, "tempTable");
                tempTable = _dsVGHG.Tables["tempTable"];

                // Requires at least 81 sheet columns, because the last cycle reads up to index 36
                // + 44 = 80. Column 16 is checked because the fourth block starts there (1, 6, 11,
                // 16).
                if (tempTable.Columns[1].ColumnName.ToLower() == "cycle 1 - cars a" && tempTable.Columns[16].ColumnName.ToLower() == "cycle 4 - cars a")
                {
                    // Every sheet row becomes eight Target rows, one per cycle, with no blank-row
                    // skipping.
                    for (Int32 rowNo = 0; rowNo < tempTable.Rows.Count; rowNo++)
                    {
                        Int32 cycleNo = 1;
                        // colNo steps 1, 6, 11 up to 36, giving eight five-column blocks, while
                        // cycleNo runs from 1 to 8. Example: cycle 2 uses colNo 6 and reads sheet
                        // columns 6 to 10 into fields 2 to 6, and columns 46 to 50 into fields 7
                        // to 11.
                        for (Int32 colNo = 1; colNo <= 40; colNo = colNo + 5)
                        {

                            DataRow newRow = _dsVGHG.Target.NewRow();

                            // Field 0 repeats the row's first sheet column in all eight rows.
                            newRow[0] = tempTable.Rows[rowNo][0].ToString();
                            newRow[1] = cycleNo;
                            cycleNo++;
                            // An empty cell becomes 0 instead of DBNull; a non-empty cell keeps
                            // its original object.
                            newRow[2] = string.IsNullOrEmpty(tempTable.Rows[rowNo][colNo].ToString()) ? 0 : tempTable.Rows[rowNo][colNo];
                            newRow[3] = string.IsNullOrEmpty(tempTable.Rows[rowNo][colNo + 1].ToString()) ? 0 : tempTable.Rows[rowNo][colNo + 1];
                            newRow[4] = string.IsNullOrEmpty(tempTable.Rows[rowNo][colNo + 2].ToString()) ? 0 : tempTable.Rows[rowNo][colNo + 2];
                            newRow[5] = string.IsNullOrEmpty(tempTable.Rows[rowNo][colNo + 3].ToString()) ? 0 : tempTable.Rows[rowNo][colNo + 3];
                            newRow[6] = string.IsNullOrEmpty(tempTable.Rows[rowNo][colNo + 4].ToString()) ? 0 : tempTable.Rows[rowNo][colNo + 4];
                            newRow[7] = string.IsNullOrEmpty(tempTable.Rows[rowNo][colNo + 40].ToString()) ? 0 : tempTable.Rows[rowNo][colNo + 40];
                            newRow[8] = string.IsNullOrEmpty(tempTable.Rows[rowNo][colNo + 41].ToString()) ? 0 : tempTable.Rows[rowNo][colNo + 41];
                            newRow[9] = string.IsNullOrEmpty(tempTable.Rows[rowNo][colNo + 42].ToString()) ? 0 : tempTable.Rows[rowNo][colNo + 42];
                            newRow[10] = string.IsNullOrEmpty(tempTable.Rows[rowNo][colNo + 43].ToString()) ? 0 : tempTable.Rows[rowNo][colNo + 43];
                            newRow[11] = string.IsNullOrEmpty(tempTable.Rows[rowNo][colNo + 44].ToString()) ? 0 : tempTable.Rows[rowNo][colNo + 44];

                            _dsVGHG.Target.Rows.Add(newRow);
                        }
                    }
                }
                else { throw new InvalidFileException("Invalid Scenario file."); }
            }
            finally
            {
                if (tempTable != null)
                {
                    _dsVGHG.Tables.Remove("tempTable");
                }
                conn.Close();
            }

        }

        /// <summary>
        /// Loads the Manufacturer table
        /// </summary>
        /// <param name="filename">Filename of Macro</param>
        public void LoadManufacturerTable(String filename)
        {
            String connString = connString1 + filename + connString2;
            OleDbConnection conn = new OleDbConnection(connString);

            DataTable tempTable = null;

            try
            {
                conn.Open();

                var myAdapter = new OleDbDataAdapter();
                myAdapter.SelectCommand = new OleDbCommand("SELECT * FROM [Manufacturer$]", conn);

                myAdapter.Fill(_dsVGHG, "tempTable");
                tempTable = _dsVGHG.Tables["tempTable"];

                // Only the first header is checked, so any sheet whose first column is headed
                // Manufacturer passes.
                if (tempTable.Columns[0].ColumnName.ToLower() == "manufacturer")
                {
                    Int32 rowNo = 0;
                    Int32 colNo;

                    for (rowNo = 0; rowNo < tempTable.Rows.Count; rowNo++)
                    {
                        DataRow newRow = _dsVGHG.Manufacturer.NewRow();
                        bool isBlank = true;

                        colNo = 0;

                        var colCnt = -1;

                        // The first Manufacturer column is skipped and keeps its NewRow default,
                        // so Manufacturer column n takes sheet column n - 1 as text.
                        foreach (DataColumn c in _dsVGHG.Manufacturer.Columns)
                        {
                            colCnt++;
                            if (colCnt > 0)
                            {
                                newRow[c.ColumnName] = tempTable.Rows[rowNo][colNo++].ToString();

                                if (!(string.IsNullOrEmpty(newRow[c.ColumnName].ToString()))) isBlank = false;
                            }

                        }
                        // Rows where every copied cell is empty are dropped.
                        if (!isBlank) _dsVGHG.Manufacturer.Rows.Add(newRow);
                    }
                }
                else { throw new InvalidFileException("Invalid Market File."); }
            }

            finally
            {
                if (tempTable != null)
                {
                    _dsVGHG.Tables.Remove("tempTable");
                }
                conn.Close();
            }
        }

        /// <summary>
        /// Loads the VehicleType table
        /// </summary>
        /// <param name="filename">Filename of Macro</param>
        public void LoadVehicleTypeTable(String filename)
        {
            String connString = connString1 + filename + connString2;
            OleDbConnection conn = new OleDbConnection(connString);

            DataTable tempTable = null;

            try
            {
                conn.Open();

                var myAdapter = new OleDbDataAdapter();
                myAdapter.SelectCommand = new OleDbCommand("SELECT * FROM [Vehicle Type$]", conn);

                myAdapter.Fill(_dsVGHG, "tempTable");
                tempTable = _dsVGHG.Tables["tempTable"];

                if (tempTable.Columns[0].ColumnName.ToLower() == "vehicle type no" && tempTable.Columns[1].ColumnName.ToLower() == "vehicle type")
                {
                    Int32 rowNo = 0;
                    Int32 colNo;

                    for (rowNo = 0; rowNo < tempTable.Rows.Count; rowNo++)
                    {
                        DataRow newRow = _dsVGHG.VehicleType.NewRow();
                        bool isBlank = true;

                        colNo = 0;

                        // A straight positional copy: VehicleType column n gets sheet column n as
                        // text, so the sheet needs at least as many columns as the table.
                        foreach (DataColumn c in _dsVGHG.VehicleType.Columns)
                        {
                            newRow[c.ColumnName] = tempTable.Rows[rowNo][colNo++].ToString();

                            if (!(string.IsNullOrEmpty(newRow[c.ColumnName].ToString()))) isBlank = false;
                        }
                        if (!isBlank) _dsVGHG.VehicleType.Rows.Add(newRow);
                    }
                }
                else { throw new InvalidFileException("Invalid Market File."); }
            }

            finally
            {
                if (tempTable != null)
                {
                    _dsVGHG.Tables.Remove("tempTable");
                }
                conn.Close();
            }
        }

        /// <summary>
        /// Loads the Vehicle table
        /// </summary>
        /// <param name="filename">Filename of Macro</param>
        public void LoadVehicleTable(String filename)
        {
            String connString = connString1 + filename + connString2;
            String tableName = null;
            DataTable tempTable = null;

            OleDbConnection conn = new OleDbConnection(connString);

            try
            {
                conn.Open();

                var myAdapter = new OleDbDataAdapter();
                myAdapter.SelectCommand = new OleDbCommand("SELECT * FROM [Vehicle$]", conn);

                tableName = "VehicleTemp";

                myAdapter.Fill(_dsVGHG, tableName);
                tempTable = _dsVGHG.Tables[tableName];

                // These checks read up to index 152, so the sheet must have at least 153 columns.
                // LoadVehicleEBTable reads the same sheet behind the same header set.
                if (tempTable.Columns[1].ColumnName.ToLower() == "vehicle index no" && tempTable.Columns[15].ColumnName.ToLower() == "annual sales - cycle 8" &&
                    tempTable.Columns[17].ColumnName.ToLower() == "tailpipe co2 (g/mi)" && tempTable.Columns[30].ColumnName.ToLower() == "refrigerant type" && 
                    tempTable.Columns[52].ColumnName.ToLower() == "teb tech# pkg# 21" && tempTable.Columns[152].ColumnName.ToLower() == "oeb tech# pkg# 21")

                {
                    Int32 rowNo = 0;
                    Int32 colNo;

                    for (rowNo = 0; rowNo < tempTable.Rows.Count; rowNo++)
                    {
                        DataRow newRow = _dsVGHG.Vehicle.NewRow();
                        bool isBlank = true;

                        colNo = 0;

                        Int32 colCnt = -1;

                        // The first two Vehicle columns are skipped and keep their NewRow
                        // defaults, so Vehicle column n takes sheet column n - 2. Example: sheet
                        // column 0 lands in Vehicle column 2.
                        foreach (DataColumn c in _dsVGHG.Vehicle.Columns)
                        {
                            colCnt++;
                            if (colCnt > 1)
                            {
                                newRow[c.ColumnName] = tempTable.Rows[rowNo][colNo].ToString();
                                colNo++;

                                if (!(string.IsNullOrEmpty(newRow[c.ColumnName].ToString()))) isBlank = false;
                            }
                        }
                        if (!isBlank) _dsVGHG.Vehicle.Rows.Add(newRow);
                    }
                }
                else { throw new InvalidFileException("Invalid Market File."); }
            }
            finally
            {
                if (tempTable != null)
                {
                    _dsVGHG.Tables.Remove(tableName);
                }

                conn.Close();
            }
        }

        /// <summary>
        /// Loads the VehicleEB table
        /// </summary>
        /// <param name="filename">Filename of Macro</param>
        public void LoadVehicleEBTable(String filename)
        {
            String connString = connString1 + filename + connString2;
            OleDbConnection conn = new OleDbConnection(connString);

            DataTable tempTable = null;

            try
            {
                conn.Open();
                var myAdapter = new OleDbDataAdapter();
                myAdapter.SelectCommand = new OleDbCommand("SELECT * FROM [Vehicle$]", conn);
                myAdapter.Fill(_dsVGHG, "tempTable");
                tempTable = _dsVGHG.Tables["tempTable"];

                // Packages per vehicle: each sheet row yields this many VehicleEB rows, numbered 1
                // to 50 in field 1.
                Int32 packcnt = 50;

                if (tempTable.Columns[1].ColumnName.ToLower() == "vehicle index no" && tempTable.Columns[15].ColumnName.ToLower() == "annual sales - cycle 8" &&
                    tempTable.Columns[17].ColumnName.ToLower() == "tailpipe co2 (g/mi)" && tempTable.Columns[30].ColumnName.ToLower() == "refrigerant type" && 
                    tempTable.Columns[52].ColumnName.ToLower() == "teb tech# pkg# 21" && tempTable.Columns[152].ColumnName.ToLower() == "oeb tech# pkg# 21")
                {
                    for (Int32 rowNo = 0; rowNo < tempTable.Rows.Count; rowNo++)
                    {

                        // For package p = colNo + 1, fields 2 to 4 come from three 50-column
                        // blocks starting at sheet columns 32, 82 and 132. Example: package 21
                        // (colNo 20) reads columns 52, 102 and 152, which include the two headers
                        // checked above. The last package reads index 181, so 182 columns are
                        // needed. Blank cells become 0.
                        for (Int32 colNo = 0; colNo < packcnt; colNo++)
                        {
                            DataRow newRow = _dsVGHG.VehicleEB.NewRow();

                            // Field 0 is sheet column 1, whose header is checked as vehicle index
                            // no.
                            newRow[0] = tempTable.Rows[rowNo][1].ToString();
                            newRow[1] = colNo + 1;
                            newRow[2] = string.IsNullOrEmpty(tempTable.Rows[rowNo][colNo + 32].ToString()) ? 0 : tempTable.Rows[rowNo][colNo + 32];
                            newRow[3] = string.IsNullOrEmpty(tempTable.Rows[rowNo][colNo + 82].ToString()) ? 0 : tempTable.Rows[rowNo][colNo + 82];
                            newRow[4] = string.IsNullOrEmpty(tempTable.Rows[rowNo][colNo + 132].ToString()) ? 0 : tempTable.Rows[rowNo][colNo + 132];

                            _dsVGHG.VehicleEB.Rows.Add(newRow);
                        }
                    }
                }
                else { throw new InvalidFileException("Invalid Market File."); }
            }

            finally
            {
                if (tempTable != null)
                {
                    _dsVGHG.Tables.Remove("tempTable");
                }
                conn.Close();
            }
        }

        /// <summary>
        /// Writes the given ScenarioID into every row currently in the Vehicle table; rows added by
        /// a later LoadVehicleTable call are not stamped.
        /// </summary>
        public void UpdateVehicleTable(Int32 ScenarioID)
        {
            for (Int32 i = 0; i < _dsVGHG.Tables["Vehicle"].Rows.Count; i++)
            {
                _dsVGHG.Vehicle.Rows[i]["ScenarioID"] = ScenarioID;
            }
        }

        /// <summary>
        /// Loads the Credits table
        /// </summary>
        /// <param name="filename">Filename of Macro</param>
        public void LoadCreditTable(String filename)
        {

            String connString = connString1 + filename + connString2;
            OleDbConnection conn = new OleDbConnection(connString);
            DataTable tempTable = null;

            try
            {
                conn.Open();

                var myAdapter = new OleDbDataAdapter();
                myAdapter.SelectCommand = new OleDbCommand("SELECT * FROM [Credit$]", conn);

                myAdapter.Fill(_dsVGHG, "tempTable");
                tempTable = _dsVGHG.Tables["tempTable"];

                // Used as a cycle count, not as one cycle: each sheet row yields four Credit rows,
                // and the second block of columns starts this many columns after the first.
                Int32 cycleNo = 4;

                if (tempTable.Columns[1].ColumnName.ToLower() == "car co2 credit cycle 1 (g/mi)" && tempTable.Columns[5].ColumnName.ToLower() == "truck co2 credit cycle 1 (g/mi)")
                {
                    for (Int32 rowNo = 0; rowNo < tempTable.Rows.Count; rowNo++)
                    {
                        // For cycle c, field 2 comes from sheet column c and field 3 from column c
                        // + 4. Example: cycle 3 reads columns 3 and 7, and cycle 1 reads columns 1
                        // and 5, the two headers checked above. Blank cells become 0.
                        for (Int32 colNo = 1; colNo <= cycleNo; colNo++)
                        {
                            DataRow newRow = _dsVGHG.Credit.NewRow();

                            newRow[0] = tempTable.Rows[rowNo][0].ToString();
                            newRow[1] = colNo;
                            newRow[2] = string.IsNullOrEmpty(tempTable.Rows[rowNo][colNo].ToString()) ? 0 : tempTable.Rows[rowNo][colNo];
                            newRow[3] = string.IsNullOrEmpty(tempTable.Rows[rowNo][colNo + cycleNo].ToString()) ? 0 : tempTable.Rows[rowNo][colNo + cycleNo];
                            _dsVGHG.Credit.Rows.Add(newRow);

                        }
                    }
                }
                else { throw new InvalidFileException("Invalid Market File."); }
            }

            finally
            {
                if (tempTable != null)
                {
                    _dsVGHG.Tables.Remove("tempTable");
                }
                conn.Close();
            }
        }

        /// <summary>
        /// Loads the Technology Packages table
        /// </summary>
        /// <param name="filename">Filename of Macro</param>
        public void LoadTechPackTable(String filename, Int32 cy)
        {
            String connString = connString1 + filename + connString2;
            OleDbConnection conn = new OleDbConnection(connString);
            DataTable tempTable = null;

            try
            {
                conn.Open();

                var myAdapter = new OleDbDataAdapter();
                // The sheet name is built from cy, so cy = 2 reads the sheet [Cycle2$].
                myAdapter.SelectCommand = new OleDbCommand("SELECT * FROM [Cycle" + cy + "$]", conn);

                myAdapter.Fill(_dsVGHG, "tempTable");
                tempTable = _dsVGHG.Tables["tempTable"];

                if (tempTable.Columns[2].ColumnName.ToLower() == "package name" && tempTable.Columns[8].ColumnName.ToLower() == "tech apply")
                {
                    for (Int32 rowNo = 0; rowNo < tempTable.Rows.Count; rowNo++)
                    {
                        DataRow newRow = _dsVGHG.TechPack.NewRow();

                        // Field 0 holds the cycle number, and TechPack column n takes sheet column
                        // n - 1 as text; every sheet row is added, blank or not.
                        newRow[0] = cy;

                        for (Int32 colNo = 1; colNo < _dsVGHG.TechPack.Columns.Count; colNo++)
                        {
                            newRow[colNo] = tempTable.Rows[rowNo][colNo - 1].ToString();
                        }
                        _dsVGHG.TechPack.Rows.Add(newRow);
                    }
                }
                else { throw new InvalidFileException("Invalid Technology File."); }
            }

            finally
            {
                if (tempTable != null)
                {
                    _dsVGHG.Tables.Remove("tempTable");
                }
                conn.Close();
            }

        }

        /// <summary>
        /// Loads TechPack from a single TechPacks sheet, using the same one-column shift as the
        /// per-cycle overload but leaving column 0 at its NewRow default instead of a cycle number.
        /// </summary>
        public void LoadTechPackTable(String filename)
        {
            String connString = connString1 + filename + connString2;
            OleDbConnection conn = new OleDbConnection(connString);

            DataTable tempTable = null;
            String tableName = null;

            try
            {
                conn.Open();

                var myAdapter = new OleDbDataAdapter();
                myAdapter.SelectCommand = new OleDbCommand("SELECT * FROM [TechPacks$]", conn);
                tableName = "TechPackTemp";

                myAdapter.Fill(_dsVGHG, tableName);
                tempTable = _dsVGHG.Tables[tableName];

                // Header text is matched literally after lowercasing, including the double space
                // before the cycle digit; index 21 is the highest one checked.
                if (tempTable.Columns[2].ColumnName.ToLower() == "technology package name" && tempTable.Columns[4].ColumnName.ToLower() == "cap cycle  1" &&
                    tempTable.Columns[12].ColumnName.ToLower() == "aie cycle  1" && tempTable.Columns[21].ColumnName.ToLower() == "refrig type")

                {
                    Int32 rowNo = 0;
                    Int32 colNo;

                    for (rowNo = 0; rowNo < tempTable.Rows.Count; rowNo++)
                    {
                        DataRow newRow = _dsVGHG.TechPack.NewRow();
                        bool isBlank = true;

                        colNo = 0;

                        Int32 colCnt = -1;

                        foreach (DataColumn c in _dsVGHG.TechPack.Columns)
                        {
                            colCnt++;
                            if (colCnt >= 1)
                            {
                                newRow[c.ColumnName] = tempTable.Rows[rowNo][colNo++].ToString();

                                // Only packDesc and cycleMarketCap1 decide blankness: the flag
                                // clears once either is non-empty, and because it never resets,
                                // testing inside the loop gives the same result as testing once
                                // after all columns are copied.
                                if (!(string.IsNullOrEmpty(newRow["packDesc"].ToString()) && string.IsNullOrEmpty(newRow["cycleMarketCap1"].ToString()))) isBlank = false;
                            }
                        }
                        if (!isBlank) _dsVGHG.TechPack.Rows.Add(newRow);
                    }
                }
                else { throw new InvalidFileException("Invalid Technology File."); }
            }
            finally
            {
                if (tempTable != null)
                {
                    _dsVGHG.Tables.Remove(tableName);
                }

                conn.Close();
            }
        }

        /// <summary>
        /// Loads the Fuel table
        /// </summary>
        /// <param name="filename">Filename of Macro</param>
        public void LoadFuelTable(String filename)
        {
            String connString = connString1 + filename + connString2;
            OleDbConnection conn = new OleDbConnection(connString);

            DataTable tempTable = null;

            try
            {
                conn.Open();

                var myAdapter = new OleDbDataAdapter();
                myAdapter.SelectCommand = new OleDbCommand("SELECT * FROM [Fuel$]", conn);
 
                myAdapter.Fill(_dsVGHG, "FuelTemp");
                tempTable = _dsVGHG.Tables["FuelTemp"];

                if (tempTable.Columns[0].ColumnName.ToLower() == "fuel type" && tempTable.Columns[1].ColumnName.ToLower() == "energy density (btu/gal or btu/kwh)")
                {
                    Int32 rowNo = 0;
                    Int32 colNo;

                    for (rowNo = 0; rowNo < tempTable.Rows.Count; rowNo++)
                    {
                        DataRow newRow = _dsVGHG.Fuel.NewRow();
                        bool isBlank = true;

                        colNo = 0;

                        Int32 colCnt = -1;

                        foreach (DataColumn c in _dsVGHG.Fuel.Columns)
                        {
                            colCnt++;
                            if (colCnt >= 1)
                            {
                                // Fuel column n takes sheet column n - 1 as text.
                                newRow[c.ColumnName] = tempTable.Rows[rowNo][colNo].ToString();
                                colNo++;

                                if (!(string.IsNullOrEmpty(newRow[c.ColumnName].ToString()))) isBlank = false;
                            }
                            else // User selects Fuel from list, so ID is unnecessary.
                            {
                                // The ID is the sheet row's 1-based position and is set before the
                                // blank test, so skipping blank rows leaves gaps. Example: if the
                                // third data row is blank, the kept rows get IDs 1, 2 and 4.
                                newRow[c.ColumnName] = rowNo + 1;
                            }
                        }
                        if (!isBlank) _dsVGHG.Fuel.Rows.Add(newRow);
                    }
                }
                else { throw new InvalidFileException("Invalid Fuel File."); }
            }
            finally
            {
                if (tempTable != null)
                {
                    _dsVGHG.Tables.Remove("FuelTemp");
                }
                conn.Close();
            }

        }

        /// <summary>
        /// Loads the VehicleUse table
        /// </summary>
        /// <param name="filename">Filename of Macro</param>
        public void LoadVehicleUseTable(String filename)
        {
            String connString = connString1 + filename + connString2;
            OleDbConnection conn = new OleDbConnection(connString);
            DataTable tempTable = null;


            try
            {
                conn.Open();

                var myAdapter = new OleDbDataAdapter();
                myAdapter.SelectCommand = new OleDbCommand("SELECT * FROM [Vehicle Age$]", conn);

                myAdapter.Fill(_dsVGHG, "VehicleUseTemp");
                tempTable = _dsVGHG.Tables["VehicleUseTemp"];

                if (tempTable.Columns[1].ColumnName.ToLower() == "car survival rate" && tempTable.Columns[4].ColumnName.ToLower() == "truck vmt")
                {
                    Int32 rowNo = 0;
                    Int32 colNo;

                    for (rowNo = 0; rowNo < tempTable.Rows.Count; rowNo++)
                    {
                        DataRow newRow = _dsVGHG.VehicleUse.NewRow();
                        bool isBlank = true;

                        colNo = 0;

                        foreach (DataColumn c in _dsVGHG.VehicleUse.Columns)
                        {
                            // A blank cell is not written, so that column keeps its NewRow
                            // default, but colNo still advances to keep later columns aligned.
                            // Only the column position decides whether a warning is raised.
                            if (tempTable.Rows[rowNo][colNo].ToString() == "") // Blank cells in Reference.xls
                            {
                                if ( colNo < 5 ) // Vehicle Age, Car Surv, Car VMT, Truck Surv, Truck VMT
                                {
                                    // The reported row number is rowNo + 1, counting data rows
                                    // from 1, since the header row became column names.
                                    TraceLogger.l.TraceError("Reference.xls File has a blank in row " + (rowNo + 1).ToString() + ".  Scrappage/VMT Data may be missing.");
                                    // Nothing in these methods clears this flag, so once set it
                                    // stays true for later loads.
                                    Persistent.Flags.DataWarning = true;
                                }
                                colNo++;
                            }
                            else {
                                newRow[c.ColumnName] = tempTable.Rows[rowNo][colNo].ToString();
                                colNo++;
                                if (!(string.IsNullOrEmpty(newRow[c.ColumnName].ToString()))) isBlank = false;
                            }
                                
                        }
                        // A fully blank row is dropped, but it still logs one warning for each of
                        // its first five columns.
                        if (!isBlank) _dsVGHG.VehicleUse.Rows.Add(newRow);
                    }
                }
                else { throw new InvalidFileException("Invalid Reference file."); }


            }
            finally
            {
                if (tempTable != null)
                {
                    _dsVGHG.Tables.Remove("VehicleUseTemp");
                }

                conn.Close();
            }

        }

        /// <summary>
        /// Loads the Refrigerant table
        /// </summary>
        /// <param name="filename">Filename of Macro</param>
        public void LoadRefrigerantTable(String filename)
        {
            String connString = connString1 + filename + connString2;
            OleDbConnection conn = new OleDbConnection(connString);

            DataTable tempTable = null;

            try
            {
                conn.Open();

                var myAdapter = new OleDbDataAdapter();
                myAdapter.SelectCommand = new OleDbCommand("SELECT * FROM [Refrigerant$]", conn);

                myAdapter.Fill(_dsVGHG, "tempTable");
                tempTable = _dsVGHG.Tables["tempTable"];

                // Only the first header is checked.
                if (tempTable.Columns[0].ColumnName.ToLower() == "name")
                {
                    Int32 rowNo = 0;
                    Int32 colNo;

                    for (rowNo = 0; rowNo < tempTable.Rows.Count; rowNo++)
                    {
                        DataRow newRow = _dsVGHG.Refrigerant.NewRow();

                        colNo = 0;

                        // A positional copy as text with no blank test, so every sheet row is
                        // added, including empty ones.
                        foreach (DataColumn c in _dsVGHG.Refrigerant.Columns)
                        {
                            newRow[c.ColumnName] = tempTable.Rows[rowNo][colNo].ToString();
                            colNo++;
                        }
                        _dsVGHG.Refrigerant.Rows.Add(newRow);
                    }
                }
                else { throw new InvalidFileException("Invalid Reference File."); }
            }

            finally
            {
                if (tempTable != null)
                {
                    _dsVGHG.Tables.Remove("tempTable");
                }
                conn.Close();
            }
        }

        /// <summary>
        /// Fills refrigerant data from eight fixed type and GWP pairs instead of a workbook. The
        /// same Refrigerant object is reused, so at each Add call it holds the pair assigned just
        /// before it.
        /// </summary>
        public void LoadRefrigerantTable()
        {
            Refrigerant r = new Refrigerant();

            r.type = "R23";
            r.GWP = 11700.0;
            r.Add();

            r.type = "R125";
            r.GWP = 2800.0;
            r.Add();

            r.type = "R134a";
            r.GWP = 1300.0;
            r.Add();

            r.type = "R143a";
            r.GWP = 3800.0;
            r.Add();

            r.type = "R152a";
            r.GWP = 140.0;
            r.Add();

            r.type = "R227ea";
            r.GWP = 2900.0;
            r.Add();

            r.type = "R236fa";
            r.GWP = 6300.0;
            r.Add();

            r.type = "R4310mee";
            r.GWP = 1300.0;
            r.Add();

        }



        #endregion
    }

}
