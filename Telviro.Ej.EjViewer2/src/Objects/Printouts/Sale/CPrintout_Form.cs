/*
 * Printout class for the eSale_FORM type. It adds nothing to CPrintoutBase except fixing that
 * type, and passes file, dataset, positions, cancel flag, time, id and i_sDES_SHA through
 * unchanged.
 */
using System;
using System.Xml;

using Telviro.Ej.EjViewer2.Defs_EjViewer;

namespace Telviro.Ej.EjViewer2.Objects.Printouts.Sale
{
	public class CPrintout_Form : CPrintoutBase
	{
        protected CPrintout_Form(CFileItem i_oParentFile, dsPrintout io_dsMainDataSet, long i_lBeginPosition, long i_lEndPosition, bool i_bCanceled, DateTime i_tmPrintoutDateTime, int i_nPrintoutId, string i_sDES_SHA)
            : base(i_oParentFile, io_dsMainDataSet, CDefs_EjViewer.EPrintoutType.eSale_FORM, i_lBeginPosition, i_lEndPosition, i_bCanceled, i_tmPrintoutDateTime, i_nPrintoutId, i_sDES_SHA)
		{
        }
        //*-----------------------------------------------------------------------------------------------
        // Metoda spawa daný objekt na základě daného xml nod a desovacího pole a pod konec pozice v plikce
        // Je tady kvůli generickému vytvoření objektu
        public static CPrintout_Form CreateInstance(XmlNode i_oNode, CFileItem i_oParentFile,
                                                    dsPrintout io_dsMainDataSet, long i_lBeginPosition, long i_lEndPosition,
                                                    bool i_bCanceled, DateTime i_tmPrintoutDateTime, int i_nPrintoutId, string i_sDES_SHA)
        {
            // The XML node is not read; the object is built from the other arguments only, through
            // the protected constructor.
            return new CPrintout_Form(i_oParentFile, io_dsMainDataSet, i_lBeginPosition, i_lEndPosition, i_bCanceled, i_tmPrintoutDateTime, i_nPrintoutId, i_sDES_SHA);
        }
    }
}
