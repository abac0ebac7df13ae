/*
 * Represents one receipt printout, a sale printout of type eSale_RCPT. The constructor is
 * protected, so instances come from CreateInstance, which reads the sign, totals, sale id and sale
 * items from the XML node through GetCommonSaleData. CreateInstance returns null when that read
 * fails, so callers must check for null. p_nReceiptId exposes the base sale id.
 */
using System;
using System.Xml;
using Telviro.Ej.EjViewer2.Defs_EjViewer;
using Telviro.Ej.EjViewerCommon.Defs_EjCommon;
using Telviro.Interfaces.Common.Base.Utils;

namespace Telviro.Ej.EjViewer2.Objects.Printouts.Sale
{
    public class CPrintout_Receipt : CPrintoutBase_Sale
    {
        protected CPrintout_Receipt(CFileItem i_oParentFile, dsPrintout io_dsMainDataSet, long i_lBeginPosition, long i_lEndPosition, bool i_bCanceled, DateTime i_tmPrintoutDateTime, int i_nPrintoutId, string i_sDES_SHA, string i_sSign, string i_sTotals, int i_nReceiptId, CSaleItemList i_lstSaleItems)
            : base(i_oParentFile, io_dsMainDataSet, CDefs_EjViewer.EPrintoutType.eSale_RCPT, i_lBeginPosition, i_lEndPosition, i_bCanceled, i_tmPrintoutDateTime, i_nPrintoutId, i_sDES_SHA, i_sSign, i_sTotals, i_nReceiptId, i_lstSaleItems)
        {
        }

        public int p_nReceiptId 
        {
            get { return p_nSaleId; }
        }

        /// <summary>
        /// Positions, cancel flag, time, printout id and i_sDES_SHA pass straight to the
        /// constructor; only the sale-specific fields are read from the node here.
        /// </summary>
        public static CPrintout_Receipt CreateInstance(XmlNode i_oNode, IApplicationLogCore i_oApplicationLogCore, CFileItem i_oParentFile, dsPrintout io_dsMainDataSet, long i_lBeginPosition, long i_lEndPosition, bool i_bCanceled, DateTime i_tmPrintoutDateTime, int i_nPrintoutId, string i_sDES_SHA)
        {
            string sSign, sTotals;
            int nSaleId; 
            CSaleItemList lstSaleItems;

            bool bRetVal = GetCommonSaleData(i_oNode, i_oApplicationLogCore, i_oParentFile, io_dsMainDataSet, 
                i_bCanceled, true, out sSign, out sTotals, out nSaleId, out lstSaleItems);
            if (!bRetVal)
                return null;

            return new CPrintout_Receipt(i_oParentFile, io_dsMainDataSet, i_lBeginPosition, i_lEndPosition, i_bCanceled, i_tmPrintoutDateTime, i_nPrintoutId, i_sDES_SHA, sSign, sTotals, nSaleId, lstSaleItems);
        }
    }
}
