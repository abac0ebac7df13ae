using System.Collections.Generic;
using Telviro.Ej.EjViewer2.Objects.Printouts;

namespace Telviro.Ej.EjViewer2.Objects.Printouts
{
	/// <summary>
	/// Represents list of printout types known and handled
	/// by this instance.
	/// </summary>
	public class CPrintoutTypesList : List<Defs_EjViewer.CDefs_EjViewer.EPrintoutType>
	{
	}//CPrintoutTypesList

	/// <summary>
	/// Represents list of printout instances in given order.
	/// </summary>
	public class CPrintoutList : List<CPrintoutBase>
	{
	}//CPrintoutList
}//Telviro.Ej.EjViewer2.Objects.Printouts
