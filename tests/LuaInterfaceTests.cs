/*
 * Checks that Lua scripts run in a LuaState from LuaScripts.Open can reach the MyXls document,
 * workbook and worksheet types and their members. The first test reaches worksheets by zero-based
 * index, by name, through the this indexer and through an enumerator, then sets properties and
 * reads them back. The second loads a script from LuaConst.luaDir with DoFile. The third checks
 * that failed calls raise Lua errors, which pcall can catch inside the script and which reach C#
 * as LuaException.
 */
using System.IO;
using LuaInterface;
using org.in2bits.MyXls;
using Xunit;

public class LuaInterfaceTests
{
	[Fact]
	public void ScriptReachesSheetsEveryWayAndTheirProperties()
	{
		using LuaState lua = LuaScripts.Open();
		// The enum value is handed in as a global for the script's Visibility assignment, and it
		// reads back through tostring as 'Hidden'.
		lua["hidden"] = WorksheetVisibilities.Hidden;
		// A new document defaults to FileName 'Book1.xls', and GetIndex gives -1 for an unknown
		// name. Assigning SheetType to its own value checks that the property accepts writes.
		lua.DoString(@"
			local doc = org.in2bits.MyXls.XlsDocument.New()
			local book = doc.Workbook
			local sheets = book.Worksheets
			local first = sheets:Add('First')
			sheets:Add('Second')
			assert(sheets.Count == 2 and doc.FileName == 'Book1.xls')
			assert(sheets[1].Name == 'Second' and sheets:get_Item(0).Name == 'First' and sheets:get_Item('Second').Name == 'Second')
			assert(sheets.this[0].Name == 'First' and sheets.this['Second'].Name == 'Second')
			assert(sheets:GetIndex('Second') == 1 and sheets:GetIndex('None') == -1)
			local names, e = {}, sheets:GetEnumerator()
			while e:MoveNext() do names[#names + 1] = e.Current.Name end
			assert(table.concat(names, ',') == 'First,Second')
			doc.FileName = 'named.xls'
			doc.ForceStandardOle2Stream = true
			book.ShareStrings = true
			first.Name = 'Renamed'
			first.Visibility = hidden
			first.Protected = true
			first.SheetType = first.SheetType
			assert(doc.FileName == 'named.xls' and doc.ForceStandardOle2Stream and book.ShareStrings and not book.ProtectContents)
			assert(first.Name == 'Renamed' and tostring(first.Visibility) == 'Hidden' and first.Protected)
			assert(first.Cells.Count == 0 and first.Rows and book.Fonts and book.Formats and book.Styles)
			assert(doc.OLEDoc and doc.Bytes and doc.SummaryInformation and doc.DocumentSummaryInformation and doc.IsLittleEndian)
			assert(tostring(doc) == 'org.in2bits.MyXls.XlsDocument')");
	}

	[Fact]
	public void DoFileFindsTheScriptUnderLuaDir()
	{
		// The directory is created first so the write succeeds on a clean machine.
		Directory.CreateDirectory(LuaConst.luaDir);
		File.WriteAllText(LuaConst.luaDir + "/dofile.lua", "found = org.in2bits.MyXls.XlsDocument.New().FileName");
		using LuaState lua = LuaScripts.Open();
		// Only the bare file name is passed, so the check below passes only if DoFile looks under
		// LuaConst.luaDir.
		lua.DoFile("dofile.lua");
		Assert.Equal("Book1.xls", lua["found"]);
	}

	[Fact]
	public void FailedCallsAreLuaErrorsThatTheScriptCanCatch()
	{
		using LuaState lua = LuaScripts.Open();
		// fails uses a plain find (init 1, plain true) so dots and parentheses in the expected
		// text are not read as Lua patterns. It passes the actual message to assert so a mismatch
		// shows it.
		lua.DoString(@"
			local MyXls = org.in2bits.MyXls
			local doc = MyXls.XlsDocument.New()
			local sheet = doc.Workbook.Worksheets:Add('Sheet')
			local function fails(expected, f)
				local ok, message = pcall(f)
				assert(not ok and message:find(expected, 1, true), message)
			end
			fails('no overload for method takes', function() sheet.Cells:Merge(1, 2) end)
			fails('invalid arguments to method: org.in2bits.MyXls.XlsDocument.Save', function() doc:Save(1, 2, 3, 4) end)
			fails('property Cells is read-only', function() sheet.Cells = nil end)
			fails('attempt to index FileName on a nil value', function() return MyXls.XlsDocument.FileName end)
			fails('string expected, got number', function() doc.FileName = 3 end)
			fails('boolean expected, got nil', function() doc.ForceStandardOle2Stream = nil end)
			fails('org.in2bits.MyXls.Worksheet expected', function() MyXls.Cells.New(doc) end)
			fails('no worksheet named Missing', function() return doc.Workbook.Worksheets.this['Missing'] end)");
		// Here nothing catches the error, so DoString throws a LuaException carrying the same
		// overload message.
		LuaException error = Assert.Throws<LuaException>(() => lua.DoString("org.in2bits.MyXls.XlsDocument.New():NewXF(1)"));
		Assert.Contains("no overload for method takes '2' arguments", error.Message);
	}
}
