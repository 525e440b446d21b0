// Stand-in for the Jet OLE DB provider that reads Excel workbooks (Mono's System.Data.OleDb throws
// NotImplementedException). Declared in the global namespace, these types take precedence over the
// System.Data.OleDb types that the callers' using directives bring in. Only what the callers use is
// here: open a workbook named by "Data Source=" and fill a table from "SELECT * FROM [Sheet$]", the
// first row giving the column names (HDR=Yes) and every cell read as text (IMEX=1).
using System;
using System.Data;
using System.Globalization;
using System.IO;
using NPOI.SS.UserModel;

public class OleDbException : Exception
{
    public OleDbException(string message, Exception inner = null) : base(message, inner) { }
}

public class OleDbConnection
{
    private readonly string file;

    public OleDbConnection(string connectionString)
    {
        // Only the Data Source key is read and any other keys are ignored, whereas the real
        // OleDbConnection rejects a string that names no valid Provider.
        int start = connectionString.IndexOf("Data Source=", StringComparison.OrdinalIgnoreCase) + "Data Source=".Length;
        int end = connectionString.IndexOf(';', start);
        file = end < 0 ? connectionString.Substring(start) : connectionString.Substring(start, end - start);
    }

    internal IWorkbook Workbook { get; private set; }

    public void Open()
    {
        try
        {
            using (FileStream fs = new FileStream(file, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                Workbook = WorkbookFactory.Create(fs);
        }
        catch (Exception e)
        {
            throw new OleDbException("Cannot read '" + file + "' as an Excel workbook: " + e.Message, e);
        }
    }

    public void Close()
    {
        Workbook = null;
    }
}

public class OleDbCommand
{
    public OleDbCommand(string commandText, OleDbConnection connection)
    {
        CommandText = commandText;
        Connection = connection;
    }

    public string CommandText { get; private set; }
    public OleDbConnection Connection { get; private set; }
}

public class OleDbDataAdapter
{
    public OleDbCommand SelectCommand { get; set; }

    public int Fill(DataSet dataSet, string srcTable)
    {
        string text = SelectCommand.CommandText;
        // Only the text between "[" and "$]" is used as the sheet name; any WHERE clause or column
        // list in the query has no effect here, unlike the real provider, which applies it.
        int open = text.IndexOf('[');
        int close = text.IndexOf("$]", StringComparison.Ordinal);
        if (open < 0 || close < open) throw new OleDbException("Unsupported query: " + text);
        string sheetName = text.Substring(open + 1, close - open - 1);
        IWorkbook wb = SelectCommand.Connection.Workbook;
        if (wb == null) throw new OleDbException("The connection is not open.");
        ISheet sheet = wb.GetSheet(sheetName);
        if (sheet == null) throw new OleDbException("'" + sheetName + "$' is not a valid name.");

        int width = 0;
        for (int r = sheet.FirstRowNum; r <= sheet.LastRowNum; r++)
        {
            IRow row = sheet.GetRow(r);
            if (row != null) width = Math.Max(width, row.LastCellNum);
        }

        DataTable table = new DataTable(srcTable);
        IRow header = sheet.GetRow(sheet.FirstRowNum);
        for (int c = 0; c < width; c++)
        {
            string name = header == null ? null : CellText(header.GetCell(c));
            if (string.IsNullOrEmpty(name) || table.Columns.Contains(name)) name = "F" + (c + 1);
            table.Columns.Add(name, typeof(string));
        }
        for (int r = sheet.FirstRowNum + 1; r <= sheet.LastRowNum; r++)
        {
            IRow row = sheet.GetRow(r);
            DataRow dr = table.NewRow();
            for (int c = 0; c < width && row != null; c++)
            {
                string value = CellText(row.GetCell(c));
                if (!string.IsNullOrEmpty(value)) dr[c] = value;
            }
            table.Rows.Add(dr);
        }
        dataSet.Tables.Add(table);
        return table.Rows.Count;
    }

    private static string CellText(ICell cell)
    {
        if (cell == null) return null;
        CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
        switch (type)
        {
            case CellType.Numeric: return cell.NumericCellValue.ToString("R", CultureInfo.InvariantCulture);
            case CellType.String: return cell.StringCellValue;
            case CellType.Boolean: return cell.BooleanCellValue ? "True" : "False";
            default: return null;
        }
    }
}
