/*
 * Builds a summary report that totals day reports per printer. PrepareReportDataInternal must run
 * first: it fills a dictionary with one CSummaryReportItem per printer, creating the item from
 * that printer's first day report and updating it with each later one. GetInitialReportWriter then
 * sizes a writer to the narrowest line width among those printers. If the dictionary is empty, no
 * writer is made. GenerateReportInternal writes one section per printer into that writer and
 * returns the result as a single printout item. The detailed flag changes only the trailing serial
 * line and the description resource ids.
 */
using System;
using System.Collections.Generic;
using Telviro.Common.Components.Messages;
using Telviro.Ej.EjViewer2.Defs_EjViewer;
using Telviro.Ej.EjViewer2.Objects.Printouts;
using Telviro.Ej.EjViewer2.Objects.Printouts.Reports;
using Telviro.Ej.EjViewerCommon.Defs_EjCommon;
using Telviro.Interfaces.Common.Components.Messages;

namespace Telviro.Ej.EjViewer2.Objects.PeriodReports
{
    //===================================================================================================================
    public class CSummaryReport : CReportBase
    {
        /// <summary>
        /// When set, the serial line is omitted and the detailed-report description ids are used.
        /// </summary>
        private readonly bool m_bDetailedReportSummary;
        /// <summary>
        /// Keyed by printer, so all day reports from one printer fold into a single item.
        /// </summary>
        private readonly CSummaryReportDataDictionary m_dictReportData = new CSummaryReportDataDictionary();

        //---------------------------------------------------------------------------------------------------------------
        public CSummaryReport(IPeriodReport i_oPeriodReport, CDefs_EjViewer.EReportType i_eReportType, CDayReportList i_lstDayReports, bool i_bDetailedReportSummary)
            : base(i_oPeriodReport, CDefs_EjViewer.EReport.eSummary, i_eReportType, i_lstDayReports)
        {
            m_bDetailedReportSummary = i_bDetailedReportSummary;
        }

        //---------------------------------------------------------------------------------------------------------------
        protected override CReportWriter GetInitialReportWriter()
        {
            if (m_dictReportData == null || m_dictReportData.Count == 0)
            {
                return null;
            }

            // -1 marks "no width seen yet"; afterwards the minimum is kept. Example: printers with
            // 40 and 32 chars per line give 32, so every section fits the narrowest printer.
            int nCharsPerLine = -1;
            foreach (CPrinter oPrinter in m_dictReportData.Keys)
            {
                if (nCharsPerLine < 0)
                {
                    nCharsPerLine = oPrinter.p_nCharsPerLine;
                }
                else
                {
                    nCharsPerLine = Math.Min(nCharsPerLine, oPrinter.p_nCharsPerLine);
                }
            }

            // A non-positive width from the printers yields no writer.
            if (nCharsPerLine <= 0)
            {
                return null;
            }

            CReportWriter oReportWriter = new CReportWriter(nCharsPerLine);
            return oReportWriter;
        }

        //---------------------------------------------------------------------------------------------------------------
        protected override CMessage GenerateReportInternal(CReportWriter io_oReportWriter, out CPrintoutItemList o_lstPrintoutItems)
        {
            o_lstPrintoutItems = new CPrintoutItemList();

            CPrinter oPrinter;
            CSummaryReportItem oReportItem;
            string sItemData;
            foreach (KeyValuePair<CPrinter, CSummaryReportItem> oPair in m_dictReportData)
            {
                oPrinter = oPair.Key;
                oReportItem = oPair.Value;

                // Each printer gets its own section, and its item lines are formatted to the
                // shared writer width.
                io_oReportWriter.WritePrinterSection(oPrinter, m_lstDayReports.p_sCurrency);
                sItemData = oReportItem.GetReportItemData(io_oReportWriter.p_nCharsPerLine);
                io_oReportWriter.WriteLine(sItemData);
            }

            if (!m_bDetailedReportSummary)
            {
                // Only the plain summary ends with the day-report list's serial.
                io_oReportWriter.WriteSerial(m_lstDayReports.p_sSerial, false);
            }

            // All sections go out as one printout item tagged with the writer width; null means no
            // error.
            o_lstPrintoutItems.Add(io_oReportWriter.p_nCharsPerLine, io_oReportWriter.ToString());
            return null;
        }

        //---------------------------------------------------------------------------------------------------------------
        protected override CMessage PrepareReportDataInternal()
        {
            CPrinter oPrinter;
            CSummaryReportItem oReportItem;
            foreach (CPrintout_DayReport oDayReport in m_lstDayReports)
            {
                oPrinter = oDayReport.p_oParentFile.p_oParentPrinter;
                // The first day report for a printer creates its item; later ones are added into
                // it. Example: three day reports from printer A and one from B leave two items.
                oReportItem = m_dictReportData.Find(oPrinter);
                if (oReportItem != null)
                {
                    oReportItem.UpdateSummaryReportData(oDayReport);
                }
                else
                {
                    oReportItem = new CSummaryReportItem(oDayReport);
                    m_dictReportData.Add(oPrinter, oReportItem);
                }
            }
            return null;
        }

        //---------------------------------------------------------------------------------------------------------------
        protected override void GetReportDescription_Internal(ref string io_sTypeResourceId, out string o_sMainResourceId)
        {
            o_sMainResourceId = "IDS_Report_Summary";
            // The detailed variant swaps the main resource id and clears the type id.
            if (m_bDetailedReportSummary)
            {
                o_sMainResourceId = "IDS_Report_SummaryForDetailedReport";
                io_sTypeResourceId = null;
            }
        }
    }
}

//=======================================================================================================================
