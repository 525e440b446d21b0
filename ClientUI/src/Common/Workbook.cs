using System;
using System.Collections.Generic;
using System.IO;
using NPOI.HPSF;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace Common
{
    /// <summary>
    /// Writes the run's .xls outputs with NPOI: a workbook is created with its document properties,
    /// filled sheet by sheet through swb, and saved by CloseXLS.
    /// </summary>
    public class Workbook
    {
        public struct Fonts
        {
            public ICellStyle CG9rotate;   // header cells: 9 point bold, turned upright
        }

        public struct swb
        {
            public HSSFWorkbook wb;
            public HSSFSheet ws;
            public string current_sheet;
            public int current_row;
            public Fonts font;
            public string file;
        }

        public void CreateWorkbook(ref swb s, string file, string title, string subject, string company)
        {
            s.wb = new HSSFWorkbook();
            s.file = file;
            s.current_sheet = null;
            s.current_row = 0;

            DocumentSummaryInformation dsi = PropertySetFactory.CreateDocumentSummaryInformation();
            dsi.Company = company;
            s.wb.DocumentSummaryInformation = dsi;
            SummaryInformation si = PropertySetFactory.CreateSummaryInformation();
            si.Title = title;
            si.Subject = subject;
            s.wb.SummaryInformation = si;

            IFont f = s.wb.CreateFont();
            f.FontHeightInPoints = 9;
            f.Boldweight = (short)FontBoldWeight.Bold;
            s.font.CG9rotate = s.wb.CreateCellStyle();
            s.font.CG9rotate.SetFont(f);
            s.font.CG9rotate.Rotation = 90;
            s.font.CG9rotate.WrapText = true;
        }

        public void CloseXLS(swb s)
        {
            using (FileStream fs = new FileStream(s.file, FileMode.Create, FileAccess.Write))
                s.wb.Write(fs);
        }

        /// <summary>
        /// The one writer of the run's tables: a workbook with one sheet, a header row and a row per
        /// record; numbers are written as numbers, everything else as text.
        /// </summary>
        public void WriteTable(string file, string sheetname, string[] colNames, IEnumerable<object[]> rows)
        {
            swb s = default(swb);
            CreateWorkbook(ref s, file, sheetname, "OMEGA output", "");
            s.ws = (HSSFSheet)s.wb.CreateSheet(sheetname);
            s.current_sheet = sheetname;
            IRow header = s.ws.CreateRow(0);
            for (int j = 0; j < colNames.Length; j++)
            {
                ICell cell = header.CreateCell(j);
                cell.SetCellValue(colNames[j]);
                cell.CellStyle = s.font.CG9rotate;
            }
            s.current_row = 1;
            foreach (object[] values in rows)
            {
                IRow row = s.ws.CreateRow(s.current_row++);
                for (int j = 0; j < values.Length; j++)
                {
                    if (values[j] is double || values[j] is int)
                        row.CreateCell(j).SetCellValue(Convert.ToDouble(values[j]));
                    else
                        row.CreateCell(j).SetCellValue(Convert.ToString(values[j]));
                }
            }
            CloseXLS(s);
        }
    }
}
