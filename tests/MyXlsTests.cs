/*
 * Checks through Lua scripts that MyXls writes real .xls files, reading them back with NPOI's
 * HSSFWorkbook to compare cell values, styles, merged regions, column widths, sheet names,
 * visibility and protection. Each test gets a fresh temporary directory, which scripts see as the
 * global dir and which Dispose deletes afterwards. The scripts use one-based rows and columns
 * while NPOI is zero-based, so script cell (1,1) is checked as Cell(sheet, 0, 0).
 */
using System;
using System.Data;
using System.IO;
using LuaInterface;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using org.in2bits.MyXls;
using Xunit;

public class MyXlsTests : IDisposable
{
	/// <summary>
	/// xUnit builds a new instance for each test, so no two tests share this directory.
	/// </summary>
	readonly string dir = Directory.CreateTempSubdirectory().FullName;

	public void Dispose()
	{
		// The delete is recursive so the saved workbooks go with the directory.
		Directory.Delete(dir, true);
	}

	static HSSFWorkbook Read(string file)
	{
		using FileStream stream = File.OpenRead(file);
		return new HSSFWorkbook(stream);
	}

	static ICell Cell(ISheet sheet, int row, int column)
	{
		return sheet.GetRow(row).GetCell(column);
	}

	[Fact]
	public void ScriptSavesARealXlsAndWillNotOverwriteIt()
	{
		using LuaState lua = LuaScripts.Open();
		lua["dir"] = dir;
		lua["hidden"] = WorksheetVisibilities.Hidden;
		// This is read back below as width 5000 on the first two columns.
		lua["widths"] = new ColumnInfo(1, 2, 5000);
		// This is read back below as region B7:C8.
		lua["area"] = new MergeArea(7, 8, 2, 3);
		// Adding (1,1) twice replaces the cell, so six Adds give Count 5. A second Save to the
		// same directory fails with a message containing 'exists', and Save(dir, true) overwrites
		// the file. Merge(4, 5, 1, 3) becomes A4:C5.
		lua.DoString(@"
			local doc = org.in2bits.MyXls.XlsDocument.New()
			doc.FileName = 'two.xls'
			local first = doc.Workbook.Worksheets:Add('First')
			local cells = first.Cells
			cells:Add(1, 1, 'replaced')
			cells:Add(1, 1, 'text')
			cells:Add(1, 2, 2.5)
			cells:Add(2, 1, true)
			cells:Add(2, 2, nil)
			cells:Add(3, 1, 'styled', doc:NewXF())
			assert(cells.Count == 5)
			cells:Merge(4, 5, 1, 3)
			first:AddMergeArea(area)
			first:AddColumnInfo(widths)
			first.Name = 'Renamed'
			local second = doc.Workbook.Worksheets:Add('Second')
			second.Visibility = hidden
			second.Protected = true
			doc:Save(dir)
			local ok, message = pcall(doc.Save, doc, dir)
			assert(not ok and message:find('exists'), message)
			doc:Save(dir, true)");

		// The name comes from the FileName the script set.
		HSSFWorkbook book = Read(dir + "/two.xls");
		ISheet sheet = book.GetSheetAt(0);
		Assert.Equal("Renamed", sheet.SheetName);
		Assert.Equal("text", Cell(sheet, 0, 0).StringCellValue);
		Assert.Equal(2.5, Cell(sheet, 0, 1).NumericCellValue);
		Assert.True(Cell(sheet, 1, 0).BooleanCellValue);
		Assert.Equal(CellType.Blank, Cell(sheet, 1, 1).CellType);
		// The style made by NewXF must land on a different style index than the default text
		// cell's.
		Assert.NotEqual(Cell(sheet, 0, 0).CellStyle.Index, Cell(sheet, 2, 0).CellStyle.Index);
		// The regions come back in the order the script added them: Merge first, then
		// AddMergeArea.
		Assert.Equal(new[] { "A4:C5", "B7:C8" }, sheet.MergedRegions.ConvertAll(region => region.FormatAsString()));
		Assert.Equal(new[] { 5000.0, 5000.0 }, new[] { sheet.GetColumnWidth(0), sheet.GetColumnWidth(1) });
		Assert.False(sheet.Protect || book.IsSheetHidden(0));
		Assert.Equal("Second", book.GetSheetName(1));
		Assert.True(book.IsSheetHidden(1) && book.GetSheetAt(1).Protect);
	}

	[Fact]
	public void DataSetAndDataTableFromTheHostBecomeSheets()
	{
		// The table name becomes the sheet name that GetSheet looks up below.
		DataTable people = new DataTable("People");
		people.Columns.Add("Name");
		people.Columns.Add("Age", typeof(int));
		people.Rows.Add("Ann", 42);
		DataSet set = new DataSet();
		set.Tables.Add(people);
		using LuaState lua = LuaScripts.Open();
		lua["dir"] = dir;
		lua["set"] = set;
		lua["people"] = people;
		// New(set) adds a sheet for each table of the DataSet with a header row. Write(people, 3,
		// 2) starts at row 3, column 2, so header Age sits at zero-based (2, 2) and 42 at (3, 2).
		lua.DoString(@"
			local doc = org.in2bits.MyXls.XlsDocument.New(set)
			doc.Workbook.Worksheets:Add('Copy'):Write(people, 3, 2)
			doc:Save(dir)");

		// The script sets no FileName, so the default Book1.xls is used.
		HSSFWorkbook book = Read(dir + "/Book1.xls");
		ISheet sheet = book.GetSheet("People");
		Assert.Equal("Name", Cell(sheet, 0, 0).StringCellValue);
		Assert.Equal("Age", Cell(sheet, 0, 1).StringCellValue);
		Assert.Equal("Ann", Cell(sheet, 1, 0).StringCellValue);
		Assert.Equal(42, Cell(sheet, 1, 1).NumericCellValue);
		sheet = book.GetSheet("Copy");
		Assert.Equal("Age", Cell(sheet, 2, 2).StringCellValue);
		Assert.Equal(42, Cell(sheet, 3, 2).NumericCellValue);
	}

	[Fact]
	public void SavedFileOpensAgainByNameAndAsAStream()
	{
		using LuaState lua = LuaScripts.Open();
		lua["dir"] = dir;
		// StronglyHidden is what NPOI reports as very hidden.
		lua["hidden"] = WorksheetVisibilities.StronglyHidden;
		// Reopening by path must restore FileName, the three added cells, the sheet name,
		// visibility and protection.
		lua.DoString(@"
			local doc = org.in2bits.MyXls.XlsDocument.New()
			doc.FileName = 'first.xls'
			local cells = doc.Workbook.Worksheets:Add('Values').Cells
			cells:Add(1, 1, 'text')
			cells:Add(2, 1, 7)
			cells:Add(2, 2, false)
			cells:Merge(3, 3, 1, 2)
			local locked = doc.Workbook.Worksheets:Add('Locked')
			locked.Visibility = hidden
			locked.Protected = true
			doc:Save(dir)
			local again = org.in2bits.MyXls.XlsDocument.New(dir .. '/first.xls')
			local sheets = again.Workbook.Worksheets
			assert(again.FileName == 'first.xls' and sheets.Count == 2 and sheets[0].Cells.Count == 3)
			assert(sheets[1].Name == 'Locked' and tostring(sheets[1].Visibility) == 'StronglyHidden' and sheets[1].Protected)");
		// The stream stays open only while the script reads it, and the copy must still report
		// FileName 'first.xls'.
		using (FileStream stream = File.OpenRead(dir + "/first.xls"))
		{
			lua["stream"] = stream;
			lua.DoString(@"
				local copy = org.in2bits.MyXls.XlsDocument.New(stream)
				assert(copy.FileName == 'first.xls')
				copy.FileName = 'copy.xls'
				copy:Save(dir)");
		}

		HSSFWorkbook book = Read(dir + "/copy.xls");
		ISheet sheet = book.GetSheet("Values");
		Assert.Equal("text", Cell(sheet, 0, 0).StringCellValue);
		Assert.Equal(7, Cell(sheet, 1, 0).NumericCellValue);
		Assert.False(Cell(sheet, 1, 1).BooleanCellValue);
		Assert.Equal("A3:B3", sheet.GetMergedRegion(0).FormatAsString());
		// Sheet index 1 is the Locked sheet, and very hidden there matches the StronglyHidden
		// value set by the script.
		Assert.True(book.IsSheetVeryHidden(1) && book.GetSheet("Locked").Protect);
	}
}
