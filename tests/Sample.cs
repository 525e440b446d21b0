using System;
using System.IO;
using DataAccess;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using Persistent;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Loads a scenario workbook and its linked workbooks the way frmData.BuildDataSet does, from a
    /// private copy of the sample Input folder, and gives each test its own output folder.
    /// </summary>
    public static class Sample
    {
        public static string Input(string name = null)
        {
            string dir = Path.Combine(Path.GetTempPath(), "backend-tests", Guid.NewGuid().ToString("N")) + "/";
            Directory.CreateDirectory(dir);
            foreach (string f in Directory.GetFiles(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Input")))
                File.Copy(f, dir + Path.GetFileName(f));
            return dir;
        }

        public static void Load(string inputDir, string scenarioFile, int scenarioID)
        {
            DataHandler.dsVGHG.Clear();
            Flags.Halt_Scenario = Flags.Fatal = Flags.Severe = Flags.DataWarning = Flags.Warning = false;
            DataHandler dh = new DataHandler();
            dh.LoadScenarioTable(inputDir + scenarioFile);
            dh.LoadEconomicsTable(inputDir + scenarioFile);
            dh.LoadTargetTable(inputDir + scenarioFile);
            Scenario sc = new Scenario();
            sc.GetById(scenarioID);
            dh.LoadVehicleUseTable(inputDir + sc.referFile);
            dh.LoadRefrigerantTable(inputDir + sc.referFile);
            dh.LoadFuelTable(inputDir + sc.fuelFile);
            dh.LoadVehicleTypeTable(inputDir + sc.marketFile);
            dh.LoadVehicleTable(inputDir + sc.marketFile);
            dh.LoadManufacturerTable(inputDir + sc.marketFile);
            dh.UpdateVehicleTable(scenarioID);
            for (int j = 1; j <= sc.cycles; j++) dh.LoadTechPackTable(inputDir + sc.techFile, j);
        }

        /// <summary>The first sheet of an .xls workbook.</summary>
        public static ISheet Sheet(string file)
        {
            using (FileStream fs = File.OpenRead(file)) return new HSSFWorkbook(fs).GetSheetAt(0);
        }

        /// <summary>Blanks or rewrites one cell of a workbook in place.</summary>
        public static void SetCell(string file, string sheet, int row, int col, string value)
        {
            HSSFWorkbook wb;
            using (FileStream fs = File.OpenRead(file)) wb = new HSSFWorkbook(fs);
            ICell cell = wb.GetSheet(sheet).GetRow(row).GetCell(col, MissingCellPolicy.CREATE_NULL_AS_BLANK);
            if (value == null) cell.SetCellType(CellType.Blank); else cell.SetCellValue(value);
            using (FileStream fs = File.Create(file)) wb.Write(fs);
        }

        /// <summary>Loads the scenario and runs it through Driver into a fresh folder; returns the folder.</summary>
        public static string Run(string inputDir, int scenarioID, string scenarioFile = "Scenario.xls")
        {
            Load(inputDir, scenarioFile, scenarioID);
            string outDir = inputDir + "out" + scenarioID + "/";
            Directory.CreateDirectory(outDir);
            Scenario.scenarioPath = outDir;
            new ClientUI.Driver().Go(scenarioID);
            return outDir;
        }
    }
}
