/*
 * Holds the printers found on a journal medium and builds them from an XML index. ReadItems walks
 * the index nodes, reports progress, and for each node calls ReadFileItemAndUpdateList. That
 * method validates the node's attributes, checks that the data file exists, finds or creates the
 * owning printer by serial through FindOrCreateNew, reads the file bytes, and attaches the new
 * item to that printer. The format version chosen at construction decides which attributes are
 * required and which signature attribute names are read. The data set and format version are
 * handed to every printer and item created here.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.Xml;
using Telviro.Common.Base.Utils;
using Telviro.Common.Components.Messages;
using Telviro.Ej.EjViewer2.Defs_EjViewer;
using Telviro.Ej.EjViewerCommon;
using Telviro.Ej.EjViewerCommon.Defs_EjCommon;

namespace Telviro.Ej.EjViewer2.Objects
{
  public class CPrinterList : List<CPrinter>
  {
    /// <summary>
    /// Factory used by FindOrCreateNew. It is invoked only when no printer with the wanted serial
    /// is already in the list.
    /// </summary>
    public delegate CPrinter DCreateValue();
    /// <summary>
    /// Set only by the constructor that takes a data set; the other constructors leave it null, and
    /// that null is still passed to created printers and items.
    /// </summary>
    private readonly dsPrintout m_dsMainDataSet;
    /// <summary>
    /// Drives the branches in ReadFileItemAndUpdateList. Only eNew requires VAT rates and reads the
    /// "-en" signature attributes.
    /// </summary>
    private CDefs_EjViewer.EFormatVersion m_eFormatVersion;

    public CPrinterList()
       : this(CDefs_EjViewer.EFormatVersion.eUndefined)
    {
      m_eFormatVersion = CDefs_EjViewer.EFormatVersion.eUndefined;
    }

    /// <summary>
    /// Copies the given printers and leaves the format version undefined.
    /// </summary>
    public CPrinterList(IEnumerable<CPrinter> i_oCollection)
      : base(i_oCollection)
    {
      m_eFormatVersion = CDefs_EjViewer.EFormatVersion.eUndefined;
    }

    public CPrinterList(CDefs_EjViewer.EFormatVersion i_eFormatVersion)
    {
      m_eFormatVersion = i_eFormatVersion;
    }

    /// <summary>
    /// The only constructor that supplies a data set. It chains to the version constructor first.
    /// </summary>
    public CPrinterList(dsPrintout io_dsMainDataSet, CDefs_EjViewer.EFormatVersion i_eFormatVersion)
      : this(i_eFormatVersion)
    {
      m_dsMainDataSet = io_dsMainDataSet;
    }

    /// <summary>
    /// Returns true as soon as any printer reports that it needs loading. An empty list returns
    /// false.
    /// </summary>
    public bool IsLoadDataRequired()
    {
      foreach (CPrinter oPrinter in this)
      {
        if (oPrinter.IsLoadDataRequired())
        {
          return true;
        }
      }
      return false;
    }


    /// <summary>
    /// Loads printers in list order and stops at the first non-null message, so printers after a
    /// failing one stay unloaded. Returns null when every printer loaded, or when the list is
    /// empty.
    /// </summary>
    public CMessage LoadData(CDefs_EjCommon.DSetProgressCallBack i_delProgressCallback)
    {
      foreach (CPrinter oPrinter in this)
      {
        var oReturn = oPrinter.LoadData(i_delProgressCallback);
        if (oReturn != null)
        {
          return oReturn;
        }
      }
      return null;
    }

    /// <summary>
    /// Model and serial are both compared ignoring case, and the first printer matching both is
    /// returned, or null if none matches.
    /// </summary>
    public CPrinter Find(string i_sModel, string i_sSerial)
    {
      foreach (CPrinter oPrinter in this)
      {
        if ((String.Compare(oPrinter.p_sModel, i_sModel, true) == 0) &&
          (String.Compare(oPrinter.p_sSerial, i_sSerial, true) == 0))
        {
          return oPrinter;
        }
      }
      return null;
    }


    /// <summary>
    /// Reads every index node in order and hands each accepted item to the load callback, which
    /// must not be null. A returned message aborts the loop. An item dropped by a validation
    /// failure is logged and skipped, and reading goes on with the remaining nodes.
    /// </summary>
    public CMessage ReadItems(CApplicationLog i_oAppLog, string i_sRootPath, XmlNodeList i_oNodeList, 
      CCDInfo i_oCDInfo, bool i_bLazyLoad,
      CDefs_EjCommon.DSetProgressCallBack i_delProgressCallback, CDefs_EjViewer.DLoadFileItemCallback i_delLoadFileItemCallback)
    {
      // Progress start
      int nMax = i_oNodeList.Count;
      // Fixed caption sent with every progress update during the loop.
      var sPleaseWait = "Trwa ładowanie plików sprzedaży...";
      // Counts nodes already processed, skipped ones included. With three nodes the callback
      // receives 0, 1 and 2 before each node and then 3 of 3 at the end.
      var nValue = 0;

      foreach (XmlNode oXMLFileItem in i_oNodeList)
      {
        // Progress update
        if (i_delProgressCallback != null)
        {
          i_delProgressCallback(sPleaseWait, nValue, nMax);
        }

        CFileItem oFileItem;
        // A non-null message here comes from the item's own load and ends the whole read, so no
        // final progress call is made.
        CMessage oReturn = ReadFileItemAndUpdateList(i_oAppLog, i_sRootPath, i_oCDInfo, oXMLFileItem, i_bLazyLoad, out oFileItem);
        if (oReturn != null)
        {
          return oReturn;
        }
        // Reached after any failed check in ReadFileItemAndUpdateList, so a rejected node gets a
        // second log entry here carrying its full XML.
        if (oFileItem == null)
        {
          i_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_HEADER_FORMAT", oXMLFileItem.OuterXml);
          ++nValue;
          continue;
        }
        // Runs only for items that passed every check and were already attached to their printer.
        i_delLoadFileItemCallback(oFileItem);

        // Progress increase
        ++nValue;
      }
      // Progress end
      if (i_delProgressCallback != null)
      {
        // Sent only when the loop finished without an early return. nValue then equals nMax.
        sPleaseWait = "Zakończono ładowanie plików sprzedaży...";
        i_delProgressCallback(sPleaseWait, nValue, nMax);
      }
      return null;
    }


    /// <summary>
    /// Matches serials with exact, case-sensitive ==, unlike Find. A newly created printer whose
    /// p_bPrinterOK is false is neither added nor returned, and the caller gets null.
    /// </summary>
    public CPrinter FindOrCreateNew(string i_sSerial, DCreateValue i_delCreate)
    {
      foreach (CPrinter oPrinter in this)
      {
        if (oPrinter.p_sSerial == i_sSerial)
        {
          return oPrinter;
        }
      }
      var oCreatePrinter = i_delCreate();
      var bPrinterOK = oCreatePrinter.p_bPrinterOK;
      if (!bPrinterOK)
      {
        return null;
      }
      Add(oCreatePrinter);
      return oCreatePrinter;
    }


    /// <summary>
    /// Sorts the printers first and then each printer's own items, so both levels end up ordered.
    /// </summary>
    public void SortBySerial()
    {
      Sort(CEjUtils.ComparePrintersBySerial);
      foreach (CPrinter oPrinter in this)
      {
        oPrinter.SortItems();
      }
    }

    public void SortByModelAndSerial()
    {
      Sort(CEjUtils.ComparePrintersByModelAndSerial);
      foreach (CPrinter oPrinter in this)
      {
        oPrinter.SortItems();
      }
    }


    /// <summary>
    /// Validates one index node and builds its file item. Any failed check logs and returns null
    /// with a null item, which the caller skips. A non-null return comes
    /// only from the item's own load.
    /// </summary>
    private CMessage ReadFileItemAndUpdateList(CApplicationLog i_oAppLog, 
      string i_sRootPath, CCDInfo i_oCDInfo, XmlNode i_oXMLNode, bool i_bLazyLoad,
      out CFileItem o_oFileItem)
    {
      string sSerial, sNip, sModel, sVersion;
      o_oFileItem = null;

      // Wraps the node so attribute reads go through one helper and log to the application's log
      // core.
      var oXMLNodeEx = new CBrinemexXMLNode(i_oXMLNode, i_oAppLog.p_oLogCore);

      //  ================= Pola, które dotyczą każdej wersji formatu pliku .XML - start =================
      // Plik .XML: general (Generalne parametry pliku):
      string sFileName;
      if (!oXMLNodeEx.GetAttribute_String(out sFileName, "FileName"))
      {
        i_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE", "FileName");
        return null;
      }
      // Plik .XML: ExtraData (Dodatkowe informacje o wygenerowanym pliku):
      string sBeginDate, sBeginTime;
      if (!oXMLNodeEx.GetAttribute_String(out sBeginDate, "begin.date"))
      {
        i_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE", "begin.date");
        return null;
      }
      if (!oXMLNodeEx.GetAttribute_String(out sBeginTime, "begin.time"))
      {
        i_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE", "begin.time");
        return null;
      }
      DateTime oBeginDateTime;
      // Begin date and time are read as two strings, and a node is accepted only if together they
      // convert to one DateTime.
      if (!CConvertUtl.ConvertToDateTime_XML(sBeginDate, sBeginTime, out oBeginDateTime))
      {
        i_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE", "begin.date + begin.time - validation");
        return null;
      }
      // Plik .XML: ExtraData (dodatkowe sekwencje identyfikujące pliki sprzedaży):
      if (!oXMLNodeEx.GetAttribute_String(out sSerial, "serial"))
      {
        i_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE", "serial");
        return null;
      }
      if (!oXMLNodeEx.GetAttribute_String(out sNip, "nip"))
      {
        i_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE", "nip");
        return null;
      }
      if (!oXMLNodeEx.GetAttribute_String(out sModel, "model"))
      {
        i_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE", "model");
        return null;
      }
      if (!oXMLNodeEx.GetAttribute_String(out sVersion, "version"))
      {
        i_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE", "version");
        return null;
      }
      string sCurrency;
      if (!oXMLNodeEx.GetAttribute_String(out sCurrency, "currency"))
      {
        i_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE", "currency");
        return null;
      }
      int nDayNumber;
      if (!oXMLNodeEx.GetAttribute_Int("daynumber", out nDayNumber))
      {
        i_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE", "daynumber");
        return null;
      }
      // Plik .XML: ExtraData (tryb fiskalny):
      bool bFiscalMode;
      if (!oXMLNodeEx.GetAttribute_Bool("fiscalmode", out bFiscalMode))
      {
        i_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE", "fiscalmode");
        return null;
      }
      // Plik .XML: ExtraData (Dane na temat stawek VAT):
      CVatRateList oVatRateList = null;
      // Under the older formats oVatRateList stays null and is passed to the file item as null.
      if (m_eFormatVersion == CDefs_EjViewer.EFormatVersion.eNew)
      {
        string sVatRates;
        if (!oXMLNodeEx.GetAttribute_String(out sVatRates, "vat_rates", "ej.vat_rates"))
        {
          i_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE", "vat_rates / ej.vat_rates");
          return null;
        }
        oVatRateList = CVatRateList.CreateInstance(sVatRates);
        if (oVatRateList == null)
        {
          i_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE", "vat_rates / ej.vat_rates - validation");
          return null;
        }
      }
      // Plik .XML: ExtraData (Dodatkowe informacje o wygenerowanym pliku):
      string sEndDate, sEndTime;
      // Both the plain and the "ej."-prefixed attribute names are given to the helper for the end
      // date and time.
      if (!oXMLNodeEx.GetAttribute_String(out sEndDate, "end.date", "ej.end.date"))
      {
        i_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE", "end.date / ej.end.date");
        return null;
      }
      if (!oXMLNodeEx.GetAttribute_String(out sEndTime, "end.time", "ej.end.time"))
      {
        i_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE", "end.time / ej.end.time");
        return null;
      }
      DateTime oEndDateTime;
      if (!CConvertUtl.ConvertToDateTime_XML(sEndDate, sEndTime, out oEndDateTime))
      {
        i_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE", "end.date / ej.end.date + end.time / ej.end.time - validation");
        return null;
      }

      //  ================= Pola, które dotyczą każdej wersji formatu pliku .XML - stop =================
      // Podpisy są zaszyfrowane - deszyfrujemy tutaj:
      var sDataSign = "data.sign";
      var sIndexSign = "index.sign";
      // The eNew format reads the "-en" signature attributes, and the other formats read the plain
      // names.
      if (m_eFormatVersion == CDefs_EjViewer.EFormatVersion.eNew)
      {
        sDataSign = "data.sign-en";
        sIndexSign = "index.sign-en";
      }
      string sDataSignEncrypted;
      if (!oXMLNodeEx.GetAttribute_EncryptedString(sDataSign, out sDataSignEncrypted))
      {
        i_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE", sDataSign);
        return null;
      }
      string sIndexSignEncrypted;
      if (!oXMLNodeEx.GetAttribute_EncryptedString(sIndexSign, out sIndexSignEncrypted))
      {
        i_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE", sIndexSign);
        return null;
      }

      // Otwieranie pliku .dat na podstawie nazwy:
      var sFilePath = CEjCommonUtils.PathCombine(i_sRootPath, sFileName);
      // The directory is checked before the file so the log can tell a missing folder from a
      // missing file.
      var sDir = Path.GetDirectoryName(sFilePath);
      if (!Directory.Exists(sDir))
      {
        i_oAppLog.LogError("IDS_LOG_ERROR_DIRECTORYNOTFOUND", sDir);
        return null;
      }
      if (!File.Exists(sFilePath))
      {
        i_oAppLog.LogError("IDS_CAP_ERROR_FILENOTFOUND", sFilePath);
        return null;
      }

      // Szukanie / tworzenie typu drukarki:
      var oParentPrinter = FindOrCreateNew(sSerial, () => new CPrinter(m_dsMainDataSet, sSerial, sNip, sModel, sVersion, m_eFormatVersion, i_oAppLog.p_oLogCore));
      if (oParentPrinter == null)
      {
        return null;
      }
      // The printer is found or created and added to this list before the file bytes are read. It
      // therefore stays listed even if this item is dropped later.
      oParentPrinter.UpdateDataIfRequired(sModel, sVersion);

      // Pobieranie (bez zastosowania Lazy Loading)
      var aBytes = CEjUtils.GetFileBytes(sFilePath);
      // A null byte array drops the item without logging here; the caller then logs the node's
      // XML.
      if (aBytes == null)
      {
        return null;
      }
      o_oFileItem = new CFileItem(m_dsMainDataSet, i_oAppLog, sFilePath, aBytes, oBeginDateTime, sCurrency, nDayNumber,
        bFiscalMode, oVatRateList, oEndDateTime, sDataSignEncrypted, sIndexSignEncrypted, oParentPrinter, i_oCDInfo);
      // With lazy loading the item's data is not loaded now, and only its construction state
      // decides p_bFileOK below.
      if (!i_bLazyLoad)
      {
        CMessage oReturn = o_oFileItem.LoadData();
        if (oReturn != null)
        {
          return oReturn;
        }
      }
      // An item that is not OK is logged and dropped before being attached, so the printer never
      // holds it.
      if (!o_oFileItem.p_bFileOK)
      {
        i_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_FORMAT", i_oXMLNode.OuterXml);
        return null;
      }
      oParentPrinter.AddNewFileItem(o_oFileItem);
      return null;
    }
  }
}
