/*
 * Holds the per-VAT-rate totals of one day-report line and mirrors them into a row of the
 * EJ_DayReportItem table. CreateInstance parses five decimal strings, normalizes the totals by
 * format version and builds the object through the protected constructor.
 * RegisterParent_AddDayReportItemRow must be called next; it attaches the parent report and adds a
 * row that points back to this object. Until that call succeeds, p_oParentReport and p_drDataRow
 * are null and p_bDayReportItemOK is false.
 */
using System;
using Telviro.Ej.EjViewer2.Defs_EjViewer;
using Telviro.Ej.EjViewerCommon.Defs_EjCommon;

namespace Telviro.Ej.EjViewer2.Objects.Printouts.Reports
{
#pragma warning disable 1591       // Disable missing XML comment warning
    public class CDayReportItemData
    {
        /// <summary>
        /// Not readonly because it is set later by RegisterParent_AddDayReportItemRow, not by the
        /// constructor.
        /// </summary>
        private CPrintout_DayReport              m_oParentReport;
        private readonly CVatRateReportData       m_oVateRateReportData;
        private CVatRate                         m_oVatRate;

        /// <summary>
        /// Assigned by CTor_LoadToEJ_DayReportItem as soon as the row is built, before it is added.
        /// </summary>
        private dsPrintout.EJ_DayReportItemRow   m_drDataRow;
        private bool                             m_bDayReportItemOK;
        private readonly dsPrintout              m_dsMainDataSet;

        /// <summary>
        /// Protected, so outside code creates instances through CreateInstance, which supplies
        /// already-normalized totals.
        /// </summary>
        protected CDayReportItemData(dsPrintout    io_dsMainDataSet,
                                     CVatRate      i_oVatRate,
                                     decimal       i_nReceiptTotal,
                                     decimal       i_nReceiptVat,
                                     decimal       i_nInvoiceTotal,
                                     decimal       i_nInvoiceVat,
                                     decimal       i_nGranVat )
        {
            m_oVateRateReportData = new CVatRateReportData( i_nReceiptTotal, i_nReceiptVat, i_nInvoiceTotal, i_nInvoiceVat, i_nGranVat );
            m_oVatRate            = i_oVatRate;
            m_dsMainDataSet       = io_dsMainDataSet;
        }

        /// <summary>
        /// A null parent returns false and leaves all state unchanged. Each non-null call builds
        /// and adds a new row and replaces m_drDataRow and m_bDayReportItemOK.
        /// </summary>
        public bool RegisterParent_AddDayReportItemRow( CPrintout_DayReport i_oParentReport )
        {
            if( i_oParentReport == null )
            {
                return false;
            }

            m_oParentReport    = i_oParentReport;
            m_bDayReportItemOK = CTor_LoadToEJ_DayReportItem();
            return m_bDayReportItemOK;
        }

        /// <summary>
        /// Returns null as soon as any of the five strings fails to parse. Later strings are then
        /// not parsed and no object is created.
        /// </summary>
        public static CDayReportItemData CreateInstance( dsPrintout                            io_dsMainDataSet,
                                                         CDefs_EjViewer.EFormatVersion         i_eFormatVersion,
                                                         CVatRate                              i_oVatRate,
                                                         String                                i_sReceiptTotal_NetItem,
                                                         String                                i_sReceiptVatItem,
                                                         String                                i_sInvoiceTotalItem,
                                                         String                                i_sInvoiceVatItem,
                                                         String                                i_sGranVatItem )
        {
            bool     bOk;
            decimal  nReceiptTotal_Net;
            decimal  nReceiptVat;
            decimal  nInvoiceTotal;
            decimal  nInvoiceVat;
            decimal  nGranVat;

            /////////////////////
            bOk = CEjUtils.ParseDecimal( i_sReceiptTotal_NetItem, out nReceiptTotal_Net );
            if( !bOk )
            {
                return null;
            }

            bOk = CEjUtils.ParseDecimal( i_sReceiptVatItem, out nReceiptVat );
            if( !bOk )
            {
                return null;
            }

            /////////////////////
            bOk = CEjUtils.ParseDecimal( i_sInvoiceTotalItem, out nInvoiceTotal );
            if( !bOk )
            {
                return null;
            }

            bOk = CEjUtils.ParseDecimal( i_sInvoiceVatItem, out nInvoiceVat );
            if( !bOk )
            {
                return null;
            }

            /////////////////////
            bOk = CEjUtils.ParseDecimal( i_sGranVatItem, out nGranVat );
            if( !bOk )
            {
                return null;
            }

            /////////////////////
            decimal nReceiptTotal = nReceiptTotal_Net;
            decimal nInvoiceTotal_Gross = nInvoiceTotal;
            if( i_eFormatVersion == CDefs_EjViewer.EFormatVersion.eOld )
            {
                nReceiptTotal = nReceiptTotal_Net + nReceiptVat;
                nInvoiceTotal_Gross   = nInvoiceTotal + nInvoiceVat;
            }

            ////////////////////
            var oDayReportItemData = new CDayReportItemData( io_dsMainDataSet,
                                                             i_oVatRate,
                                                             nReceiptTotal,
                                                             nReceiptVat,
                                                             nInvoiceTotal_Gross,
                                                             nInvoiceVat,
                                                             nGranVat );

            /////////////////////
            return oDayReportItemData;
        }

        public CPrintout_DayReport p_oParentReport
        {
            get { return m_oParentReport; }
        }

        public decimal p_nReceiptTotal
        {
            get { return m_oVateRateReportData.p_nReceiptTotal; }
        }

        public decimal p_nReceiptVat
        {
            get { return m_oVateRateReportData.p_nReceiptVat; }
        }

        public decimal p_nInvoiceTotal
        {
            get { return m_oVateRateReportData.p_nInvoiceTotal; }
        }

        public decimal p_nInvoiceVat
        {
            get { return m_oVateRateReportData.p_nInvoiceVat; }
        }

        public decimal p_nGranVat
        {
            get { return m_oVateRateReportData.p_nGranVat; }
        }

        /// <summary>
        /// Requires a non-null m_oVatRate, which the row builder relies on for VatRateId.
        /// </summary>
        public CDefs_EjCommon.EVatRate p_eVatRate
        {
            get { return m_oVatRate.p_eVatRate; }
        }

        public CVatRate p_oVatRate
        {
            get { return m_oVatRate; }
        }

        public dsPrintout.EJ_DayReportItemRow p_drDataRow
        {
            get { return m_drDataRow; }
        }

        public bool p_bDayReportItemOK
        {
            get { return m_bDayReportItemOK; }
        }
        ///////////////////////////////////////////////////
        /// Methods
        /////////////////////////////
        private bool CTor_LoadToEJ_DayReportItem()
        {
            // Key columns come from the parent report, so m_oParentReport must already be set. The
            // gran VAT value is kept on this object but is not written to the row.
            dsPrintout.EJ_DayReportItemRow drNew = m_dsMainDataSet.EJ_DayReportItem.NewEJ_DayReportItemRow();
            drNew.DayNumber       = m_oParentReport.p_nDayNumber;
            drNew.Serial          = m_oParentReport.p_sSerial;
            drNew.PrintoutId      = m_oParentReport.p_nPrintoutId;
            drNew.Label           = m_oParentReport.p_sLabel;
            // Stores the enum's underlying integer as the rate id.
            drNew.VatRateId       = (int)p_eVatRate;
            drNew.ReceiptTotal    = p_nReceiptTotal;
            drNew.ReceiptVat      = p_nReceiptVat;
            drNew.InvoiceTotal    = p_nInvoiceTotal;
            drNew.InvoiceVat      = p_nInvoiceVat;
            ///////////////////
            drNew.p_oDayReportItemData = this;

            ///////////////////
            m_drDataRow = drNew;
            // The row is already referenced by m_drDataRow, so p_drDataRow returns it even when
            // adding fails and false is returned.
            bool bOK = m_dsMainDataSet.AddRow( m_dsMainDataSet.EJ_DayReportItem, drNew, false );
            return bOK;
        }
    }
}
