// Part of the working replacement for MyXls: a sheet, its cells and the values that describe them,
// with only the members that the wraps and the host call. Rows and columns are 1-based.
using System;
using System.Collections.Generic;
using System.Data;

namespace org.in2bits.MyXls
{
	public enum WorksheetVisibilities
	{
		Visible,
		Hidden,
		StronglyHidden
	}

	public enum WorksheetTypes
	{
		Worksheet
	}

	public class Worksheet
	{
		internal readonly Dictionary<(int, int), Cell> CellTable = new Dictionary<(int, int), Cell>();
		internal readonly List<MergeArea> MergeAreas = new List<MergeArea>();
		internal readonly List<ColumnInfo> ColumnInfos = new List<ColumnInfo>();

		internal Worksheet(string name)
		{
			Name = name;
			Cells = new Cells(this);
		}

		public string Name { get; set; }
		public WorksheetVisibilities Visibility { get; set; }
		public WorksheetTypes SheetType { get; set; }
		public bool Protected { get; set; }
		public Cells Cells { get; }
		public Rows Rows { get; } = new Rows();

		public void AddColumnInfo(ColumnInfo columnInfo)
		{
			ColumnInfos.Add(columnInfo);
		}

		public void AddMergeArea(MergeArea mergeArea)
		{
			MergeAreas.Add(mergeArea);
		}

		// The column names in row `row` from column `col`, each data row under them.
		public void Write(DataTable table, int row, int col)
		{
			for (int c = 0; c < table.Columns.Count; c++)
			{
				Cells.Add(row, col + c, table.Columns[c].ColumnName);
				for (int r = 0; r < table.Rows.Count; r++)
				{
					Cells.Add(row + 1 + r, col + c, table.Rows[r][c]);
				}
			}
		}
	}

	public class Rows
	{
	}

	public class Cells
	{
		readonly Worksheet worksheet;

		public Cells(Worksheet worksheet)
		{
			this.worksheet = worksheet;
		}

		public ushort Count => (ushort)worksheet.CellTable.Count;

		public Cell Add(int row, int col, object value)
		{
			return Add(row, col, value, null);
		}

		// A cell added where one stands replaces it.
		public Cell Add(int row, int col, object value, XF xf)
		{
			Cell cell = new Cell(row, col, value, xf);
			worksheet.CellTable[(row, col)] = cell;
			return cell;
		}

		public void Merge(int rowMin, int rowMax, int colMin, int colMax)
		{
			worksheet.AddMergeArea(new MergeArea(rowMin, rowMax, colMin, colMax));
		}
	}

	public class Cell
	{
		// A string is text, a number a number (double), a boolean a boolean, null an empty cell,
		// anything else its ToString().
		internal Cell(int row, int column, object value, XF format)
		{
			Row = row;
			Column = column;
			Format = format;
			switch (Type.GetTypeCode(value?.GetType()))
			{
				case TypeCode.Empty:
				case TypeCode.String:
				case TypeCode.Boolean:
					Value = value;
					break;
				case >= TypeCode.SByte and <= TypeCode.Decimal:
					Value = Convert.ToDouble(value);
					break;
				default:
					Value = value.ToString();
					break;
			}
		}

		internal int Row { get; }
		internal int Column { get; }
		internal object Value { get; }
		internal XF Format { get; }
	}

	// A cell format of one document, written as a cell style.
	public class XF
	{
		internal XF()
		{
		}
	}

	public struct MergeArea
	{
		public MergeArea(int rowMin, int rowMax, int colMin, int colMax)
		{
			RowMin = rowMin;
			RowMax = rowMax;
			ColMin = colMin;
			ColMax = colMax;
		}

		internal int RowMin { get; }
		internal int RowMax { get; }
		internal int ColMin { get; }
		internal int ColMax { get; }
	}

	// The width of columns firstColumn to lastColumn, in 1/256 of a character.
	public class ColumnInfo
	{
		public ColumnInfo(int firstColumn, int lastColumn, int width)
		{
			FirstColumn = firstColumn;
			LastColumn = lastColumn;
			Width = width;
		}

		internal int FirstColumn { get; }
		internal int LastColumn { get; }
		internal int Width { get; }
	}
}
