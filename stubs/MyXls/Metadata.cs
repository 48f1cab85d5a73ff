// Part of the working replacement for MyXls: the types that the wraps hand to Lua and that nothing
// calls further.
namespace org.in2bits.MyOle2
{
	public class Ole2Document
	{
	}
}

namespace org.in2bits.MyOle2.Metadata
{
	public class SummaryInformationSection
	{
	}

	public class DocumentSummaryInformationSection
	{
	}
}

namespace org.in2bits.MyXls.ByteUtil
{
	public class Bytes
	{
		public Bytes(byte[] byteArray)
		{
			ByteArray = byteArray;
		}

		public byte[] ByteArray { get; }
	}
}
