/*
 * Dictionary mapping each VAT rate to that rate's day report amounts for one report.
 */
using System.Collections.Generic;

namespace Telviro.Ej.EjViewer2.Objects.Printouts.Reports
{
	/// <summary>
	/// Dictionary for report data
	/// </summary>
	public class CDayReportDataDictionary : Telviro.Common.Base.Collections.CBrinemexDictionary<CVatRate, CDayReportItemData>
	{
		public CDayReportDataDictionary() : base(10)
		{
		}
	}
}
