// Part of the working replacement for MyXls: the workbook and its sheets, with only the members
// that the wraps call.
using System.Collections.Generic;

namespace org.in2bits.MyXls
{
	public class Workbook
	{
		public Worksheets Worksheets { get; } = new Worksheets();
		public Fonts Fonts { get; } = new Fonts();
		public Formats Formats { get; } = new Formats();
		public Styles Styles { get; } = new Styles();
		public bool ProtectContents { get; set; }
		public bool ProtectWindowSettings { get; set; }
		public bool ShareStrings { get; set; }
	}

	public class Fonts
	{
	}

	public class Formats
	{
	}

	public class Styles
	{
	}

	public class Worksheets
	{
		readonly List<Worksheet> sheets = new List<Worksheet>();

		public int Count => sheets.Count;

		// 0-based.
		public Worksheet this[int index] => sheets[index];

		public Worksheet this[string name]
		{
			get
			{
				int index = GetIndex(name);
				if (index < 0)
				{
					throw new KeyNotFoundException("no worksheet named " + name);
				}
				return sheets[index];
			}
		}

		public Worksheet Add(string name)
		{
			Worksheet sheet = new Worksheet(name);
			sheets.Add(sheet);
			return sheet;
		}

		// -1 for an unknown name.
		public int GetIndex(string name)
		{
			return sheets.FindIndex(sheet => sheet.Name == name);
		}

		public IEnumerator<Worksheet> GetEnumerator()
		{
			return sheets.GetEnumerator();
		}
	}
}
