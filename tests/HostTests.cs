/*
 * Checks the host in two ways: it drives CombineMeshTest in-process through Program.Send and reads
 * LuaConst.luaResDir, and it runs the built example as a separate dotnet process. The process test
 * writes its Lua scripts under Assets/galroTo/Lua of a new temporary folder, uses that folder as
 * the working directory, and splits the captured standard output into the Send header, the .xls
 * bytes and the angle printed last.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using NPOI.HSSF.UserModel;
using UnityEngine;
using Xunit;

public class HostTests
{
	[Fact]
	public void CombineMeshTestTurnsOneDegreeAboutLocalYAFrame()
	{
		CombineMeshTest cube = new CombineMeshTest();
		Program.Send(cube, "Start");
		for (int frame = 0; frame < 3; frame++)
		{
			Program.Send(cube, "Update");
		}
		// Three frames at one degree each give (0, 3, 0); Vector3 declares no Equals, so the
		// struct's default field-by-field equality compares the floats exactly.
		Assert.Equal(new Vector3(0, 3, 0), cube.transform.localEulerAngles);
	}

	[Fact]
	public void LuaResDirIsUnderPersistentDataPath()
	{
		Assert.Equal(Application.persistentDataPath + "/Win/Lua", LuaConst.luaResDir);
	}

	// The README's start: a script that sends its document, then 60 frames; and a script that fails.
	[Fact]
	public void ExampleRunsTheScriptThenTheFramesAndReportsLuaErrors()
	{
		string folder = Directory.CreateTempSubdirectory().FullName;
		string scripts = Directory.CreateDirectory(folder + "/Assets/galroTo/Lua").FullName;
		File.WriteAllText(scripts + "/send.lua", "local doc = org.in2bits.MyXls.XlsDocument.New()\ndoc.FileName = 'sent.xls'\ndoc.Workbook.Worksheets:Add('Sent').Cells:Add(1, 1, 'hello')\ndoc:Send()\n");
		File.WriteAllText(scripts + "/fail.lua", "error('broken script')\n");

		(int code, byte[] output, string errors) = RunExample(folder, "send.lua");
		Assert.Equal(0, code);
		string header = "Content-Type: application/vnd.ms-excel\r\nContent-Disposition: attachment; filename=sent.xls\r\n\r\n";
		Assert.Equal(header, Encoding.ASCII.GetString(output, 0, header.Length));
		// With no frames argument Main runs 60 frames, so at one degree a frame it prints 60 and a
		// newline as the last bytes.
		string last = "60" + Environment.NewLine;
		Assert.Equal(last, Encoding.ASCII.GetString(output, output.Length - last.Length, last.Length));
		// The workbook bytes sit between the header and that final line, because Send writes the
		// document before Main prints the angle.
		HSSFWorkbook book = new HSSFWorkbook(new MemoryStream(output, header.Length, output.Length - header.Length - last.Length));
		Assert.Equal("hello", book.GetSheet("Sent").GetRow(0).GetCell(0).StringCellValue);

		(code, _, errors) = RunExample(folder, "fail.lua");
		// A LuaException from DoFile makes Main write its message to standard error and return 1.
		Assert.NotEqual(0, code);
		Assert.Contains("broken script", errors);
		Directory.Delete(folder, true);
	}

	static (int, byte[], string) RunExample(string folder, string script)
	{
		// Only the script is passed, so the frame count falls back to 60.
		ProcessStartInfo start = new ProcessStartInfo("dotnet") { WorkingDirectory = folder, RedirectStandardOutput = true, RedirectStandardError = true };
		start.ArgumentList.Add(typeof(Program).Assembly.Location);
		start.ArgumentList.Add(script);
		using Process process = Process.Start(start);
		MemoryStream output = new MemoryStream();
		// Standard error is read asynchronously while standard output is copied, so a full pipe on
		// either side cannot stall the child.
		var errors = process.StandardError.ReadToEndAsync();
		process.StandardOutput.BaseStream.CopyTo(output);
		process.WaitForExit();
		return (process.ExitCode, output.ToArray(), errors.Result);
	}
}
