// Stand-in for Excel's interop types (Microsoft.Office.Interop.Excel), which need Excel itself.
// It holds only what Gallerex.Sdk.Excel calls and what an import step needs to read cells.
// Workbooks.Open reads the .xlsx file with ExcelDataReader.
using System;
using System.Collections.Generic;
using System.IO;
using ExcelDataReader;

namespace Microsoft.Office.Interop.Excel
{
    public class Application
    {
        public Application()
        {
            Workbooks = new Workbooks();
        }

        public bool Visible { get; set; }

        public Workbooks Workbooks { get; private set; }

        public void Quit()
        {
        }
    }

    public class Workbooks
    {
        internal Workbooks()
        {
        }

        /// <summary>
        /// Reads every sheet of the file into memory and closes the file, so it is only ever read,
        /// whatever the other arguments say.
        /// </summary>
        public Workbook Open(string Filename, object UpdateLinks, object ReadOnly, object Format, object Password,
            object WriteResPassword, object IgnoreReadOnlyRecommended, object Origin, object Delimiter, object Editable,
            object Notify, object Converter, object AddToMru, object Local, object CorruptLoad)
        {
            Sheets sheets = new Sheets();

            using (FileStream stream = File.Open(Filename, FileMode.Open, FileAccess.Read))
            using (IExcelDataReader reader = ExcelReaderFactory.CreateReader(stream))
            {
                do
                {
                    List<object[]> rows = new List<object[]>();
                    while (reader.Read())
                    {
                        object[] row = new object[reader.FieldCount];
                        for (int i = 0; i < row.Length; i++)
                        {
                            row[i] = reader.GetValue(i);
                        }
                        rows.Add(row);
                    }
                    sheets.worksheetDictionary.Add(reader.Name, new Worksheet(rows));
                }
                while (reader.NextResult());
            }

            return new Workbook(sheets);
        }
    }

    public class Workbook
    {
        internal Workbook(Sheets sheets)
        {
            Sheets = sheets;
        }

        public Sheets Sheets { get; private set; }

        public void Close(object SaveChanges, object Filename, object RouteWorkbook)
        {
        }
    }

    public class Sheets
    {
        internal Dictionary<string, Worksheet> worksheetDictionary = new Dictionary<string, Worksheet>(StringComparer.OrdinalIgnoreCase);

        internal Sheets()
        {
        }

        /// <summary>
        /// A sheet by its name. As in Excel, the case of the name does not matter and an unknown
        /// name throws.
        /// </summary>
        public object this[object Index]
        {
            get
            {
                Worksheet worksheet;
                if (!worksheetDictionary.TryGetValue(Index.ToString(), out worksheet))
                {
                    throw new ArgumentException(String.Format("No sheet named {0}", Index));
                }
                return worksheet;
            }
        }
    }

    public class Worksheet
    {
        internal Worksheet(List<object[]> rows)
        {
            Cells = new Range(rows, null);
        }

        public Range Cells { get; private set; }
    }

    /// <summary>
    /// The cells of a sheet, or one cell of them.
    /// </summary>
    public class Range
    {
        private List<object[]> rows;

        internal Range(List<object[]> rows, object value2)
        {
            this.rows = rows;
            Value2 = value2;
        }

        /// <summary>
        /// Rows and columns count from 1. A cell past the data read is empty.
        /// </summary>
        public Range this[int RowIndex, int ColumnIndex]
        {
            get
            {
                if (RowIndex < 1 || ColumnIndex < 1)
                {
                    throw new ArgumentOutOfRangeException();
                }

                object value = null;
                if (RowIndex <= rows.Count && ColumnIndex <= rows[RowIndex - 1].Length)
                {
                    value = rows[RowIndex - 1][ColumnIndex - 1];
                }
                // Value2 gives a date as its serial number.
                if (value is DateTime)
                {
                    value = ((DateTime)value).ToOADate();
                }
                return new Range(rows, value);
            }
        }

        /// <summary>
        /// A number is a double, text a string, an empty cell null.
        /// </summary>
        public object Value2 { get; private set; }
    }
}
