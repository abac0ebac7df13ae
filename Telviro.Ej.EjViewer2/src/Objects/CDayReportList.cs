/*
 * Collects day reports that share one serial, currency and chars-per-line value, and finds the
 * span of their day numbers. The first report added fixes those three values. Each later report
 * must match them, or Add rejects it and its out flags tell the caller which values differed.
 * Callers read the list through the indexer or by enumeration, and GetRangeValues scans it for the
 * lowest and highest day numbers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Telviro.Ej.EjViewer2.Objects.Printouts.Reports;

namespace Telviro.Ej.EjViewer2.Objects
{
    public class CDayReportList : IEnumerable<CPrintout_DayReport>
    {
        private string m_sCurrency;
        private string m_sSerial;
        private int m_nCharsPerLine;
        private List<CPrintout_DayReport> m_lstDayReports = new List<CPrintout_DayReport>();

        public CDayReportList()
        {
        }

        public bool GetRangeValues(out int o_nMinDayNumber, out int o_nMaxDayNumber)
        {
            // These are sentinels. On an empty list the loop never runs, so the outputs stay
            // int.MaxValue and int.MinValue and the method returns false. For day numbers 7, 3 and
            // 9 it yields 3 and 9.
            o_nMinDayNumber = int.MaxValue;
            o_nMaxDayNumber = int.MinValue;

            bool bRetVal = false;
            foreach (CPrintout_DayReport oReport in m_lstDayReports)
            {
                o_nMinDayNumber = Math.Min(o_nMinDayNumber, oReport.p_nDayNumber);
                o_nMaxDayNumber = Math.Max(o_nMaxDayNumber, oReport.p_nDayNumber);
                bRetVal = true;
            }
            return bRetVal;
        }

        public bool Add(CPrintout_DayReport i_oDayReport, out bool o_bSerialChanged, out bool o_bCurrencyChanged, out bool o_bCharsPerLineChanged)
        {
            // Null is rejected with all flags false. A mismatch also returns false but sets at
            // least one flag, so the two cases can be told apart.
            if (i_oDayReport == null)
            {
                o_bCurrencyChanged = false;
                o_bSerialChanged = false;
                o_bCharsPerLineChanged = false;
                return false;
            }
            
            // The first report sets the reference values every later report is checked against,
            // and raises no flags.
            if (m_lstDayReports.Count == 0)
            {
                m_sCurrency = i_oDayReport.p_sCurrency;
                m_sSerial = i_oDayReport.p_sSerial;
                m_nCharsPerLine = i_oDayReport.p_nCharsPerLine;
                m_lstDayReports.Add(i_oDayReport);
                o_bCurrencyChanged = false;
                o_bSerialChanged = false;
                o_bCharsPerLineChanged = false;
                return true;
            }

            // String != compares contents, so two null serials or two null currencies count as
            // equal.
            o_bSerialChanged = i_oDayReport.p_sSerial != p_sSerial;
            o_bCurrencyChanged = i_oDayReport.p_sCurrency != p_sCurrency;
            o_bCharsPerLineChanged = i_oDayReport.p_nCharsPerLine != p_nCharsPerLine;

            // Any mismatch rejects the report and leaves the list unchanged. Several flags can be
            // true at once.
            if (o_bSerialChanged || o_bCurrencyChanged || o_bCharsPerLineChanged)
                return false;

            m_lstDayReports.Add(i_oDayReport);
            return true;
        }

        public int p_nCount
        {
            get { return m_lstDayReports.Count; }
        }

        public string p_sCurrency
        {
            get { return m_sCurrency; }
        }

        public string p_sSerial
        {
            get { return m_sSerial; }
        }

        public int p_nCharsPerLine
        {
            get { return m_nCharsPerLine; }
        }
        public CPrintout_DayReport this[int i_nIndex]
        {
            get { return m_lstDayReports[i_nIndex]; }
        }

        public IEnumerator<CPrintout_DayReport> GetEnumerator()
        {
            return m_lstDayReports.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return m_lstDayReports.GetEnumerator();
        }
    }
}
