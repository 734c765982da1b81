//********************************************************************
//  File name                        :  Global_Cmn_Dalnerix.cs
//********************************************************************

namespace BRITETO.Printer
{
	/// <summary>
	/// Declares an empty public class in BRITETO.Printer, with no fields, methods or behavior of
	/// its own.
	/// </summary>
	public class GlobalCmnDalnerixType
	{
	}
}
