/*
 * Stand-in for Microsoft.Office.Interop.Excel, the COM automation of the spreadsheet program, which
 * cannot run here. Only the members that the import-preview engine calls are present; workbooks are
 * read with NPOI (BIFF .xls and .xlsx), ranges are A1 references or defined names. Nothing is
 * written back: the engine only reads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using NPOI.SS;
using NPOI.SS.UserModel;
using NPOI.SS.Util;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        private readonly Workbooks _Workbooks = new Workbooks();

        public bool Visible { get; set; }

        public Workbooks Workbooks
        {
            get { return _Workbooks; }
        }

        /// <summary>Closes every workbook still open.</summary>
        public void Quit()
        {
            _Workbooks.CloseAll();
        }
    }

    /// <summary>The creatable class of the application object.</summary>
    public class ApplicationClass : Application
    {
    }

    public class Workbooks
    {
        private readonly List<Workbook> _Open = new List<Workbook>();

        /// <summary>
        /// Only Filename is used: every other argument, Password and ReadOnly among them, is
        /// ignored, unlike Excel, which honours them, and the workbook is opened for reading only.
        /// </summary>
        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
            object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter,
            object Editable, object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            var workbook = new Workbook(Filename);
            _Open.Add(workbook);
            return workbook;
        }

        internal void CloseAll()
        {
            _Open.ForEach(workbook => workbook.Close(false, Type.Missing, Type.Missing));
            _Open.Clear();
        }
    }

    public class Workbook
    {
        private IWorkbook _Book;
        private readonly Sheets _Sheets;

        internal Workbook(string filename)
        {
            using (var stream = new FileStream(filename, FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                _Book = WorkbookFactory.Create(stream);
            }
            var sheets = new List<Worksheet>();
            for (int i = 0; i < _Book.NumberOfSheets; i++)
            {
                sheets.Add(new Worksheet(_Book, _Book.GetSheetAt(i)));
            }
            _Sheets = new Sheets(sheets);
        }

        public Sheets Sheets
        {
            get { return _Sheets; }
        }

        public Sheets Worksheets
        {
            get { return _Sheets; }
        }

        public bool Saved { get; set; }

        /// <summary>
        /// SaveChanges, Filename and RouteWorkbook are ignored and nothing is ever written, unlike
        /// Excel, which saves the workbook when SaveChanges is true.
        /// </summary>
        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
            if (_Book != null)
            {
                _Book.Close();
                _Book = null;
            }
        }
    }

    public class Sheets : IEnumerable
    {
        private readonly List<Worksheet> _Sheets;

        internal Sheets(List<Worksheet> sheets)
        {
            _Sheets = sheets;
        }

        /// <summary>A sheet by its name or by its 1-based position.</summary>
        public object this[object Index]
        {
            get
            {
                if (Index is int)
                {
                    return _Sheets[(int)Index - 1];
                }
                var sheet = _Sheets.Find(s => string.Equals(s.Name, Convert.ToString(Index), StringComparison.OrdinalIgnoreCase));
                if (sheet == null)
                {
                    // An unknown sheet name throws ArgumentException in this stub, whereas Excel's
                    // interop throws a COMException.
                    throw new ArgumentException("No worksheet named " + Index);
                }
                return sheet;
            }
        }

        public IEnumerator GetEnumerator()
        {
            return _Sheets.GetEnumerator();
        }
    }

    public class Worksheet
    {
        private readonly IWorkbook _Book;
        private readonly ISheet _Sheet;

        internal Worksheet(IWorkbook book, ISheet sheet)
        {
            _Book = book;
            _Sheet = sheet;
        }

        public string Name
        {
            get { return _Sheet.SheetName; }
        }

        public void Activate()
        {
            _Book.SetActiveSheet(_Book.GetSheetIndex(_Sheet));
        }

        /// <summary>
        /// Cell1 is an A1 reference ("B1", "C2:C10") or a defined name; Cell2, when given, is the
        /// other corner. An unknown name or bad reference throws.
        /// </summary>
        public Range get_Range(object Cell1, object Cell2)
        {
            string reference = Convert.ToString(Cell1);
            if (Cell2 != null && Cell2 != Type.Missing)
            {
                reference += ":" + Convert.ToString(Cell2);
            }
            ISheet sheet = _Sheet;
            // A name scoped to this sheet wins over a workbook-wide one.
            int sheetIndex = _Book.GetSheetIndex(_Sheet);
            IName name = null;
            foreach (IName candidate in _Book.GetNames(reference))
            {
                if (candidate.SheetIndex == sheetIndex || (name == null && candidate.SheetIndex < 0))
                {
                    name = candidate;
                }
            }
            if (name != null)
            {
                reference = name.RefersToFormula;
                int bang = reference.LastIndexOf('!');
                if (bang > 0)
                {
                    sheet = _Book.GetSheet(reference.Substring(0, bang).Trim('\'')) ?? _Sheet;
                }
            }
            else if (!Regex.IsMatch(reference, @"^\$?[A-Za-z]{1,3}\$?\d+(:\$?[A-Za-z]{1,3}\$?\d+)?$"))
            {
                throw new ArgumentException("Not a cell reference or defined name: " + reference);
            }
            var area = new AreaReference(reference, SpreadsheetVersion.EXCEL97);
            return new Range(sheet, area.FirstCell.Row, area.FirstCell.Col, area.LastCell.Row, area.LastCell.Col);
        }
    }

    public class Range : IEnumerable
    {
        private readonly ISheet _Sheet;
        private readonly int _Row1, _Col1, _Row2, _Col2;

        internal Range(ISheet sheet, int row1, int col1, int row2, int col2)
        {
            _Sheet = sheet;
            _Row1 = row1;
            _Col1 = col1;
            _Row2 = row2;
            _Col2 = col2;
        }

        /// <summary>The cells one by one, row by row.</summary>
        public Range Cells
        {
            get { return this; }
        }

        /// <summary>
        /// A single cell gives its value (double, DateTime, string, bool, or null when empty);
        /// a larger range gives a [rows, columns] array of them.
        /// </summary>
        public object Value
        {
            get
            {
                if (_Row1 == _Row2 && _Col1 == _Col2)
                {
                    return CellValue(_Row1, _Col1);
                }
                // This array is 0-based, unlike Excel, whose Value array for a multi-cell range is
                // 1-based in both dimensions, so Excel's first cell [1, 1] is [0, 0] here.
                var values = new object[_Row2 - _Row1 + 1, _Col2 - _Col1 + 1];
                for (int r = _Row1; r <= _Row2; r++)
                {
                    for (int c = _Col1; c <= _Col2; c++)
                    {
                        values[r - _Row1, c - _Col1] = CellValue(r, c);
                    }
                }
                return values;
            }
        }

        public IEnumerator GetEnumerator()
        {
            for (int r = _Row1; r <= _Row2; r++)
            {
                for (int c = _Col1; c <= _Col2; c++)
                {
                    yield return new Range(_Sheet, r, c, r, c);
                }
            }
        }

        private object CellValue(int rowIndex, int colIndex)
        {
            IRow row = _Sheet.GetRow(rowIndex);
            ICell cell = row == null ? null : row.GetCell(colIndex);
            if (cell == null)
            {
                return null;
            }
            CellType type = cell.CellType == CellType.Formula ? cell.CachedFormulaResultType : cell.CellType;
            switch (type)
            {
                case CellType.Numeric:
                    if (DateUtil.IsCellDateFormatted(cell))
                    {
                        return cell.DateCellValue;
                    }
                    return cell.NumericCellValue;
                case CellType.String:
                    return cell.StringCellValue;
                case CellType.Boolean:
                    return cell.BooleanCellValue;
                case CellType.Error:
                    // Error cells give NPOI's own error code cast to int, which is not the integer
                    // that Excel's interop reports for the same error.
                    return (int)cell.ErrorCellValue;
                default:
                    return null;
            }
        }
    }
}
