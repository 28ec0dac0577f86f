// Stand-in for GemBox.Spreadsheet, an outside spreadsheet library that can't be had here. The workbook is
// handed to NPOI, which writes it as an .xls file.
using System;
using System.IO;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace GemBox.Spreadsheet
{
    public static class SpreadsheetInfo
    {
        /// <summary>Takes the library's licence key; the stand-in has nothing to unlock.</summary>
        public static void SetLicense(string key) { }
    }

    public class ExcelFile
    {
        readonly HSSFWorkbook workbook = new HSSFWorkbook();

        public ExcelFile() { Worksheets = new ExcelWorksheetCollection(workbook); }

        public ExcelWorksheetCollection Worksheets { get; }

        public void Save(string path) { SaveXls(path); }

        public void SaveXls(string path)
        {
            using (FileStream stream = new FileStream(path, FileMode.Create, FileAccess.Write))
            {
                workbook.Write(stream);
            }
        }
    }

    public class ExcelWorksheetCollection
    {
        readonly IWorkbook workbook;
        internal ExcelWorksheetCollection(IWorkbook workbook) { this.workbook = workbook; }

        public ExcelWorksheet Add(string name) { return new ExcelWorksheet(workbook.CreateSheet(name)); }
    }

    public class ExcelWorksheet
    {
        internal ExcelWorksheet(ISheet sheet) { Cells = new CellRange(sheet); }

        public CellRange Cells { get; }
    }

    public class CellRange
    {
        readonly ISheet sheet;
        internal CellRange(ISheet sheet) { this.sheet = sheet; }

        /// <summary>The cell at a row and a column, both from zero.</summary>
        public AbstractRange this[int row, int column]
        {
            get
            {
                IRow sheetRow = sheet.GetRow(row) ?? sheet.CreateRow(row);
                return new AbstractRange(sheetRow.GetCell(column) ?? sheetRow.CreateCell(column));
            }
        }
    }

    public class AbstractRange
    {
        readonly ICell cell;
        internal AbstractRange(ICell cell) { this.cell = cell; }

        /// <summary>Numbers, truth values and dates keep their kind; anything else is written as its text.</summary>
        public object Value
        {
            get
            {
                switch (cell.CellType)
                {
                    case CellType.Numeric: return cell.NumericCellValue;
                    case CellType.Boolean: return cell.BooleanCellValue;
                    case CellType.Blank: return null;
                    default: return cell.StringCellValue;
                }
            }
            set
            {
                if (value == null) cell.SetCellType(CellType.Blank);
                else if (value is bool) cell.SetCellValue((bool)value);
                else if (value is DateTime) cell.SetCellValue((DateTime)value);
                else if (value is IConvertible && !(value is string) && !(value is char)) cell.SetCellValue(Convert.ToDouble(value));
                else cell.SetCellValue(value.ToString());
            }
        }
    }
}
