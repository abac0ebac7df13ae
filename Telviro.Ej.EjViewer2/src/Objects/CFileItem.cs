/*
 * Represents one electronic-journal XML file for a single printer day and registers it in a shared
 * dsPrintout dataset. The constructor stores the day's metadata and at once adds an EJ_File row
 * that points back to this object. It also adds a model/label row to EJ_DataVerified_Model when
 * none exists. Content is loaded later: LoadData first opens the companion .dat file, then parses
 * the XML Action nodes into printouts, cutting day-report and close-carrier text out of the .dat
 * file by position. m_bFileOK is ANDed across these steps, and when it is false GetDescription
 * flags the item.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using Telviro.Common.Base.Utils;
using Telviro.Common.Components.Messages;
using Telviro.Ej.EjViewer2.Objects.Printouts;
using Telviro.Ej.EjViewer2.Objects.Printouts.Reports;
using static Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer;

namespace Telviro.Ej.EjViewer2.Objects
{
    using DataVerified_ModelRow = dsPrintout.EJ_DataVerified_ModelRow;
    using FileRow = dsPrintout.EJ_FileRow;

    /**
    <summary>Klasa reprezentuje plik xml.</summary>
    */
    public class CFileItem : CFileItemBase, ITreeElement
    {
        // Const:
        // Readonly:
        private readonly DateTime m_tmBeginDateTime;
        private readonly string m_sCurrency;
        private readonly bool m_bFiscalmode;
        private CVatRateList m_lstVatRates;

        /// <summary>
        /// Dataset shared with the caller; this object adds rows to its EJ_File and
        /// EJ_DataVerified_Model tables rather than owning a copy.
        /// </summary>
        private readonly dsPrintout m_dsMainDataSet;
        private readonly CApplicationLog m_oAppLog;

        /// <summary>Podpis danych zaszyfrowany do porównania z podpisem indeksu.</summary>
        private readonly string m_sDataSignEncrypted;
        /// <summary>Podpis indeksu zaszyfrowany do porównania z podpisem danych.</summary>
        private readonly string m_sIndexSignEncrypted;
        /// <summary>
        /// Source of the label that is written to the EJ_File row, used for the model/label lookup
        /// and shown in the description.
        /// </summary>
        private readonly CCDInfo m_oCdInfo;
        // Fields:
        private CPrintoutList m_lstPrintouts;
        /// <summary>
        /// Stays null until LoadData runs, and also when the .dat file is missing; callers such as
        /// GetFullPrintout and the printout parser check for null.
        /// </summary>
        private CDataFileItem m_oDataFile;
        private FileRow m_drDataRow;
        /// <summary>
        /// Set only after both load steps return without a message, so LoadData parses the file at
        /// most once.
        /// </summary>
        private bool m_bLoaded = false;
        /// <summary>
        /// Starts true and is only ever ANDed or replaced with step results, so a single failed
        /// step keeps it false.
        /// </summary>
        private bool m_bFileOK = true;
        /// <summary>
        /// Supplies the localized marker that is used to truncate day-report text in
        /// CTorGetPrintoutsData.
        /// </summary>
        private Defs_EjViewer.CResouceManager_EjViewer m_oResourceManager = new Defs_EjViewer.CResouceManager_EjViewer();
        
        #region ctor:

        /**
        <summary>Inicjalizuje nową instancję klasy.</summary> 
        <param name="i_sFilePath">Pełna ścieżka do pliku.</param>
        <param name="i_btArrFileContent">Zawartość pliku.</param>
        */
        public CFileItem(
            dsPrintout io_dsMainDataSet,
            CApplicationLog i_oAppLog,
            string i_sFilePath,
            byte[] i_btArrFileContent,
            DateTime i_tmBeginDateTime,
            string i_sCurrency,
            int i_nDayNumber,
            bool i_bFiscalmode,
            CVatRateList i_lstVatRates,
            DateTime i_tmEndDateTime,
            string i_sDataSign_Encrypted, // extended
            string i_sIndexSign_Encrypted, // extended
            CPrinter i_oParentPrinter,
            CCDInfo i_oCDInfo
            )
            : base(i_oAppLog.p_oLogCore, i_sFilePath, i_btArrFileContent, i_oParentPrinter)
        {
            EFormatVersion eFormatVersion = i_oParentPrinter.p_eFormatVersion;

            m_dsMainDataSet = io_dsMainDataSet;
            m_oAppLog = i_oAppLog;

            // extended:
            m_sDataSignEncrypted = i_sDataSign_Encrypted;
            m_sIndexSignEncrypted = i_sIndexSign_Encrypted;
            m_oCdInfo = i_oCDInfo;

            // base:
            m_tmEndDateTime = i_tmEndDateTime;

            // normal:
            m_bFiscalmode = i_bFiscalmode;
            m_lstVatRates = i_lstVatRates;
            m_nDayNumber = i_nDayNumber;
            m_sCurrency = i_sCurrency;
            m_tmBeginDateTime = i_tmBeginDateTime;

            // ext: 
            m_bFileOK = CTor_LoadToEJ_File();
        }
        #endregion //ctor

        /// <summary>
        /// Combines the same two values that Equals compares, so equal items always hash alike, as
        /// hashed collections need.
        /// </summary>
        public override int GetHashCode()
        {
            int nHash = m_nDayNumber ^ p_sSerial.GetHashCode();
            return nHash;
        }

        /// <summary>
        /// Two items are equal when they have the same day number and the same serial, whatever
        /// their paths or contents.
        /// </summary>
        public override bool Equals(object i_oObject)
        {
            if (i_oObject == null)
            {
                return false;
            }

            CFileItem oItem = i_oObject as CFileItem;

            if (oItem == null)
            {
                return false;
            }
           
            if (m_nDayNumber != oItem.m_nDayNumber)
            {
                return false;
            }

            if (p_sSerial != oItem.p_sSerial)
            {
                return false;
            }
           

            return true;
        }

        /// <summary>
        /// Zwraca pełny wydruk elektroniczny z pliku pomocniczego.
        /// </summary>
        /// <returns></returns>
        public string GetFullPrintout()
        {
            // Returns null rather than an empty string when no .dat file was loaded.
            if (m_oDataFile == null)
            {
                return null;
            }
            return m_oDataFile.GetFullPrintout();
        }

        public bool IsPrintoutEnabled()
        {
            // m_lstPrintouts is created only in CTorGetPrintoutsData, so call this after a
            // successful LoadData; an empty list counts as not enabled.
            if (m_lstPrintouts.Count == 0)
            {
                return false;
            }

            bool bEnabled = true;

            // iterate:
            foreach (CPrintoutBase oPrintout in m_lstPrintouts)
            {
                // Enabled only if every printout is enabled; a single disabled printout makes the
                // result false.
                bEnabled &= oPrintout.p_bPrintoutEnabled;
            }

            return bEnabled;
        }

        /// <summary>
        /// Ładuje zawartość pliku.
        /// </summary>
        /// <returns></returns>
        public CMessage LoadData()
        {
            // Repeat calls after a completed load do nothing and report no message.
            if (m_bLoaded)
            {
                return null;
            }

            bool bOK;

            // The data file has to be opened first, because the printout step reads day-report and
            // close-carrier text from m_oDataFile.
            CMessage oMsg = CTorGetDataFileView(out bOK);

            m_bFileOK &= bOK;

            if (oMsg != null)
            {
                return oMsg;
            }

            oMsg = CTorGetPrintoutsData(out bOK);

            m_bFileOK &= bOK;

            if (oMsg != null)
            {
                return oMsg;
            }

            // Reached even when a step set bOK to false, because the steps signal failure through
            // bOK and return no message; a failed file is therefore not reloaded.
            m_bLoaded = true;

            return null; // OK
        }

        #region ITreeElement interface

        public string GetKey()
        {
            // Key nests under the parent printer, for example "<printerKey>_3" for day 3, so it is
            // unique per printer and day.
            return string.Format("{0}_{1}", p_oParentPrinter.GetKey(), m_nDayNumber);
        }

        public string GetDescription()
        {
            StringWriter oSw = new StringWriter();
            // With NewLine set to ", ", each WriteLine ends with a comma separator, giving "label,
            // currency, nr doby :N, data: ..." on one line.
            oSw.NewLine = ", ";

            oSw.WriteLine("{0}", p_sLabel);
            oSw.WriteLine("{0}", m_sCurrency);
            oSw.WriteLine("nr doby :{0}", m_nDayNumber);
            oSw.Write("data: {0}", m_tmEndDateTime);

            // During construction m_bFileOK is still true, so the description stored in the
            // EJ_File row never carries the error suffix.
            if (!m_bFileOK)
            {
                oSw.Write(" [BŁĄD ODCZYTU]");
            }
            

            return oSw.ToString();
        }

        #endregion //ITreeElement interface

        #region Properties


        public EFormatVersion p_eFormatVersion
        {
            get { return p_oParentPrinter.p_eFormatVersion; }
        }

        /// <summary>
        /// Date
        /// </summary>
        public DateTime p_tmBeginDateTime
        {
            get { return m_tmBeginDateTime; }
        }

        /// <summary>
        /// NIP
        /// </summary>
        public string p_sNip
        {
            get { return p_oParentPrinter.p_sNip; }
        }

        public string p_sModel
        {
            get { return p_oParentPrinter.p_sModel; }
        }

        public string p_sVersion
        {
            get { return p_oParentPrinter.p_sVersion; }
        }

        public string p_sCurrency
        {
            get { return m_sCurrency; }
        }

        public bool p_bFiscalmode
        {
            get { return m_bFiscalmode; }
        }

        public CPrintoutList p_lstPrintouts
        {
            get { return m_lstPrintouts; }
        }


        public CDataFileItem p_oDataFile
        {
            get { return m_oDataFile; }
        }


        public string p_sFileNameWithoutExt
        {
            get { return Path.GetFileNameWithoutExtension(p_sFilePath); }
        }

        public FileRow p_drDataRow
        {
            get { return m_drDataRow; }
        }


        public CCDInfo p_oCdInfo
        {
            get { return m_oCdInfo; }
        }

        public string p_sLabel
        {
            // Same label that CTor_LoadToEJ_File stores in the row and uses with the model in the
            // EJ_DataVerified_Model lookup.
            get { return m_oCdInfo.p_sLabel; }
        }

        #region Extended properties:

        public string p_sDataSignEncrypted
        {
            get { return m_sDataSignEncrypted; }
        }

        public string p_sIndexSignEncrypted
        {
            get { return m_sIndexSignEncrypted; }
        }
        #endregion //Extended properties

        public CVatRateList p_lstVatRates
        {
            get { return m_lstVatRates; }
            // Internal setter lets the assembly swap the rate list after construction; the EJ_File
            // row does not store the rates.
            internal set
            {
                m_lstVatRates = value;
            }
        }

        public bool p_bFileOK
        {
            get { return m_bFileOK; }
        }

        public bool p_bLoaded
        {
            get { return m_bLoaded; }
        }
        #endregion //Properties

        /// <summary>
        /// Zwraca string ze wzorcem do wyszukiwania plików.
        /// </summary>
        /// <returns></returns>
        public string GetFileNamePattern()
        {
            // 614563806211_0002_3.2.02#478.xml
            string sFileNameWithoutExt = p_sFileNameWithoutExt;

            // The name must have exactly four underscore-separated parts; any other count returns
            // null.
            string[] arrPatternStr = sFileNameWithoutExt.Split('_');
            // 1. HOSTNAME
            // 2. NR DOBY
            // 3. Sprzedawca
            // 4. NR EJ

            bool bPatternValid = arrPatternStr.Length == 4;

            if (!bPatternValid)
            {
                return null;
            }

            // Replaces the third part with a wildcard, so "A_B_C_D" becomes "*A_B_*_D*" and
            // matches files that differ only in that part.
            arrPatternStr[2] = "*"; // Sprzedawca

            string sPatternMid = string.Join('_'.ToString(), arrPatternStr);
            string result = string.Format("*{0}*", sPatternMid);
            return result;
        }
       

        /// <summary>
        /// Konstruuje nową instancję dataseta oraz wypełnia wiersz zmiennymi znajdującymi się w tym obiekcie.
        /// </summary>
        private bool CTor_LoadToEJ_File()
        {
            FileRow drEJfile = m_dsMainDataSet.EJ_File.NewEJ_FileRow();

            drEJfile.Serial = p_sSerial;
            drEJfile.DayNumber = m_nDayNumber;

            drEJfile.Label = m_oCdInfo.p_sLabel;
            drEJfile.BeginDateTime = m_tmBeginDateTime;
            drEJfile.Currency = m_sCurrency;
            drEJfile.EndDateTime = p_tmEndDateTime;

            drEJfile.FilePath = p_sFilePath;
            drEJfile.Fiscalmode = m_bFiscalmode;

            drEJfile.IndexSign_Encrypted = m_sIndexSignEncrypted;
            drEJfile.DataSign_Encrypted = m_sDataSignEncrypted;

            drEJfile.Description = string.Format("{0}, {1}",
                p_oParentPrinter.GetDescription(), GetDescription());

            // Back-reference lets code holding only the row reach this item.
            drEJfile.p_oFileItem = this; //reverse reference

            m_drDataRow = drEJfile;

            // The model/label row is shared by all files with the same printer model and label, so
            // it is added only when the lookup finds none.
            DataVerified_ModelRow drEJDataVerif = m_dsMainDataSet.EJ_DataVerified_Model
                .FindByModelLabel(p_sModel, p_sLabel);

            if (drEJDataVerif == null)
            {
                drEJDataVerif = m_dsMainDataSet.EJ_DataVerified_Model.NewEJ_DataVerified_ModelRow();
                drEJDataVerif.Label = p_sLabel;
                drEJDataVerif.Model = p_sModel;

                m_dsMainDataSet.EJ_DataVerified_Model.Rows.Add(drEJDataVerif);
            }


            // The third argument and the meaning of the result come from dsPrintout.AddRow; its
            // boolean becomes m_bFileOK.
            return m_dsMainDataSet.AddRow(m_dsMainDataSet.EJ_File, drEJfile, true);
        }


        private CMessage CTorGetDataFileView(out bool o_bOK)
        {
            // The companion data file is expected beside the XML file with the same name and a
            // .dat extension.
            string sDataFile = p_sFilePath.Replace(".xml", ".dat");

            bool bFileExists = File.Exists(sDataFile);

            if (!bFileExists)
            {
                o_bOK = false;
                // A missing .dat file is logged and marks the file bad, but no message is
                // returned, so LoadData goes on to parse the XML.
                m_oAppLog.LogError("IDS_CAP_ERROR_FILENOTFOUND", sDataFile);
                return null;
            }

            m_oDataFile = CDataFileItem.CreateInstance(m_oAppLog.p_oLogCore, sDataFile, p_oParentPrinter);

            // Success depends only on whether CreateInstance returned an object.
            o_bOK = m_oDataFile != null;

            return null;
        }

        private CMessage CTorGetPrintoutsData(out bool o_bFileOK)
        {
            string sFilePath = p_sFilePath;
            // Starts false so that every early return reports failure; only a full pass over the
            // Action nodes sets it true.
            o_bFileOK = false;

            bool bFileExists = File.Exists(sFilePath);

            if (!bFileExists)
            {
                m_oAppLog.LogError("IDS_CAP_ERROR_FILENOTFOUND", sFilePath);
                return null;
            }

            CBrinemexXMLDoc oFileContent = new CBrinemexXMLDoc(m_oAppLog);

            bool bXmlLoaded = oFileContent.Load(sFilePath);

            if (!bXmlLoaded)
            {
                o_bFileOK = false;
                return null;
            }

            XmlNodeList oNodesActions = oFileContent.GetElementsByTagName("Action");

            XmlNodeList oNodesInfo = oFileContent.GetElementsByTagName("Info");

            // Stays -1 when the XML has no Info node; falls back to def_nCharsPerLine when the
            // node exists but the attribute is missing or unreadable.
            int nCharPerLine = -1;

            if (oNodesInfo.Count > 0)
            {
                CBrinemexXMLNode oInfoNode = new CBrinemexXMLNode(oNodesInfo[0], m_oAppLog.p_oLogCore);
                bool bIsCharPerLineOK = oInfoNode.GetAttribute_Int("chars_per_line", out nCharPerLine);
                if (!bIsCharPerLineOK)
                {
                    nCharPerLine = def_nCharsPerLine;
                }
            }

            // The parent printer is updated before any printout is built from the Action nodes.
            p_oParentPrinter.UpdateDataIfRequired(nCharPerLine);

            m_lstPrintouts = new CPrintoutList();

            // Holds the data parsed from the latest close-carrier printout until the next day
            // report claims it; a second close-carrier printout before that report replaces it.
            CCloseCarrierData oCloseCarrierData = null;

            //iterate:
            foreach (XmlNode oNode in oNodesActions)
            {
                bool bInvalidPrintout;

                CPrintoutBase oPrintout = CPrintoutBase.CreateInstance(oNode,
                    m_oAppLog.p_oLogCore, this, m_dsMainDataSet, out bInvalidPrintout);

                if (!bInvalidPrintout && oPrintout != null && oPrintout.p_bPrintoutOK)
                {
                    if (oPrintout is CPrintout_DayReport)
                    {
                        CPrintout_DayReport oDayReport = oPrintout as CPrintout_DayReport;
                        // Once attached, the pending data is cleared so that a later day report
                        // does not get the same carrier.
                        if (oCloseCarrierData != null)
                        {
                            oDayReport.p_oCloseCarrierData = oCloseCarrierData;
                            oCloseCarrierData = null;
                        }
                        //Nie trzeba zwracac poza panele
                        string sDayReportFullPrint = m_oDataFile != null
                            ? m_oDataFile.GetPrintout(oDayReport.p_lBeginPosition, oDayReport.p_lEndPosition)
                            : string.Empty;
                        // Empty text, for example when there is no .dat file, skips the RAM-clear
                        // scan entirely.
                        if (sDayReportFullPrint.Length > 0)
                        {
                            //Tutaj ucina dodatkowy wydruk Zerowania Ram, bo dostaje on kilkukrotnie z całym wydrukiem, co jest niepotzrebne...
                            int nIndexOfReceiptCloseCount = sDayReportFullPrint.IndexOf(m_oResourceManager.GetResourceString("IDS_REPORT_ReceiptCloseCount"));
                            if (nIndexOfReceiptCloseCount != -1)
                            {
                                sDayReportFullPrint = sDayReportFullPrint.Substring(0, nIndexOfReceiptCloseCount);
                            }

                            string[] sarrPrintoutLines = sDayReportFullPrint.Split('\n');
                            //Znajdz ZEROWANIE RAM XXX
                            //Nic nie ma w linii numerek odzieczy oraz przy sprawdzaniu ostatniego juz wskaznik wywali exception
                            for (int i=0;i<sarrPrintoutLines.Length;i++)
                            { 
                                // Each matching line is paired with the line after it, so a match
                                // on the last line is skipped because no following line exists.
                                if(sarrPrintoutLines[i].IndexOf("ZEROWANIE RAM") != -1 && i < sarrPrintoutLines.Length - 1)
                                {
                                    oDayReport.p_lstRamClears.Add(new CRamClearData(sarrPrintoutLines[i], sarrPrintoutLines[i+1]));
                                }
                            }
                        }
                    }
                    else if (oPrintout.p_ePrintoutType == EPrintoutType.eOther_EJ_CLOSE_CARRIER)
                    {
                        // 0620 4786
                        // --TYP NO:ND
                        // --ETYKIETA NO:EK20191229-0003
                        // --2020_0127_MC
                        // --PODPIS SHA NO:MC_2020_0127_M_________F357F5D8B00BDE4DB3BCDA548115E45E
                        //-------------------------------------------------

                        string sCloseCarrierFullPrint = m_oDataFile != null
                            ? m_oDataFile.GetPrintout(oPrintout.p_lBeginPosition, oPrintout.p_lEndPosition)
                            : string.Empty;

                        if (sCloseCarrierFullPrint.Length > 0)
                        {
                            // The extra newline gives the last real line a following element,
                            // since the loop below stops one short so that it can read i + 1.
                            sCloseCarrierFullPrint += '\n';

                            string[] sarrPrintoutLines = sCloseCarrierFullPrint.Split('\n');

                            string sCarrierType =  string.Empty;
                            string sCarrierLabel = string.Empty;
                            string sCarrierSha =  string.Empty;
                            int nCarrierNumber = 0;

                            for(int i = 0; i < sarrPrintoutLines.Length - 1; i++)
                            {
                                var row = sarrPrintoutLines[i].Trim();
                                var nextRow = sarrPrintoutLines[i + 1].Trim();

                                // Each field accepts the value either after the colon on the same
                                // line or, when the line ends with a colon, on the whole next
                                // line.
                                if (row.ToUpper().StartsWith("TYP NO"))
                                {
                                    if (row.EndsWith(":"))
                                    {
                                        sCarrierType = nextRow;
                                    } else
                                    {
                                        sCarrierType = row.Substring(row.IndexOf(':')+1).Trim();
                                    }
                                }
                                else if (row.ToUpper().StartsWith("ETYKIETA NO")) 
                                {
                                    if (row.EndsWith(":"))
                                    {
                                        sCarrierLabel = nextRow;
                                    }
                                    else
                                    {
                                        sCarrierLabel = row.Substring(row.IndexOf(':') + 1).Trim();
                                    }

                                    if (!string.IsNullOrEmpty(sCarrierLabel)) {
                                        // This takes the four characters at index 11 of the label,
                                        // parses them as an integer and adds one. For example,
                                        // "0003" becomes 3 + 1 = 4, shown below as "#0004". A
                                        // label shorter than 15 characters or with non-digits
                                        // there throws here. An empty label leaves the id at 0.
                                        nCarrierNumber = Convert.ToInt32(sCarrierLabel.Substring(11, 4)) + 1;
                                    }
                                }
                                else if (sarrPrintoutLines[i].ToUpper().ToUpper().StartsWith("PODPIS SHA")) //--PODPIS SHA NO:
                                {
                                    if(row.EndsWith(":"))
                                    {
                                        sCarrierSha = nextRow;
                                    } else
                                    {
                                        sCarrierSha = row.Substring(row.IndexOf(':') + 1).Trim();
                                    }
                                }

                            }

                            DateTime date = oPrintout.p_tmPrintoutDateTime;
                            // Date and time come from the printout timestamp, not from the printed
                            // text; fields that were not found stay empty and the number stays 0,
                            // giving "#0000".
                            oCloseCarrierData = new CCloseCarrierData(date.ToString("yyyy-MM-dd"), oPrintout.p_tmPrintoutDateTime.ToString("HH:mm"), "#"+ nCarrierNumber.ToString("D4"), sCarrierLabel, sCarrierType, sCarrierSha);
                        }

                    }
                    // Only printouts that are valid and OK are kept; the others are logged with
                    // their raw XML and skipped.
                    m_lstPrintouts.Add(oPrintout);
                }
                else
                {
                    m_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_FORMAT", oNode.OuterXml);
                }
            }
            // Reached even if some Action nodes were rejected, so skipped printouts do not mark
            // the file bad.
            o_bFileOK = true;
            return null; // OK.
        }
    } // end of class
} // end of namespace
