/*
 * Builds a fixed-width plain-text period report in memory and counts the lines it writes. Public
 * section writers fetch labels from the EjViewer resource manager and lay text out as label/value
 * pairs, centered text or right-aligned values. Every write ends in WritePrv, which appends to a
 * StringWriter and, for line writes only, adds to the line count. ToString returns the text built
 * so far. Width comes from the constructor and sets the separator length, the padding and how
 * GetFullLine_Center splits long text.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using Telviro.Ej.EjViewer2.Defs_EjViewer;
using Telviro.Ej.EjViewer2.Objects.Printouts.Reports;
using Telviro.Ej.EjViewerCommon.Defs_EjCommon;

namespace Telviro.Ej.EjViewer2.Objects.PeriodReports
{
  public class CReportWriter
  {
    #region Members

    /// <summary>
    /// Only WritePrv changes this, and only for writes that end with a newline. Text added through
    /// Write is not counted.
    /// </summary>
    private int m_nLineCount;

    /// <summary>
    /// Built once in the constructor from the final width.
    /// </summary>
    private readonly string m_sSeparator_Normal;
    private readonly string m_sSeparator_Bold;

    private StringWriter m_swWriter = new StringWriter();
    private CResouceManager_EjViewer m_oResourceManager = new CResouceManager_EjViewer();

    /// <summary>
    /// Both constructors reach the int constructor, which overwrites this default.
    /// </summary>
    private readonly int m_nCharsPerLine = Defs_EjViewer.CDefs_EjViewer.def_nCharsPerLine;

    #endregion

    #region Constructors

    /// <summary>
    /// The width must be assigned before the separators are built, because GetFullLine reads
    /// m_nCharsPerLine. With width 40 each separator is 40 dashes or 40 equals signs.
    /// </summary>
    public CReportWriter(int i_nCharsPerLine)
    {
      m_nCharsPerLine = i_nCharsPerLine;

      m_sSeparator_Normal = GetFullLine('-');
      m_sSeparator_Bold = GetFullLine('=');
    }

    /// <summary>
    /// Copies the width and the text. The text goes through Write, which does not count lines, so
    /// the copy's p_nLineCount starts at zero.
    /// </summary>
    public CReportWriter(CReportWriter i_oReportWriter)
      : this(i_oReportWriter.p_nCharsPerLine)
    {
      Write(i_oReportWriter.ToString());
    }

    #endregion

    #region Interface

    public int p_nLineCount
    {
      get { return m_nLineCount; }
    }

    public int p_nCharsPerLine
    {
      get { return m_nCharsPerLine; }
    }

    public void WriteSeparator_Normal()
    {
      WriteLine(m_sSeparator_Normal);
    }

    public void WriteSeparator_Bold()
    {
      WriteLine(m_sSeparator_Bold);
    }

    public void WritePrinterSection(CPrinter i_oPrinter, string i_sCurrency)
    {
      WriteSeparator_Bold();
      WriteLine(m_oResourceManager.GetResourceString("IDS_REPORT_Serial"), i_oPrinter.p_sSerial);
      WriteLine(m_oResourceManager.GetResourceString("IDS_REPORT_NIP"), i_oPrinter.p_sNip);
      WriteLine(m_oResourceManager.GetResourceString("IDS_REPORT_Currency"), i_sCurrency);
      WriteSeparator_Bold();
    }

    public void WriteDayReportsError()
    {
      WriteEmptyLine();
      WriteLine_Center(m_oResourceManager.GetResourceString("IDS_REPORT_CONTINUITY_ERROR"));
      WriteEmptyLine();
      WriteSeparator_Bold();
    }

    /// <summary>
    /// WriteLine(null) makes the writer emit just a newline, and WritePrv counts it as one line.
    /// </summary>
    public void WriteEmptyLine()
    {
      WriteLine(null);
    }

    /// <summary>
    /// Equal start and end pick the single-day text, different ones the range text. Day numbers are
    /// padded to five digits, so 12 becomes "00012". For a range 12 to 15, the label and "00012"
    /// share a line, and the template with "00015" follows right-aligned on its own line.
    /// </summary>
    public void WriteDayReportError(int i_nStart, int i_nEnd)
    {
      WriteSeparator_Normal();
      WriteEmptyLine();
      
      bool bRange = (i_nStart != i_nEnd);
      string sKey = bRange ? "IDS_REPORT_CONTINUITY_ERROR_RANGE" : "IDS_REPORT_CONTINUITY_ERROR_SINGLE";
      
      sKey = m_oResourceManager.GetResourceString(sKey);
     
      string sTemplate = m_oResourceManager.GetResourceString("IDS_REPORT_DayNumber");
      string sDayNumber = string.Format(sTemplate, i_nStart.ToString("D5"));
      
      WriteLine(sKey, sDayNumber);
      if (bRange)
      {
        sDayNumber = string.Format(sTemplate, i_nEnd.ToString("D5"));
        WriteLine_Right(sDayNumber);
      }
      
      WriteEmptyLine();
    }

    public void WriteDayReportInfo(CPrintout_DayReport i_oDayReport)
    {
      WriteDayReport_Header_Prv(i_oDayReport, false);
      WriteLine(m_oResourceManager.GetResourceString("IDS_REPORT_DayReportInfo"));
      WriteLine_Center(i_oDayReport.p_sLabel);
    }

    /// <summary>
    /// The second line shows net plus VAT. For net 100 and VAT 23 it prints 123.
    /// </summary>
    public void WriteSummary(decimal i_nSummaryNet, decimal i_nSummaryVat)
    {
      WriteLine(m_oResourceManager.GetResourceString("IDS_REPORT_VatSummary"), i_nSummaryVat);
      WriteLine(m_oResourceManager.GetResourceString("IDS_REPORT_NetSummary"), i_nSummaryNet + i_nSummaryVat);
    }

    public void WriteGranVatSummary(decimal i_nSummary)
    {
      WriteLine(m_oResourceManager.GetResourceString("IDS_REPORT_GranTotSummary"), i_nSummary);
    }

    public void WriteCounters(int i_nReceiptCloseCount, int i_nReceiptCancelCount, decimal i_nReceiptCancelValue, int i_nInvoiceCloseCount, int i_nInvoiceCancelCount)
    {
      WriteLine(m_oResourceManager.GetResourceString("IDS_REPORT_ReceiptCloseCount"), i_nReceiptCloseCount);
      WriteLine(m_oResourceManager.GetResourceString("IDS_REPORT_InvoiceCloseCount"), i_nInvoiceCloseCount);
      WriteLine(m_oResourceManager.GetResourceString("IDS_REPORT_ReceiptCancelCount"), i_nReceiptCancelCount);
      // The cancel value is formatted with two decimals and right-aligned on its own line, under
      // the receipt cancel count.
      WriteLine_Right(i_nReceiptCancelValue.ToString("0.00"));
      WriteLine(m_oResourceManager.GetResourceString("IDS_REPORT_InvoiceCancelCount"), i_nInvoiceCancelCount);
    }

    public void WriteRamClears(int i_nRamClearsCount)
    {
      WriteLine(m_oResourceManager.GetResourceString("IDS_REPORT_RamClearsCount"), i_nRamClearsCount);
    }

    public void WriteRamClears(string i_sDescription, string i_sNumberAndTime)
    {
      WriteLine(i_sDescription);
      WriteLine(i_sNumberAndTime);
    }

    public void WriteCloseCarrier(string i_sDate, string i_sTime, string i_sNumber, string i_sLabel, string i_sCarrierType, string i_sSHA)
    {
      WriteLine(i_sDate + " " + i_sTime, i_sNumber);
      WriteLine(m_oResourceManager.GetResourceString("IDS_REPORT_CloseCarrier"), i_sLabel);
      WriteLine(m_oResourceManager.GetResourceString("IDS_REPORT_CarrierType"), i_sCarrierType);
      WriteLine(m_oResourceManager.GetResourceString("IDS_REPORT_CloseCarrierSHA"), i_sSHA);
    }

    /// <summary>
    /// The printed total counts lines written so far, plus 1 for this line, plus i_nLinesToAdd.
    /// With 20 lines written and 3 to add it prints 24.
    /// </summary>
    public void WriteLineCounts(int i_nLinesToAdd)
    {
      WriteLine(m_oResourceManager.GetResourceString("IDS_REPORT_LinesCount"), m_nLineCount + 1 + i_nLinesToAdd);
    }

    public void WriteVatRateReportData_Header(CPrintout_DayReport i_oDayReport)
    {
      WriteSeparator_Normal();
      WriteEmptyLine();
      WriteDayReport_Header_Prv(i_oDayReport, true);
      WriteSeparator_Normal();
    }

    public void WriteVatRateList(CVatRateList i_lstVatRates)
    {
      WriteEmptyLine();

      foreach (CVatRate oVatRate in i_lstVatRates)
      {
        WriteLine(oVatRate.ToString());
      }
    }

    public void WriteReport_Header(CPrintout_DayReport i_oFirstReport, CPrintout_DayReport i_oLastReport)
    {
      WriteEmptyLine();
      WriteDayReport_Header_Prv(i_oFirstReport, true);
      WriteDayReport_Header_Prv(i_oLastReport, true);
    }

    public void WriteReport_CurrencyChanged(string i_sOldCurrency, string i_sNewCurrency)
    {
      WriteSeparator_Bold();
      WriteLine(m_oResourceManager.GetResourceString("IDS_REPORT_CurrencyChanged"));
      WriteLine(m_oResourceManager.GetResourceString("IDS_REPORT_OldCurrency"), i_sOldCurrency.ToUpper());
      WriteLine(m_oResourceManager.GetResourceString("IDS_REPORT_NewCurrency"), i_sNewCurrency.ToUpper());
      WriteSeparator_Bold();
    }

    /// <summary>
    /// These labels are literals, not resource strings. Dates are printed as yyyy-MM-dd.
    /// </summary>
    public void WriteSearchParams_DateRange(DateTime i_tmStart, DateTime i_tmEnd)
    {
      WriteLine("Od:", i_tmStart.ToString("yyyy-MM-dd"));
      WriteLine("Do:", i_tmEnd.ToString("yyyy-MM-dd"));
      WriteSeparator_Normal();
    }

    /// <summary>
    /// D7 pads to seven digits, so 5 becomes "0000005".
    /// </summary>
    public void WriteSearchParams_DayNumberRange(int i_nStart, int i_nEnd)
    {
      WriteLine("Od:", i_nStart.ToString("D7"));
      WriteLine("Do:", i_nEnd.ToString("D7"));
      WriteSeparator_Normal();
    }

    public void WriteSearchParams_Year_Month(int i_nYear, int i_nMonth)
    {
      WriteLine("Rok:", i_nYear.ToString("D7"));
      WriteLine("Miesiąc:", i_nMonth.ToString("D7"));
      WriteSeparator_Normal();
    }

    /// <summary>
    /// The (char) cast puts the enum's underlying value into the label template's {0} placeholder
    /// as a character.
    /// </summary>
    public void WriteVatRateReportData(string i_sLabelId, CDefs_EjCommon.EVatRate i_eVatRate, decimal i_nValue)
    {
      string sLabel = string.Format(m_oResourceManager.GetResourceString(i_sLabelId), (char) i_eVatRate);
      WriteLine(sLabel, i_nValue);
    }

    public void WriteGranVatSummaryHeader()
    {
      string sHeader = m_oResourceManager.GetResourceString("IDS_REPORT_GranVatSummaryHeader");
      WriteLine_Center(sHeader);
    }

    /// <summary>
    /// A null or empty serial writes nothing. A short serial drops its first three characters, and
    /// one shorter than three characters makes Substring throw.
    /// </summary>
    public void WriteSerial(string i_sSerial, bool i_bFullSerial)
    {
      if (string.IsNullOrEmpty(i_sSerial))
      {
        return;
      }
      if (i_bFullSerial)
      {
        WriteLine_Center(i_sSerial);
      }
      else
      {
        WriteLine_Center(i_sSerial.Substring(3));
      }
    }

    #endregion

    #region Writers

    /// <summary>
    /// The value may contain several lines; WritePrv counts each of them.
    /// </summary>
    public void WriteLine(string i_sValue)
    {
      WritePrv(i_sValue, true);
    }

    public void Write(string i_sValue)
    {
      WritePrv(i_sValue, false);
    }

    public override string ToString()
    {
      return m_swWriter.ToString();
    }

    #endregion

    #region Prvs

    /// <summary>
    /// Padding an empty string gives exactly m_nCharsPerLine copies of the character. Width 0 gives
    /// an empty line.
    /// </summary>
    private string GetFullLine(char i_cInput)
    {
      string sRetVal = string.Empty;
      return sRetVal.PadRight(m_nCharsPerLine, i_cInput);
    }

    /// <summary>
    /// Splits on '\n' and removes '\r'. Each line is cut into width-sized chunks, each chunk is
    /// centered, and the chunks are joined with "\n". With width 10 a 23-character line becomes
    /// chunks of 10, 10 and 3. An empty line gives a zero-length chunk; CenterPrv returns null for
    /// it and Join writes nothing there. Null or empty input returns null, which becomes a blank
    /// line.
    /// </summary>
    private string GetFullLine_Center(string i_sValue)
    {
      if (string.IsNullOrEmpty(i_sValue))
        return null;

      var sRetVal = new List<string>();

      int nLineSplit = 0;

      string[] arr = i_sValue.Split('\n');
      foreach (string sLine in arr)
      {
        var sLocalLine = sLine.Replace('\r'.ToString(), "");
        nLineSplit = 0;

        while (true)
        {
          int nStart = nLineSplit * m_nCharsPerLine;
          int nLength = Math.Min(m_nCharsPerLine, sLocalLine.Length - nLineSplit * m_nCharsPerLine);

          string sSubLine = sLocalLine.Substring(nStart, nLength);
          sSubLine = GetFullLine_CenterPrv(sSubLine);
          sRetVal.Add(sSubLine);

          // The loop stops once the chunk reaches the end of the line. This also covers an empty
          // line, where 0 + 0 equals the length.
          if (nStart + nLength == sLocalLine.Length)
            break;
          nLineSplit++;
        }
      }

      return string.Join("\n", sRetVal.ToArray());
    }

    private string GetFullLine_CenterPrv(string i_sValue)
    {
      if (string.IsNullOrEmpty(i_sValue))
        return null;

      // Only the left side is padded, with half the free space rounded down. With width 40 and 11
      // characters: (40 - 11) / 2 + 11 = 25, so 14 spaces go before the text.
      int nPaddedLength = (m_nCharsPerLine - i_sValue.Length) / 2 + i_sValue.Length;

      var sRetVal = i_sValue;

      if (nPaddedLength > 0)
        sRetVal = sRetVal.PadLeft(nPaddedLength, ' ');

      return sRetVal;
    }

    /// <summary>
    /// If the pair fits, the label is padded on the right so the value ends at the last column.
    /// With width 20, "Serial:" (7) and "ABC123" (6), the label is padded to 14 characters. If the
    /// pair does not fit, a non-empty label gets its own line and the value follows right-aligned
    /// on the next; a value longer than the width is written unchanged.
    /// </summary>
    void WriteLine(string i_sLabel, object i_oValue)
    {
      var sLabel = string.IsNullOrEmpty(i_sLabel) ? string.Empty : i_sLabel;
      var sValue = (i_oValue == null) ? string.Empty : i_oValue.ToString();

      if (sLabel.Length + sValue.Length > m_nCharsPerLine)
      {
        if (!string.IsNullOrEmpty(sLabel))
        {
          WriteLine(sLabel);
        }

        sValue = sValue.PadLeft(m_nCharsPerLine, ' ');
        WriteLine(sValue);
      }
      else
      {
        int nLength = m_nCharsPerLine - sValue.Length;

        if (nLength > 0)
        {
          sLabel = sLabel.PadRight(nLength, ' ');
        }
        sLabel = sLabel + sValue;
        WriteLine(sLabel);
      }
    }

    private void WriteLine_Center(string i_sLabel)
    {
      var sValue = GetFullLine_Center(i_sLabel);
      WriteLine(sValue);
    }

    /// <summary>
    /// With an empty label the whole line is the value padded on the left, so it ends at the right
    /// margin.
    /// </summary>
    private void WriteLine_Right(string i_sLabel)
    {
      WriteLine(null, i_sLabel);
    }

    /// <summary>
    /// With true, the line has the date only and the resource day-number template. With false, it
    /// has date and time and "#{0}". Day 42 prints as "#00042".
    /// </summary>
    private void WriteDayReport_Header_Prv(CPrintout_DayReport i_oDayReport, bool i_bNumberDescription)
    {
      string sPattern = i_bNumberDescription ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss";

      var sPrintDate = string.Format("{0}", i_oDayReport.p_tmPrintoutDateTime.ToString(sPattern));

      var sTemplate = i_bNumberDescription ? m_oResourceManager.GetResourceString("IDS_REPORT_DayNumber") : "#{0}";
      var sDayNumber = string.Format(sTemplate, i_oDayReport.p_nDayNumber.ToString("D5"));

      WriteLine(sPrintDate, sDayNumber);
    }

    /// <summary>
    /// Write appends without counting. A null line counts as one. Otherwise each segment between
    /// the writer's NewLine strings counts as a line, so a value ending in NewLine also counts the
    /// empty segment after it.
    /// </summary>
    private void WritePrv(string i_sValue, bool i_bAddNewLine)
    {
      if (!i_bAddNewLine)
      {
        m_swWriter.Write(i_sValue);
        return;
      }

      m_swWriter.WriteLine(i_sValue);

      if (i_sValue == null)
      {
        m_nLineCount++;
        return;
      }

      int nAddedLines = 0;
      string[] sArr = i_sValue.Split(new string[] {m_swWriter.NewLine}, StringSplitOptions.None);
      foreach (string s in sArr)
      {
        nAddedLines++;
      }
      m_nLineCount += nAddedLines;
    }

    #endregion
  }
}
