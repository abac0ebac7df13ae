/*
 * Serves as the abstract base for period reports. GenerateReport runs a fixed sequence: prepare
 * the data, obtain the initial writer, write a separator and the header, then generate the
 * subclass body. It stops at the first non-null CMessage. CreateInstance chooses the detailed or
 * summary subclass from the period report's p_eReport. Report names join a main resource string
 * chosen by the subclass with a type resource string taken from m_eReportType.
 */
using System;
using Telviro.Common.Components.Messages;
using Telviro.Ej.EjViewer2.Defs_EjViewer;
using Telviro.Ej.EjViewer2.Objects.Printouts;
using Telviro.Ej.EjViewer2.Objects.Printouts.Reports;




namespace Telviro.Ej.EjViewer2.Objects.PeriodReports
{
    public abstract class CReportBase
    {
        #region Members

        protected CResouceManager_EjViewer m_oResourceManager   = new CResouceManager_EjViewer();

        private readonly IPeriodReport                    m_oPeriodReport      = null;
        private readonly CDefs_EjViewer.EReport           m_eReport            = CDefs_EjViewer.EReport.eNone;
        private readonly CDefs_EjViewer.EReportType       m_eReportType        = CDefs_EjViewer.EReportType.eNone;

        /// <summary>
        /// Protected so that subclasses can walk the day reports. It may be null, and GetHeader
        /// checks for that.
        /// </summary>
        protected readonly CDayReportList                 m_lstDayReports      = null;

        #endregion


        #region	Constructor

        protected CReportBase(IPeriodReport i_oPeriodReport, CDefs_EjViewer.EReport i_eReport, CDefs_EjViewer.EReportType i_eReportType, CDayReportList i_lstDayReports)
        {
            m_oPeriodReport = i_oPeriodReport;
            m_eReport       = i_eReport;
            m_eReportType   = i_eReportType;
            m_lstDayReports = i_lstDayReports;
        }

        #endregion
        

        #region Properties

        public CDefs_EjViewer.EReport p_eReport
        {
            get
            { return m_eReport; }
        }

        public CDefs_EjViewer.EReportType p_eReportType
        {
            get
            { return m_eReportType; }
        }

        protected IPeriodReport p_oPeriodReport
        {
            get
            { return m_oPeriodReport; }
        }

        #endregion


        #region	Methods


        /// <summary>
        /// Turns an empty description into null, so callers only need to test for null.
        /// </summary>
        public string GetReportName()
        {
            string sReportName = GetReportDescription();
            if (string.IsNullOrEmpty(sReportName) == true)
            {
                return null;
            }
            return sReportName;
        }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="o_lstPrintoutItems"></param>
        /// <returns></returns>
        public CMessage GenerateReport(out CPrintoutItemList o_lstPrintoutItems)
		{
            // Data is prepared first because subclasses may size the initial writer from it, as
            // the detailed report does.
            CMessage oMessage = PrepareReportDataInternal();
            if (oMessage != null)
            {
                // On failure the out list is null and the message is returned.
                o_lstPrintoutItems = null;
                return oMessage;
            }

            CReportWriter oReportWriter = GetInitialReportWriter();
            if (oReportWriter == null)
            {
                // Falls back to the default line width when the subclass gives no writer.
                oReportWriter = new CReportWriter(CDefs_EjViewer.def_nCharsPerLine);
            }
            oReportWriter.WriteSeparator_Normal();

            GetHeader(oReportWriter);

            // The header goes only into the writer passed here, so the subclass must include that
            // writer's content in its items.
            oMessage = GenerateReportInternal(oReportWriter, out o_lstPrintoutItems);
            if (oMessage != null)
            {
                return oMessage;
            }

            return null;
		}

        #endregion


        #region Static Methods

        /// <summary>
        /// Returns null for any report kind other than detailed or summary, such as eNone.
        /// </summary>
        public static CReportBase CreateInstance(IPeriodReport i_oPeriodReport, CDayReportList i_lstDayReports)
        {
            switch (i_oPeriodReport.p_eReport)
            {
                case CDefs_EjViewer.EReport.eDetail:
                    return new CDetailedReport(i_oPeriodReport, i_oPeriodReport.p_eReportType, i_lstDayReports);

                case CDefs_EjViewer.EReport.eSummary:
                    return new CSummaryReport(i_oPeriodReport, i_oPeriodReport.p_eReportType, i_lstDayReports, false);

                default:
                    return null;
            }
        }

        #endregion


        #region Private Methods

        private string GetReportDescription()
        {           
            string sTypeResourceId = GetReportTypeDescription();
            string sMainResourceId;
            // The type id is passed by ref so a subclass can replace or clear it. When it is
            // empty, the name is the main string alone. Otherwise the name is the main string and
            // the type string joined by a space, for example the details and month strings.
            GetReportDescription_Internal(ref sTypeResourceId, out sMainResourceId);
            if (string.IsNullOrEmpty(sTypeResourceId) == true)
            {
                return m_oResourceManager.GetResourceString(sMainResourceId);
            }

            return string.Format("{0} {1}", m_oResourceManager.GetResourceString(sMainResourceId), m_oResourceManager.GetResourceString(sTypeResourceId));
        }

        private string GetReportTypeDescription()
        {
            switch (m_eReportType)
            {
                case CDefs_EjViewer.EReportType.eDate:
                    return "IDS_Report_DateRange";

                case CDefs_EjViewer.EReportType.eDayReportNo:
                    return "IDS_Report_PrintoutRange";

                case CDefs_EjViewer.EReportType.eMonth:
                    return "IDS_Report_Month";

                case CDefs_EjViewer.EReportType.eFull:
                    return "IDS_Report_Full";

                // eNone and any other unlisted type give null, so the name falls back to the main
                // string alone.
                default:
                    return null;
            }
        }

        private void GetHeader(CReportWriter io_oReportWriter)
        {
            if (m_lstDayReports == null || m_lstDayReports.p_nCount == 0)
            {
                // A missing or empty list writes only a fixed no-data line, with no search
                // parameters and no first/last header.
                io_oReportWriter.WriteLine("BRAK DANYCH!");
                return;
            }

            switch (p_eReportType)
            {
                case CDefs_EjViewer.EReportType.eDate:
                {
                    DateTime? oFromDate;
                    DateTime? oToDate;
                    // Search parameters are written only when the period report supplies them. A
                    // true result is taken to mean both bounds have values.
                    bool bOk = m_oPeriodReport.GetDateRange(out oFromDate, out oToDate);
                    if (bOk == true)
                    {
                        io_oReportWriter.WriteSearchParams_DateRange(oFromDate.Value, oToDate.Value);
                    }
                    break;
                }

                case CDefs_EjViewer.EReportType.eDayReportNo:
                {
                    int? nFromNumber;
                    int? nToNumber;
                    bool bOk = m_oPeriodReport.GetDayNumberRange(out nFromNumber, out nToNumber);
                    if (bOk == true)
                    {
                        io_oReportWriter.WriteSearchParams_DayNumberRange(nFromNumber.Value, nToNumber.Value);
                    }
                    break;
                }

                case CDefs_EjViewer.EReportType.eMonth:
                {
                    int nYear;
                    int nMonth;
                    bool bOk = m_oPeriodReport.GetMonth_Year(out nYear, out nMonth);
                    if (bOk == true)
                    {
                        io_oReportWriter.WriteSearchParams_Year_Month(nYear, nMonth);
                    }
                    break;
                }
            }

            // eFull has no search parameters, and every type ends with a header that spans the
            // first and last entries in the list's stored order.
            CPrintout_DayReport oFirstDayReport = m_lstDayReports[0];
            CPrintout_DayReport oLastDayReport = m_lstDayReports[m_lstDayReports.p_nCount - 1];
			io_oReportWriter.WriteReport_Header(oFirstDayReport, oLastDayReport);
        }

        #endregion Private Methods


        #region Abstract Methods

        protected abstract CMessage GenerateReportInternal(CReportWriter io_oReportWriter, out CPrintoutItemList o_lstPrintoutItems);

        protected abstract CReportWriter GetInitialReportWriter();

        protected abstract CMessage PrepareReportDataInternal();

        protected abstract void GetReportDescription_Internal(ref string io_sTypeResourceId, out string o_sMainResourceId) ;

        #endregion Abstract Methods
    }
}
