using LuaInterface;

/// <summary>
/// Registers the wraps with a LuaState, so that scripts reach org.in2bits.MyXls.
/// </summary>
public static class LuaBinder
{
	public static void Bind(LuaState L)
	{
		L.BeginModule(null);
		L.BeginModule("org");
		L.BeginModule("in2bits");
		L.BeginModule("MyXls");
		org_in2bits_MyXls_XlsDocumentWrap.Register(L);
		org_in2bits_MyXls_WorkbookWrap.Register(L);
		org_in2bits_MyXls_WorksheetsWrap.Register(L);
		org_in2bits_MyXls_WorksheetWrap.Register(L);
		org_in2bits_MyXls_CellsWrap.Register(L);
		L.EndModule();
		L.EndModule();
		L.EndModule();
		L.EndModule();
	}
}
