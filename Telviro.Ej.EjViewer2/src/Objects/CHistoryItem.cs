/*
 * Turns one entry of a tag history XML file into a history object and a matching EJ_History row in
 * the shared dsPrintout data set. CreateInstance reads and checks the node's attributes in a fixed
 * order. At the first bad attribute it logs the field name and returns null. Otherwise it gets the
 * CCDInfo for the label and calls the protected constructor. The constructor stores the values and
 * at once builds the row, making sure a CPrinter exists for the parent's serial. The outcome lands
 * in p_bHistoryItemOK, so a non-null instance may still have failed to add its row.
 */
using System;
using System.Xml;
using Telviro.Common.WinFormsCore.Utils;
using Telviro.Common.Base.Xml;
using Telviro.Interfaces.Common.Base.Utils;
using Telviro.Ej.EjViewerCommon.Defs_EjCommon;


namespace Telviro.Ej.EjViewer2.Objects
{
    /// <summary>
    /// Klasa reprezentująca pojedynczą pozycję pliku zawierającego historię przejmowania tagów
    /// </summary>
    public class CHistoryItem
    {
        #region Fields


        private readonly int m_nDayNumber;
        private readonly DateTime m_tmEndDateTime;
        private readonly int m_nPrintoutId;
        private readonly string m_sStatus;
        /// <summary>
        /// Filled from the "sales" attribute only for the old format version; for any other version
        /// it stays 0.
        /// </summary>
        private readonly decimal m_nSales;
        private readonly dsPrintout m_dsMainDataSet;
        private readonly CHistory m_oParent;
        private readonly CCDInfo m_oCdInfo;
        /// <summary>
        /// Set by CTor_LoadToEJ_History before the printer lookup and AddRow, so it is non-null
        /// even when adding the row fails.
        /// </summary>
        private dsPrintout.EJ_HistoryRow m_drDataRow = null;
        /// <summary>
        /// False when no printer was returned for the parent's serial, otherwise whatever AddRow
        /// reports.
        /// </summary>
        private readonly bool m_bHistoryItemOK;
        /// <summary>
        /// Kept so it can be passed on to a CPrinter created for this item's serial.
        /// </summary>
        private IApplicationLogCore m_oAppLogCore;



        #endregion

        #region Constructors

        protected CHistoryItem(
            int i_nDayNumber,
            DateTime i_tmEndDateTime,
            int i_nPrintoutId,
            string i_sStatus,
            decimal i_nSales,
            dsPrintout io_dsMainDataSet,
            CHistory i_oParent,
            CCDInfo i_oCDInfo,
            IApplicationLogCore i_oApplicationLogCore)
        {
            m_nDayNumber = i_nDayNumber;
            m_tmEndDateTime = i_tmEndDateTime;
            m_nPrintoutId = i_nPrintoutId;
            m_sStatus = i_sStatus;
            m_nSales = i_nSales;
            m_dsMainDataSet = io_dsMainDataSet;
            m_oParent = i_oParent;
            m_oCdInfo = i_oCDInfo;
            m_oAppLogCore = i_oApplicationLogCore;

            // Must run after every field above is set, because the row is filled from them;
            // p_sLabel in particular reads m_oCdInfo.
            m_bHistoryItemOK = CTor_LoadToEJ_History();
        }

        #endregion

        #region Properties

        public CHistory p_oParent
        {
            get
            {
                return m_oParent;
            }
        }

        public int p_nDayNumber
        {
            get
            {
                return m_nDayNumber;
            }
        }

        public DateTime p_tmEndDateTime
        {
            get
            {
                return m_tmEndDateTime;
            }
        }

        public int p_nPrintoutId
        {
            get
            {
                return m_nPrintoutId;
            }
        }

        public string p_sStatus
        {
            get
            {
                return m_sStatus;
            }
        }

        /// <summary>
        /// Taken from the CCDInfo chosen in CreateInstance, which is "NONE" for entries whose
        /// status is not "ok".
        /// </summary>
        public string p_sLabel
        {
            get
            {
                return m_oCdInfo.p_sLabel;
            }
        }

        public decimal p_nSales
        {
            get
            {
                return m_nSales;
            }
        }

        public dsPrintout.EJ_HistoryRow p_drDataRow
        {
            get
            {
                return m_drDataRow;
            }
        }

        public bool p_bHistoryItemOK
        {
            get
            {
                return m_bHistoryItemOK;
            }
        }

        #endregion

        #region Static methods

        /// <summary>
        /// Funkcja tworzy obiekt klasy CHistoryItem na podstawie węzła XmlNode
        /// </summary>
        /// <param name="i_oXMLNode">Węzeł na podstawie którego tworzony jest obiekt</param>
        /// <param name="i_oApplicationLogCore">Aplikacyjny obiekt logowania</param>
        /// <param name="io_dsMainDataSet">Obiekt obiektowego modelu danych</param>
        /// <param name="i_lstCDInfo">Kolekcja obiektów informacyjnych nt raportów CD</param>
        /// <param name="i_oParent">Obiekt nadrzędny (CHistory reprezentujący plik HISTORII)</param>
        /// <returns>Obiekt klasy CHistoryItem lub null w przypadku niepowodzenia</returns>
        public static CHistoryItem CreateInstance(XmlNode i_oXMLNode, IApplicationLogCore i_oApplicationLogCore, dsPrintout io_dsMainDataSet, CCDInfoList i_lstCDInfo, CHistory i_oParent)
        {
            bool bRes;
            CBrinemexXMLNode oCurrentNode = new CBrinemexXMLNode(i_oXMLNode, i_oApplicationLogCore);

            int nDayNumber;
            bRes = oCurrentNode.GetAttribute_Int("nr", out nDayNumber);
            if (!bRes)
            {
                // Logujemy błąd
                oCurrentNode.p_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE", "nr");

                return null;
            }

            string sDate;
            bRes = oCurrentNode.GetAttribute_String(out sDate, "end.date");
            if (!bRes)
            {
                // Logujemy błąd
                oCurrentNode.p_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE", "end.date");

                return null;
            }

            string sTime;
            bRes = oCurrentNode.GetAttribute_String(out sTime, "end.time");
            if (!bRes)
            {
                // Logujemy błąd
                oCurrentNode.p_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE", "end.time");

                return null;
            }

            DateTime tmEndDateTime;
            // Date and time are read as two separate strings and validated only together here. A
            // failure is logged under a combined field name.
            bRes = CConvertUtl.ConvertToDateTime_XML(sDate, sTime, out tmEndDateTime);
            if (!bRes)
            {
                // Logujemy błąd
                oCurrentNode.p_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE", "end.date + end.time - validation");

                return null;
            }

            int nPrintoutId;
            bRes = oCurrentNode.GetAttribute_Int("printout", out nPrintoutId);
            if (!bRes)
            {
                // Logujemy błąd
                oCurrentNode.p_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE", "printout");

                return null;
            }

            string sEJStatus;
            bRes = oCurrentNode.GetAttribute_String(out sEJStatus, "ej_status");
            if (!bRes)
            {
                // Logujemy błąd
                oCurrentNode.p_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE", "ej_status");

                return null;
            }

            // Only entries with status "ok" must carry ej_label. Any other status keeps "NONE", so
            // all such entries ask the list for the same label.
            string sLabel = "NONE";
            if (sEJStatus == "ok")
            {
                bRes = oCurrentNode.GetAttribute_String(out sLabel, "ej_label");
                if (!bRes)
                {
                    // Logujemy błąd
                    oCurrentNode.p_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE", "ej_label");

                    return null;
                }
            }

            // The list gets a factory delegate that builds a CCDInfo for this label with an empty
            // second argument and both flags false.
            CCDInfo oCDInfo = i_lstCDInfo.FindOrCreateNew(sLabel, delegate() { return new CCDInfo(io_dsMainDataSet, sLabel, "", false, false);});
   
            decimal nSales = 0;
            // Only the old format carries a sales attribute. For other versions its absence is not
            // an error and nSales stays 0.
            if (i_oParent.p_eFormatVersion == Defs_EjViewer.CDefs_EjViewer.EFormatVersion.eOld)
            {
                bRes = oCurrentNode.GetAttribute_Decimal("sales", out nSales);
                if (!bRes)
                {
                    // Logujemy błąd
                    oCurrentNode.p_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE", "sales");

                    return null;
                }
            }

            return new CHistoryItem(nDayNumber, tmEndDateTime, nPrintoutId, sEJStatus, nSales, io_dsMainDataSet, i_oParent, oCDInfo, i_oApplicationLogCore);
        }
        

        #endregion

        /// <summary>
        /// Copies the stored fields into a new EJ_History row, using the parent's serial and the
        /// CCDInfo label. It also links the row back to this object through p_oHistoryItem.
        /// </summary>
        private bool CTor_LoadToEJ_History()
        {
            dsPrintout.EJ_HistoryRow drEJ_History = m_dsMainDataSet.EJ_History.NewEJ_HistoryRow();
            drEJ_History.Serial = m_oParent.p_sSerial;
            drEJ_History.DayNumber = m_nDayNumber;
            drEJ_History.Label = this.p_sLabel;
            drEJ_History.EndDateTime = m_tmEndDateTime;
            drEJ_History.PrintoutId = m_nPrintoutId;
            drEJ_History.Status = m_sStatus;
            drEJ_History.Sales = m_nSales;
            drEJ_History.p_oHistoryItem = this;

            m_drDataRow = drEJ_History;

            // Looks up or creates a CPrinter in the parent's printer list from the parent's
            // serial, NIP and format version. A null result returns false before the row is added.
            CPrinter oPrinter = m_oParent.p_lstPrinters.FindOrCreateNew(m_oParent.p_sSerial, delegate() { return new CPrinter(m_dsMainDataSet, m_oParent.p_sSerial, m_oParent.p_sNip, null, null, m_oParent.p_eFormatVersion, m_oAppLogCore); });
            if (oPrinter == null)
            {
                return false;
            }

            // The bool from AddRow becomes m_bHistoryItemOK through the constructor.
            return m_dsMainDataSet.AddRow(m_dsMainDataSet.EJ_History, drEJ_History, true);
        }

    }
}
