/*
 * Represents an invoice sale printout. CreateInstance pulls the sign, totals, sale id and sale
 * items from an XML node through the inherited GetCommonSaleData. On failure it returns null;
 * otherwise it builds the printout with the printout type fixed to eSale_INV. The invoice id is
 * the base class's sale id, exposed under an invoice-specific name.
 */
using System;
using System.Xml;
using Telviro.Ej.EjViewer2.Defs_EjViewer;
using Telviro.Ej.EjViewer2.Properties;
using Telviro.Ej.EjViewer2.Objects.Printouts.Reports;
using Telviro.Ej.EjViewerCommon.Defs_EjCommon;
using Telviro.Interfaces.Common.Base.Utils;

namespace Telviro.Ej.EjViewer2.Objects.Printouts.Sale
{
#pragma warning disable 1591       // Disable missing XML comment warning
    //////////////////////////////////////////////////////////////////////
    public class CPrintout_Invoice : CPrintoutBase_Sale
    //////////////////////////////////////////////////////////////////////
    {
        /// <summary>
        /// Forwards every argument to the base. The printout type is inserted as eSale_INV, so
        /// callers cannot choose it, and i_nInvoiceId fills the base sale-id slot.
        /// </summary>
        public CPrintout_Invoice( CFileItem                             i_oParentFile,
                                  dsPrintout                            io_dsMainDataSet,
                                  Int64                                 i_lBeginPosition,
                                  Int64                                 i_lEndPosition,
                                  bool                                  i_bCanceled,
                                  DateTime                              i_tmPrintoutDateTime,
                                  int                                   i_nPrintoutId,
                                  String                                i_sDES_SHA,
                                  String                                i_sSign,
                                  String                                i_sTotals,
                                  int                                   i_nInvoiceId,
                                  CSaleItemList                         i_lstSaleItems )
            : base( i_oParentFile,
                    io_dsMainDataSet,
                    CDefs_EjViewer.EPrintoutType.eSale_INV,
                    i_lBeginPosition,
                    i_lEndPosition,
                    i_bCanceled,
                    i_tmPrintoutDateTime,
                    i_nPrintoutId,
                    i_sDES_SHA,
                    i_sSign,
                    i_sTotals,
                    i_nInvoiceId,
                    i_lstSaleItems )
        {
        }

        /// <summary>
        /// Reads the same value as p_nSaleId; the two never differ.
        /// </summary>
        public int p_nInvoiceId
        {
            get { return p_nSaleId; }
        }

        /// <summary>
        /// Declared new, so it hides the base CreateInstance. Because static calls bind by the type
        /// named at the call site, only calls through CPrintout_Invoice reach this version.
        /// </summary>
        public static new CPrintout_Invoice CreateInstance( XmlNode               i_oNode,
                                                            IApplicationLogCore   i_oApplicationLogCore,
                                                            CFileItem             i_oParentFile,
                                                            dsPrintout            io_dsMainDataSet,
                                                            Int64                 i_lBeginPosition,
                                                            Int64                 i_lEndPosition,
                                                            bool                  i_bCanceled,
                                                            DateTime              i_tmPrintoutDateTime,
                                                            int                   i_nPrintoutId,
                                                            String                i_sDES_SHA )
        {
            // These out values are only used when GetCommonSaleData reports success.
            String sSign;
            String sTotals;
            int    nSaleId;
            CSaleItemList oSaleItems;
            // The cancel flag is passed through, and the literal false is this type's fixed sixth
            // argument.
            bool bSaleDataOK = GetCommonSaleData( i_oNode,
                                                  i_oApplicationLogCore,
                                                  i_oParentFile,
                                                  io_dsMainDataSet,
                                                  i_bCanceled,
                                                  false,
                                                  out sSign,
                                                  out sTotals,
                                                  out nSaleId,
                                                  out oSaleItems );
            // A failed extraction yields null, so callers must check the result before use.
            if( !bSaleDataOK )
            {
                return null;
            }

            /////////////////////
            var oPrintoutInvoice = new CPrintout_Invoice( i_oParentFile,
                                                          io_dsMainDataSet,
                                                          i_lBeginPosition,
                                                          i_lEndPosition,
                                                          i_bCanceled,
                                                          i_tmPrintoutDateTime,
                                                          i_nPrintoutId,
                                                          i_sDES_SHA,
                                                          sSign,
                                                          sTotals,
                                                          nSaleId,
                                                          oSaleItems );
            /////////////////////
            return oPrintoutInvoice;
        }
    }
}
