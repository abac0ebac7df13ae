/*
 * Builds the detailed period report. Day reports are grouped by printer, and each group gets a
 * printer section with one line per day report, notes for gaps in day numbers, the summary report
 * and the serial number. The base GenerateReport first calls PrepareReportDataInternal to fill
 * m_dictReportData. It then calls GetInitialReportWriter to size the header writer from the first
 * printer, and finally calls GenerateReportInternal. Output is split into separate printout items
 * wherever consecutive printers have different line widths.
 */
using System.Collections.Generic;
using Telviro.Common.Components.Messages;
using Telviro.Ej.EjViewer2.Defs_EjViewer;
using Telviro.Ej.EjViewer2.Objects.Printouts;
using Telviro.Ej.EjViewer2.Objects.Printouts.Reports;




namespace Telviro.Ej.EjViewer2.Objects.PeriodReports
{
    public class CDetailedReport : CReportBase
    {
        #region Members

        private readonly CDetailedReportDataDictionary m_dictReportData = new CDetailedReportDataDictionary();

        #endregion


        #region 	Constructors

        public CDetailedReport(IPeriodReport i_oPeriodReport, CDefs_EjViewer.EReportType i_eReportType, CDayReportList i_lstDayReports) :
                                                                base(i_oPeriodReport, CDefs_EjViewer.EReport.eDetail, i_eReportType, i_lstDayReports)
        {
        }

        #endregion


        #region Overriden Methods

        /// <summary>
        /// Uses the line width of the first printer in enumeration order, so the header matches the
        /// first printer section. When there is no data it returns null, and the base then falls
        /// back to the default width.
        /// </summary>
        protected override CReportWriter GetInitialReportWriter()
        {
            if (m_dictReportData == null || m_dictReportData.Count == 0)
            {
                return null;
            }

            //Obtain first printer type
            foreach (CPrinter oPrinter in m_dictReportData.Keys)
            {
                CReportWriter oReportWriter = new CReportWriter(oPrinter.p_nCharsPerLine);
                return oReportWriter;
            }

            return null;
        }

        protected override CMessage GenerateReportInternal(CReportWriter io_oReportWriter, out CPrintoutItemList o_lstPrintoutItems)
        {
            o_lstPrintoutItems = new CPrintoutItemList();

            CReportWriter oReportWriter = null;
            
            foreach (KeyValuePair<CPrinter, CDetailedReportItemsDictionary> oPrinterPair in m_dictReportData)
            {
                CPrinter oPrinter = oPrinterPair.Key;
                CDetailedReportItemsDictionary dictReportItems = oPrinterPair.Value;

                //nCharsPerLine differs
                if (oReportWriter == null)
                {
                    // Because GetInitialReportWriter sized the base writer from this same first
                    // printer, the widths match here and the header written by the base carries
                    // into the first section.
                    if (io_oReportWriter.p_nCharsPerLine == oPrinter.p_nCharsPerLine)
                    {
                        oReportWriter = new CReportWriter(io_oReportWriter);
                    }
                    else
                    {
                        oReportWriter = new CReportWriter(oPrinter.p_nCharsPerLine);
                    }
                }
                else if (oReportWriter.p_nCharsPerLine != oPrinter.p_nCharsPerLine)
                {
                    //Append last oReportWriter to Items list
                    o_lstPrintoutItems.Add(oReportWriter.p_nCharsPerLine, oReportWriter.ToString());

                    //Recreate oReportWriter
                    oReportWriter = new CReportWriter(oPrinter.p_nCharsPerLine);
                }

                oReportWriter.WritePrinterSection(oPrinter, m_lstDayReports.p_sCurrency);

                // Each printer section is marked up front if its day reports are not continuous.
                // Individual gaps are reported below.
                bool bIndexesContinuity = dictReportItems.CheckDayReportsContinuity();
                if (bIndexesContinuity == false)
                {
                    oReportWriter.WriteDayReportsError();
                }

                CVatRateList oCurrLstVatRates = null;
                CPrintout_DayReport oPrevDayReport = null;
                foreach (KeyValuePair<CPrintout_DayReport, CDetailedReportItem> oReportPair in dictReportItems)
                {
                    CDetailedReportItem oReportItem = oReportPair.Value;
                    CPrintout_DayReport oDayReport = oReportPair.Key;
                    CVatRateList lstVatRates = oDayReport.p_lstVatRates;

                    // Reports a gap between consecutive entries in enumeration order. Day numbers
                    // 5 then 8 call WriteDayReportError(6, 7).
                    if (oPrevDayReport != null && (oPrevDayReport.p_nDayNumber != (oDayReport.p_nDayNumber - 1)))
                    {
                        int nBeginIndex = oPrevDayReport.p_nDayNumber + 1;
                        int nEndIndex = oDayReport.p_nDayNumber - 1;
                        oReportWriter.WriteDayReportError(nBeginIndex, nEndIndex);
                    }

                    // Compares the VAT list objects by reference. For the first item the current
                    // list is null, so the change flag is true unless the day report's own list is
                    // null.
                    bool bVatRatesChanged = (oCurrLstVatRates != lstVatRates);
                    oCurrLstVatRates = lstVatRates;
                    string sReportData = oReportItem.GetReportItemData(lstVatRates, bVatRatesChanged, oDayReport);
                    oReportWriter.WriteLine(sReportData);
                    oReportWriter.WriteDayReportInfo(oDayReport);
                    oPrevDayReport = oDayReport;
                }
            }

            // With no day reports no printer was written, so the base writer's content is used.
            if (oReportWriter == null)
            {
                oReportWriter = new CReportWriter(io_oReportWriter);
            }
            o_lstPrintoutItems.Add(oReportWriter.p_nCharsPerLine, oReportWriter.ToString());

            // The summary uses the same period report, report type and day reports. Its items
            // follow a separator and title line in the width of its first item, and the serial
            // line comes last in that same width.
            CSummaryReport oSummaryReport = new CSummaryReport(p_oPeriodReport, this.p_eReportType, m_lstDayReports, true);
            CPrintoutItemList lstPrintoutItems;
            oSummaryReport.GenerateReport(out lstPrintoutItems);
            string sSummaryTitle = oSummaryReport.GetReportName();

            oReportWriter = new CReportWriter(lstPrintoutItems[0].p_nCharsPerLine);
            oReportWriter.WriteSeparator_Normal();
            oReportWriter.WriteLine(sSummaryTitle);

            o_lstPrintoutItems.Add(oReportWriter.p_nCharsPerLine, oReportWriter.ToString());
            o_lstPrintoutItems.Add(lstPrintoutItems);

            oReportWriter = new CReportWriter(oReportWriter.p_nCharsPerLine);
            oReportWriter.WriteSerial(m_lstDayReports.p_sSerial, true);
            o_lstPrintoutItems.Add(oReportWriter.p_nCharsPerLine, oReportWriter.ToString());

            // A null CMessage means success to the base GenerateReport.
            return null;
		}

        protected override CMessage PrepareReportDataInternal()
        {
            //Create report items
            foreach (CPrintout_DayReport oDayReport in m_lstDayReports)
            {
                CPrinter oPrinter = oDayReport.p_oParentFile.p_oParentPrinter;

                // The delegate only supplies an empty items dictionary for a printer.
                // FindOrCreateNew decides whether an existing one is used instead.
                CDetailedReportItemsDictionary dictReportItems = m_dictReportData.FindOrCreateNew(oPrinter, new CDetailedReportDataDictionary.DCreateValue(
                                                                                                                                                        delegate()
                                                                                                                                                        {
                                                                                                                                                            return new CDetailedReportItemsDictionary();
                                                                                                                                                        } ));

                CDetailedReportItem oReportItem = new CDetailedReportItem(oDayReport);
                dictReportItems.Add(oDayReport, oReportItem);
            }
            return null;
        }

        protected override void GetReportDescription_Internal(ref string io_sTypeResourceId, out string o_sMainResourceId)
        {
            // The type resource id is left as the base computed it, so the name combines the
            // details string with the type string.
            o_sMainResourceId = "IDS_Report_Details";
        }

        #endregion
    }
}
