// Part of the working replacement for MyXls: the document. It keeps its sheets in these classes and
// hands them to NPOI's HSSFWorkbook in one place to write a real .xls, and in one place to read one.
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.SS.Util;
using org.in2bits.MyOle2;
using org.in2bits.MyOle2.Metadata;

namespace org.in2bits.MyXls
{
	public class XlsDocument
	{
		public enum SendMethods
		{
			Attachment,
			Inline
		}

		readonly List<XF> xfs = new List<XF>();

		public XlsDocument()
		{
		}

		// One worksheet per table, named after it.
		public XlsDocument(DataSet dataSet)
		{
			foreach (DataTable table in dataSet.Tables)
			{
				Workbook.Worksheets.Add(table.TableName).Write(table, 1, 1);
			}
		}

		public XlsDocument(Stream stream)
		{
			Read(stream);
			if (stream is FileStream file)
			{
				FileName = Path.GetFileName(file.Name);
			}
		}

		public XlsDocument(string fileName)
		{
			using (FileStream file = File.OpenRead(fileName))
			{
				Read(file);
			}
			FileName = Path.GetFileName(fileName);
		}

		public string FileName { get; set; } = "Book1.xls";
		public Workbook Workbook { get; } = new Workbook();
		public Ole2Document OLEDoc { get; } = new Ole2Document();
		public SummaryInformationSection SummaryInformation { get; } = new SummaryInformationSection();
		public DocumentSummaryInformationSection DocumentSummaryInformation { get; } = new DocumentSummaryInformationSection();
		public bool IsLittleEndian => BitConverter.IsLittleEndian;
		public bool ForceStandardOle2Stream { get; set; }

		// The document's bytes, as Save writes them.
		public ByteUtil.Bytes Bytes
		{
			get
			{
				MemoryStream stream = new MemoryStream();
				Save(stream);
				return new ByteUtil.Bytes(stream.ToArray());
			}
		}

		public XF NewXF()
		{
			XF xf = new XF();
			xfs.Add(xf);
			return xf;
		}

		public void Save()
		{
			Save(Environment.CurrentDirectory, false);
		}

		public void Save(string path)
		{
			Save(path, false);
		}

		public void Save(bool overwrite)
		{
			Save(Environment.CurrentDirectory, overwrite);
		}

		// Into the folder path, as FileName; an existing file is replaced only with overwrite.
		public void Save(string path, bool overwrite)
		{
			string file = Path.Combine(path, FileName);
			if (!overwrite && File.Exists(file))
			{
				throw new IOException(file + " exists; save with overwrite to replace it");
			}
			using (FileStream stream = File.Create(file))
			{
				Save(stream);
			}
		}

		public void Send()
		{
			Send(SendMethods.Attachment);
		}

		// Stands in for the web response: the header lines, an empty line and the document, on the
		// standard output stream.
		public void Send(SendMethods method)
		{
			string disposition = method == SendMethods.Inline ? "inline" : "attachment";
			using (Stream output = Console.OpenStandardOutput())
			{
				output.Write(Encoding.ASCII.GetBytes("Content-Type: application/vnd.ms-excel\r\nContent-Disposition: " + disposition + "; filename=" + FileName + "\r\n\r\n"));
				Save(output);
			}
		}

		public void Save(Stream stream)
		{
			HSSFWorkbook book = new HSSFWorkbook();
			Dictionary<XF, ICellStyle> styles = new Dictionary<XF, ICellStyle>();
			foreach (XF xf in xfs)
			{
				// This stub's XF has no settings, so each style stays NPOI's default; MyXls's XF
				// carries font, alignment and border settings.
				styles[xf] = book.CreateCellStyle();
			}
			foreach (Worksheet worksheet in Workbook.Worksheets)
			{
				ISheet sheet = book.CreateSheet(worksheet.Name);
				foreach (Cell cell in worksheet.CellTable.Values)
				{
					IRow row = sheet.GetRow(cell.Row - 1) ?? sheet.CreateRow(cell.Row - 1);
					ICell written = row.CreateCell(cell.Column - 1);
					switch (cell.Value)
					{
						case string text:
							written.SetCellValue(text);
							break;
						case double number:
							written.SetCellValue(number);
							break;
						case bool flag:
							written.SetCellValue(flag);
							break;
					}
					if (cell.Format != null)
					{
						written.CellStyle = styles[cell.Format];
					}
				}
				foreach (MergeArea area in worksheet.MergeAreas)
				{
					sheet.AddMergedRegion(new CellRangeAddress(area.RowMin - 1, area.RowMax - 1, area.ColMin - 1, area.ColMax - 1));
				}
				foreach (ColumnInfo info in worksheet.ColumnInfos)
				{
					for (int column = info.FirstColumn; column <= info.LastColumn; column++)
					{
						sheet.SetColumnWidth(column - 1, info.Width);
					}
				}
				if (worksheet.Protected)
				{
					sheet.ProtectSheet("");
				}
				// WorksheetVisibilities and NPOI's SheetState name the same three states in the same order.
				book.SetSheetHidden(book.GetSheetIndex(sheet), (SheetState)worksheet.Visibility);
			}
			book.Write(stream, true);
		}

		void Read(Stream stream)
		{
			HSSFWorkbook book = new HSSFWorkbook(stream);
			for (int i = 0; i < book.NumberOfSheets; i++)
			{
				ISheet sheet = book.GetSheetAt(i);
				Worksheet worksheet = Workbook.Worksheets.Add(sheet.SheetName);
				worksheet.Visibility = book.IsSheetVeryHidden(i) ? WorksheetVisibilities.StronglyHidden : book.IsSheetHidden(i) ? WorksheetVisibilities.Hidden : WorksheetVisibilities.Visible;
				worksheet.Protected = sheet.Protect;
				foreach (IRow row in sheet)
				{
					foreach (ICell cell in row)
					{
						worksheet.Cells.Add(cell.RowIndex + 1, cell.ColumnIndex + 1, cell.CellType == CellType.Numeric ? cell.NumericCellValue : cell.CellType == CellType.Boolean ? cell.BooleanCellValue : cell.CellType == CellType.String ? cell.StringCellValue : null);
					}
				}
				foreach (CellRangeAddress region in sheet.MergedRegions)
				{
					worksheet.AddMergeArea(new MergeArea(region.FirstRow + 1, region.LastRow + 1, region.FirstColumn + 1, region.LastColumn + 1));
				}
			}
		}
	}
}
