/*
 * Coordinates an electronic-journal viewer. It loads CD and history data through m_oUIDEjViewer
 * into a shared dataset, fills a content tree view and a printout grid, builds period-report
 * filters and report text, and checks stored checksums and signatures. Checks run either offline
 * with keyed SHA1/MD5 hashes or by asking a printer connected over a serial port. RegisterControls
 * must be called before any grid, tree or load method. The printer driver is created on the first
 * OnInit_Close and reused by the printer-backed checks until Dispose, and UI work from worker
 * threads goes through Invoke. Most methods return a CMessage on failure and null on success, with
 * results in out parameters.
 */
namespace Telviro.Ej.EjViewer2 {
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data;
    using System.IO;
    using System.IO.Ports;
    using System.Security.Cryptography;
    using System.Text;
    using System.Threading;
    using System.Windows.Forms;

    using Telviro.Ej.EjViewer2;
    using Telviro.Ej.EjViewer2.Defs_EjViewer;
    using Telviro.Ej.EjViewer2.Controls;
    using Telviro.Ej.EjViewer2.Objects;
    using Telviro.Ej.EjViewer2.Objects.Printouts.Sale;
    using Telviro.Ej.EjViewer2.Forms;
    using Telviro.Ej.EjViewer2.Objects.PeriodReports;
    using Telviro.Ej.EjViewer2.Objects.Printouts.Reports;
    using Telviro.Ej.EjViewer2.Objects.Printouts;

    using Telviro.Common.Base.Utils;
    using Telviro.Common.CommonControls;
    using Telviro.Common.CommonControls.Base;
    using Telviro.Common.CommonControls.Controls;
    using Telviro.Common.Components.Messages;
    using Telviro.Interfaces.Common.Base.Defs;
    using Telviro.Interfaces.Common.Base.Utils;
    using Telviro.Interfaces.Common.Components.Messages;
    using Telviro.Interfaces.Security;
    using Telviro.Interfaces.Security.Certificates;

    using Telviro.Ej.EjPrinter;
    using Telviro.Ej.EjPrinter.Defs_EjPrinter;

    using X509Certificate = Telviro.Interfaces.Security.Certificates.X509Certificate;

    using Telviro.Ej.EjViewerCommon.Defs_EjCommon;
    using Telviro.Ej.EjViewerCommon;

    using EFormatVersion = Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EFormatVersion;
    using EReportType = Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EReportType;
    using ESignVerifyType = Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.ESignVerifyType;
    using EResultCode = Telviro.Ej.EjPrinter.Defs_EjPrinter.CDefs_EjPrinter.EResultCode;
    using EResponseCode = Telviro.Ej.EjPrinter.Defs_EjPrinter.CDefs_EjPrinter.EResponseCode;

    /// =================================================================================
    /// <summary>
    /// Logika aplikacji EJViewer
    /// </summary>
    /// =================================================================================
    public class CLogic : IDisposable {

        #region Fields

        /// <summary>
        /// Key text placed in front of a data file's bytes before SHA1 hashing in the old format.
        /// It is turned into bytes with CDefs_EjCommon.def_oFileDataEncoding, so changing either
        /// this text or that encoding changes every computed hash, and stored old-format data
        /// signatures would then stop matching.
        /// </summary>
        private const string def_sSHA1_DatKey_OldFormat = "<DAT_SHA1_KEY_PLACEHOLDER>";

        /// <summary>
        /// Key text placed in front of an index item's bytes before MD5 hashing in
        /// VerifyFileItem_Index_OldFormat. The same encoding rule applies, and any change to the
        /// text or the encoding makes every stored old-format index signature fail to match.
        /// </summary>
        private const string def_sMD5_IndexKey          = "<INDEX_MD5_KEY_PLACEHOLDER>";

        /// <summary>
        /// Shared data and loading layer. Nearly every data operation in this class is delegated to
        /// it, and the same object is bound to the printout grid as its data source.
        /// </summary>
        private readonly CUID_EjViewer  m_oUIDEjViewer;

        /// <summary>
        /// The core is kept as received and exposed by p_oApplicationLogCore. m_oAppLog wraps it
        /// with this module's resource texts for its own log entries.
        /// </summary>
        private readonly IApplicationLogCore    m_oApplicationLogCore;
        private readonly CApplicationLog        m_oAppLog;

        /// <summary>
        /// Both are stored and exposed through properties. The message channel is also used
        /// directly here, to show messages and to ask busy-printer retry questions during
        /// verification and connection setup.
        /// </summary>
        private readonly IExceptionFilter   m_oExceptionFilter;
        private readonly IMessageChannel    m_oMessageChannel;

        /// <summary>
        /// Null until RegisterControls assigns them. Every method that touches the tree or the grid
        /// uses these fields as they are, so registration has to happen first.
        /// </summary>
        private CCDContentTreeView  m_oCdContent;

        private CPrintoutGrid       m_grdPrintouts;

        /// <summary>
        /// Every CD seen in this session, looked up by label. ReadCDData uses it to detect a CD
        /// whose data is already loaded, and ReadHistory hands it to the history loader to fill.
        /// </summary>
        private readonly CCDInfoList m_lstCDInfo = new CCDInfoList();
        /// <summary>
        /// Printers found across all loaded data. It is created against the dataset and format
        /// version, filled by the CD and history loaders, sorted before it is shown in the tree,
        /// and searched by FindPrinter.
        /// </summary>
        private CPrinterList m_lstPrinters;

        /// <summary>
        /// One serial configuration shared by every connection attempt. Before each connect only
        /// its port name is overwritten from the selected port row; baud rate, parity, data bits,
        /// stop bits, handshake and timeouts keep their held values.
        /// </summary>
        private readonly CSerialPortConfig m_oSerialPortConfig = new CSerialPortConfig();

        /// <summary>
        /// Null until the first OnInit_Close. After that the same driver instance serves every
        /// printer command until Dispose releases it and clears the field.
        /// </summary>
        private CEjPrinter m_oPrinterDriver;

        /// <summary>
        /// Set by the first Brinemex_InitGridColumns call, so the full column set is created once;
        /// later calls only update the Description column.
        /// </summary>
        private bool m_bPrintoutGridInitialized;

        /// <summary>
        /// Warning! Ustawiac na wartosc true rowniez wtedy, gdy odlaczymy leniwe wczytywanie - 
        /// wtedy takze nalezy zbindowaï¿½ dataSource z gridem 
        /// </summary>
        private bool m_bBindDataSourceRequired = true;

        #endregion Fields

        #region Constructors & Destructor

        // =============================================================================
        /// <summary>
        /// Konstruktor 
        /// </summary>
        /// <param name="i_oApplicationLogCore">Core obsï¿½ugi logï¿½w</param>
        /// <param name="i_oMessageChannel">Kanal komunikatow</param>
        /// <param name="i_oExceptionFilter">Filtr wyjatkow</param>
        // =============================================================================
        public CLogic(CUID_EjViewer i_oUIDEjViewer, IApplicationLogCore i_oApplicationLogCore, 
                      IExceptionFilter i_oExceptionFilter, IMessageChannel i_oMessageChannel) {

            // The dependencies are stored as given. The viewer object is needed both here and for
            // building the printer list below.
            m_oUIDEjViewer          = i_oUIDEjViewer;
            m_oApplicationLogCore   = i_oApplicationLogCore;

            m_oExceptionFilter      = i_oExceptionFilter;
            m_oMessageChannel       = i_oMessageChannel;

            // The common resource manager supplies the texts behind log IDs such as
            // IDS_LOG_ERROR_DIRECTORYNOTFOUND, written under the EJViewer2 application and Logic
            // module names.
            CCResourceManager_EjCommon oRes = new CCResourceManager_EjCommon();
            m_oAppLog = new CApplicationLog(oRes.p_oResourceManager, i_oApplicationLogCore, "EJViewer2", "Logic");

            // The printer list is built from the viewer's dataset and format version, so it has to
            // come after m_oUIDEjViewer is assigned; by this point i_oUIDEjViewer and
            // m_oUIDEjViewer refer to the same object.
            m_lstPrinters = new CPrinterList(i_oUIDEjViewer.p_dsMainDataSet, m_oUIDEjViewer.p_eFormatVersion);
        }

        // =============================================================================
        #endregion Constructors & Destructor

        #region Properties

        // =============================================================================
        public IApplicationLogCore p_oApplicationLogCore {
            get { return m_oApplicationLogCore; }
        }

        public CUID_EjViewer p_oUID_EjViewer {
            get { return m_oUIDEjViewer; }
        }

        /// <summary>
        /// Forwarded to the viewer object on each read instead of being cached here; the old-format
        /// branches in the verification methods all go through this property.
        /// </summary>
        public EFormatVersion p_eFormatVersion {
            get { return m_oUIDEjViewer.p_eFormatVersion; }
        }


        // =============================================================================
        #endregion Properties

        // =============================================================================
        public void RegisterControls(CCDContentTreeView i_oCdContent, CPrintoutGrid i_grdPrintouts) {

            // The only place these two fields are assigned. The tree must be set before any CD
            // load, because AddFileItemPrv and RefreshCdContentView use it, and the grid before
            // any bind or column call.
            m_oCdContent    = i_oCdContent;
            m_grdPrintouts  = i_grdPrintouts;
        }

        // =============================================================================
        public void UnbindDataSourceFromControls() {

            // Unbind has to run on the thread that owns the grid, so a call from a worker thread
            // is marshalled with a synchronous Invoke. Both branches set the flag, so callers
            // reading p_bBindDataSourceRequired know a later BindDataSource is needed.
            if (m_grdPrintouts.InvokeRequired) {
                // The cast turns the Unbind method group into the parameterless callback delegate
                // type that Invoke needs.
                m_grdPrintouts.Invoke((CEJForm_AsyncRead.DSimpleCallBack)(m_grdPrintouts.Unbind));
                m_bBindDataSourceRequired = true;
            }
            else {
                m_grdPrintouts.Unbind();
                m_bBindDataSourceRequired = true;
            }
        }

        // =============================================================================
        delegate void DBindDataSource(IControlDataSource i_oDataSource);

        // =============================================================================
        public void BindDataSource() {
            // Counterpart of UnbindDataSourceFromControls. The viewer object is bound on the
            // grid's own thread, and the flag is cleared so callers checking
            // p_bBindDataSourceRequired can skip a second bind.
            if (m_grdPrintouts.InvokeRequired) {
                // The argument array holds m_oUIDEjViewer as the single IControlDataSource
                // parameter of DBindDataSource.
                m_grdPrintouts.Invoke(new DBindDataSource(m_grdPrintouts.Bind), new object[] { m_oUIDEjViewer });
                m_bBindDataSourceRequired = false;
            }
            else {
                m_grdPrintouts.Bind(m_oUIDEjViewer);
                m_bBindDataSourceRequired = false;
            }
        }
 
        // =============================================================================
        public void Brinemex_InitPrintoutGrid() {

            // No InvokeRequired check is made here, so this has to run on the grid's UI thread.
            // The message channel is wired first, then the data member, then the bind, and only
            // after that are the columns styled.
            m_grdPrintouts.RegisterMessgageChannel(m_oMessageChannel);
            // The data member has to be set before Bind so that the grid shows the EJ_Printout
            // table; every column style below names the same table.
            m_grdPrintouts.p_sDataMember = "EJ_Printout";

            m_grdPrintouts.p_eBindingDataSourceType = CControlsExEnum.EBindingDataSourceType.eNotDefined;
            m_grdPrintouts.Bind(m_oUIDEjViewer);
            m_bBindDataSourceRequired = false;
            // On the first call the argument has no effect, because the creating branch passes
            // fixed values. It matters only when the grid is already initialized and the
            // Description column is updated.
            Brinemex_InitGridColumns(false);
        }

        // =============================================================================
        /// <summary>
        /// Wczytywanie zawartosci CD
        /// </summary>
        /// <param name="i_sRootPath">Sciezka katalogu z danymi na CD</param>
        /// <param name="i_sCDLabelsFilter">Zawartosc pliku historii danych</param>
        /// <param name="i_bCurrentCd">> czy to ten CD, ktorego wlozono bezposrednio po uzyciu przycisku </param>
        /// <param name="i_delProgressCallback">Metoda zwrotna progresy</param>
        /// <param name="o_oCDInfo">Odczytana informacja o tym CD</param>
        /// <param name="o_bCloseApp">Czy aplikacja ma byc zamknieta?</param>
        // =============================================================================
        public CMessage ReadCDData(string i_sRootPath, string i_sCDLabelsFilter, bool i_bCurrentCd, bool i_bLazyLoad, CDefs_EjCommon.DSetProgressCallBack i_delProgressCallback, 
                                   out CCDInfo o_oCDInfo, out bool o_bCloseApp, out bool o_bSignaturesOK) {

            // A missing root folder is fatal: the error is logged and returned, o_oCDInfo is null
            // and o_bCloseApp is true.
            if (Directory.Exists(i_sRootPath) == false) {
                o_oCDInfo = null;
                o_bCloseApp = true;
                o_bSignaturesOK = false;
                m_oAppLog.LogError("IDS_LOG_ERROR_DIRECTORYNOTFOUND", i_sRootPath);
                return new CMessage_Error_Common("IDS_LOG_ERROR_DIRECTORYNOTFOUND", i_sRootPath);
            }

            string sCDInfo;
            string sCDLabel;
            // Reads the CD's info text and label. Any error from this step also sets o_bCloseApp
            // to true.
            CMessage oInitErrorMessage = m_oUIDEjViewer.ReadCDInfo(i_sRootPath, i_delProgressCallback, out sCDInfo, out sCDLabel);
            if (oInitErrorMessage != null) {
                o_oCDInfo = null;
                o_bCloseApp = true;
                o_bSignaturesOK = false;
                return oInitErrorMessage;
            }

            // A message from CheckIfReadCDDataRequired stops the load for this CD label under the
            // given labels filter. It is returned with o_bCloseApp false, so this case does not
            // close the application.
            CMessage oLoadDataMessage = m_oUIDEjViewer.CheckIfReadCDDataRequired(i_sCDLabelsFilter, sCDLabel);
            if (oLoadDataMessage != null) {
                o_oCDInfo = null;
                o_bCloseApp = false;
                o_bSignaturesOK = false;
                return oLoadDataMessage;
            }

            // m_lstCDInfo is consulted for the label, and the delegate supplies a new CCDInfo when
            // one is needed. This is why a CD whose label was loaded earlier can come back with
            // p_bLoaded already set.
            o_oCDInfo = m_lstCDInfo.FindOrCreateNew(sCDLabel, delegate() { return new CCDInfo(m_oUIDEjViewer.p_dsMainDataSet, sCDLabel, sCDInfo, i_bCurrentCd, false); } );
            // The same CD inserted again: an info message asking for another CD is returned, with
            // both flags false and o_oCDInfo still pointing at the existing entry.
            if (o_oCDInfo.p_bLoaded == true) {

                o_bCloseApp = false;
                o_bSignaturesOK = false;

                return new CMessage_Info_Common("IDS_CDDataReadError_InsertAnotherCD", sCDLabel);
            }
            
            // The stored info text is refreshed before signatures and data are read against this
            // entry.
            o_oCDInfo.UpdateDataIfRequired(sCDInfo);
            // The signature result is reported only through o_bSignaturesOK; a false value does
            // not stop the data load below.
            o_bSignaturesOK = m_oUIDEjViewer.ReadSignatures(i_sRootPath, o_oCDInfo, i_delProgressCallback);

            // AddFileItemPrv is passed as the per-file callback, so each file item is added to the
            // tree as it is loaded, with marshalling to the tree's thread when needed.
            oInitErrorMessage = m_oUIDEjViewer.ReadCDData(i_sRootPath, o_oCDInfo, m_lstPrinters, i_bLazyLoad, i_delProgressCallback, new CDefs_EjViewer.DLoadFileItemCallback(AddFileItemPrv));
            // Only a failed data read closes the application; on success the tree is refreshed
            // with the sorted printer list.
            o_bCloseApp = oInitErrorMessage != null;

            if (o_bCloseApp == false) {
                RefreshCdContentView();
            }
            return oInitErrorMessage;
        }

        // =============================================================================
        private void RefreshCdContentView() {

            // Sorting happens on the calling thread before the list is handed to the tree, so the
            // tree receives printers ordered by model and then serial.
            m_lstPrinters.SortByModelAndSerial();
            if (m_oCdContent.InvokeRequired) {
                m_oCdContent.Invoke(new CCDContentTreeView.DInitControl(m_oCdContent.InitControl), new object[] { m_lstPrinters });
            }
        }

        // =============================================================================
        /// <summary>
        /// Wczytywanie danych historii EJ
        /// </summary>
        /// <param name="i_sRootPath">Sciezka katalogu z danymi historii</param>
        /// <param name="i_delProgressCallback">Metoda zwrotna progresu</param>
        // =============================================================================
        public CMessage ReadHistory(string i_sRootPath, CDefs_EjCommon.DSetProgressCallBack i_delProgressCallback) {

            // The history loader fills both the shared CD list and the printer list, so the tree
            // is refreshed whatever message comes back.
            CMessage oResult = m_oUIDEjViewer.ReadHistory(i_sRootPath, m_lstCDInfo, m_lstPrinters, i_delProgressCallback);

            RefreshCdContentView();
            return oResult;
        }

        // =============================================================================
        public void CheckIfAllCDsLoadedAndVerified(string i_sLabelsFilter, out bool o_bLoaded, out bool o_bVerified) {

            // Both out flags come straight from the viewer, for the CDs that match the labels
            // filter.
            m_oUIDEjViewer.CheckIfAllCDsLoadedAndVerified(i_sLabelsFilter, out o_bLoaded, out o_bVerified);
        }

        // =============================================================================
        public bool p_bPortOpened {
            get {
                // False before the first OnInit_Close and after Dispose, because no driver exists
                // then.
                if (m_oPrinterDriver == null) {
                    return false;
                }

                return m_oPrinterDriver.p_bIsOpen;
            }
        }

        // =============================================================================
        public CSerialPortConfig p_oSerialPortConfig {
            get { return m_oSerialPortConfig; }
        }

        // =============================================================================
        public IMessageChannel p_oMessageChannel {
            get { return m_oMessageChannel; }
        }

        // =============================================================================
        public IExceptionFilter p_oExceptionFilter {
            get { return m_oExceptionFilter; }
        }

        // =============================================================================
        public bool p_bBindDataSourceRequired {
            get { return m_bBindDataSourceRequired; }
        }

        // =============================================================================
        public CMessage OnInit_Close(dsPrintout.EJ_SerialPortInfoRow io_drSerialPortInfo, WaitHandle i_oStopEvent,
                                     out string o_sCodeName, out string o_sCountry, out string o_sModel, out string o_sVersion, out string o_sInternalState,
                                     out string o_sSerial, out DateTime? o_tmWriteTime) {

            // The driver is created on first use and kept. Later calls reuse it, so whether it is
            // open carries over from one call to the next, and that state decides whether the call
            // opens or closes.
            if (m_oPrinterDriver == null) {
                m_oPrinterDriver = new CEjPrinter();
            }

            bool bCloseConnection;
            // OnInit_ClosePrv either opens and queries the printer or, when the driver is already
            // open, only reports through bCloseConnection whether a close is wanted.
            CMessage oResultMessage = OnInit_ClosePrv(p_oSerialPortConfig, io_drSerialPortInfo, m_oPrinterDriver, i_oStopEvent, 
                                                      out o_sCodeName, out o_sCountry, out o_sModel, out o_sVersion, out o_sInternalState,
                                                      out o_sSerial, out o_tmWriteTime, out bCloseConnection);
            // The close happens here, after the private step. The port row's IsOpen is cleared
            // only when the driver reports that the close succeeded.
            if (bCloseConnection) {
                PrinterCmd_CloseConnection(io_drSerialPortInfo, m_oPrinterDriver);
            }
            return oResultMessage;

        }

        // =============================================================================
        public CMessage GetLabelsFilter_PeriodReport(IPeriodReport i_oPeriodReport, out string o_sLabelsFilter, out string o_sReportFilter) {

            // With no selected printers there is nothing to report on, so both filters come back
            // null together with an error message.
            CPrinterList oSelectedPrinters;
            bool bResult = i_oPeriodReport.GetSelectedPrinters(out oSelectedPrinters);
            if (bResult == false) {
                o_sLabelsFilter = null;
                o_sReportFilter = null;
                return new CMessage_Error_Common("IDS_PeriodReport_NoDataToProceed");
            }

            List<string> lstReportFilter = new List<string>();

            // The printer expression is added first in every case, so the joined filter always
            // starts with it and is never empty.
            string sPrinterFilter       = CEjUtils.GetPrinterFilterExp(oSelectedPrinters);
            lstReportFilter.Add(sPrinterFilter);

            // Each report type may add one more term. When the range or month getter returns
            // false, that term is skipped and the filter keeps only the printer part; eFull adds
            // nothing.
            switch (i_oPeriodReport.p_eReportType) {
                case EReportType.eDate:
                    DateTime? tmFrom, tmTo;
                    bResult = i_oPeriodReport.GetDateRange(out tmFrom, out tmTo);
                    if (bResult == true) {
                        // Filters on the EndDateTime column. Either bound is nullable and is
                        // passed on exactly as the period report returned it.
                        string sDateRangeExp = CEjUtils.GetDateRangeExp("EndDateTime", tmFrom, tmTo);
                        lstReportFilter.Add(sDateRangeExp);
                    }

                    break;
                case EReportType.eDayReportNo:
                    int? nDayNoFrom, nDayNoTo;
                    bResult = i_oPeriodReport.GetDayNumberRange(out nDayNoFrom, out nDayNoTo);
                    if (bResult == true) {
                        // Day-number bounds are nullable in the same way as the date bounds and
                        // are passed unchanged to the expression builder.
                        string sDayNoRangeExp = CEjUtils.GetDayNumerRangeExp(nDayNoFrom, nDayNoTo);
                        lstReportFilter.Add(sDayNoRangeExp);
                    }

                    break;
                case EReportType.eMonth:
                    int nYear, nMonth;
                    bResult = i_oPeriodReport.GetMonth_Year(out nYear, out nMonth);
                    if (bResult == true) {
                        // Covers one calendar month, for example month 2 gives the first day of
                        // that month at 00:00:00. A month outside 1 to 12 makes the DateTime
                        // constructor throw ArgumentOutOfRangeException.
                        DateTime tmFrom_CompFilter = new DateTime(nYear, nMonth, 1);
                        // Adding a month and subtracting one second gives the last second of the
                        // same month, 23:59:59 on its last day, so the range includes both ends
                        // without reaching the next month.
                        DateTime tmTo_CompFilter = tmFrom_CompFilter.AddMonths(1).AddSeconds(-1);

                            string sDateRangeExp = CEjUtils.GetDateRangeExp("EndDateTime", tmFrom_CompFilter, tmTo_CompFilter);
                            lstReportFilter.Add(sDateRangeExp);
                    }

                    break;
                case EReportType.eFull:
                    break;
            }

            // Terms are joined with AND. For example a printer term P and a date term D give "P
            // AND D", while eFull gives just P.
            o_sReportFilter = string.Join(" AND ", lstReportFilter.ToArray());
            // The viewer maps this row filter to the CD labels that hold matching data. A null
            // result means no CD matches and is reported as having no data to process.
            o_sLabelsFilter = m_oUIDEjViewer.GetLabelsFilter_PeriodReport(o_sReportFilter);
            if (o_sLabelsFilter == null) {
                return new CMessage_Error_Common("IDS_PeriodReport_NoDataToProceed");
            }

            return null;
        }

        // =============================================================================
        public CPrinter FindPrinter(string i_sModel, string i_sSerial) {
            return m_lstPrinters.Find(i_sModel, i_sSerial);
        }

        // =============================================================================
        public CMessage GetReportData(IPeriodReport i_oPeriodReport, string i_sFilter, out string o_sReportName, out CPrintoutItemList o_lstReportData) {

            // Day reports come back as one list per printer group. A false result means nothing
            // matches the filter, and an info message is returned with both outputs null.
            List<CDayReportList> lstDayReport_ByPrinters_Grouped;
            bool bResult = m_oUIDEjViewer.GetReportData(i_sFilter, out lstDayReport_ByPrinters_Grouped);
            if (bResult == false) {
                o_sReportName   = null;
                o_lstReportData = null;

                return new CMessage_Info_Common("IDS_NoDataForPeriodReports");
            }

            o_lstReportData = new CPrintoutItemList();
            o_sReportName = null;

            // The writer holds text placed between groups, such as currency-change notes. It is
            // created with the first group's line width and replaced as groups are written.
            CReportWriter oReportWriter = null;

            // Values from the previous group; null and -1 mean that no group has been processed
            // yet.
            string sLastCurrency        = null;
            string sLastSerial          = null;
            int nLastCharsPerLine       = -1;

            foreach (CDayReportList lstDayReport_ByPrinter in lstDayReport_ByPrinters_Grouped) {

                // Builds the report kind chosen by the period report settings for this one group,
                // then generates that group's printouts.
                CReportBase oReport = CReportBase.CreateInstance(i_oPeriodReport, lstDayReport_ByPrinter);
                string sCurrency    = lstDayReport_ByPrinter.p_sCurrency;
                string sSerial      = lstDayReport_ByPrinter.p_sSerial;
                int nCharsPerLine   = lstDayReport_ByPrinter.p_nCharsPerLine;

                CPrintoutItemList lstReportPrintouts;
                oReport.GenerateReport(out lstReportPrintouts);

                // The report name is taken from the first group's report; later groups do not
                // change it.
                if (o_sReportName == null) {
                    o_sReportName = oReport.GetReportName();
                }

                // Changes are measured against the previous group. On the first group the currency
                // and serial flags are false, but the width flag is true because -1 never equals a
                // real width.
                bool   bCurrencyChanged = sLastCurrency != null && sLastCurrency != sCurrency;
                bool   bSerialChanged = sLastSerial != null && sLastSerial != sSerial;
                bool   bCharsPerLine_Changed = nLastCharsPerLine != nCharsPerLine;

                // First group: a writer is made with this width. A later group with a new width:
                // the old writer's text is stored under the old width and a new writer is made, so
                // each text block is kept with the width it was written for.
                if (oReportWriter == null) {
                    oReportWriter = new CReportWriter(nCharsPerLine);
                }
                else if (bCharsPerLine_Changed == true) {
                    string sReportText_Prv = oReportWriter.ToString();
                    o_lstReportData.Add(oReportWriter.p_nCharsPerLine, sReportText_Prv);

                    oReportWriter = new CReportWriter(nCharsPerLine);
                }

                // A currency note is written only when the currency changes while the printer
                // serial stays the same; if the serial changes as well, no note is added.
                if (bCurrencyChanged == true && bSerialChanged == false) {
                    oReportWriter.WriteReport_CurrencyChanged(sLastCurrency, sCurrency);
                }

                // Writer text, possibly empty, goes in before the group's printouts, and then a
                // fresh writer starts. For example, groups A (width 40, currency X) and B (width
                // 40, currency Y, same serial) give: empty text, A printouts, a note from X to Y,
                // B printouts, then the empty tail text added after the loop.
                o_lstReportData.Add(oReportWriter.p_nCharsPerLine, oReportWriter.ToString());
                o_lstReportData.Add(lstReportPrintouts);
                oReportWriter = new CReportWriter(nCharsPerLine);

                sLastCurrency = sCurrency;
                sLastSerial = sSerial;
                nLastCharsPerLine = nCharsPerLine;
            }
            
            // Stores the last writer's text. Because a fresh writer is made after every group,
            // this adds a trailing block after the final group's printouts.
            if (oReportWriter != null) {
                o_lstReportData.Add(oReportWriter.p_nCharsPerLine, oReportWriter.ToString());
            }

            return null;
        }

        // =============================================================================
        public bool HasSignaturesForModel(string i_sLabel, string i_sModel) {
            return m_oUIDEjViewer.HasSignaturesForModel(i_sLabel, i_sModel);
        }
        
        // =============================================================================
        public void UpdateIndexVerifiedStatus(string i_sReportFilter) {
            m_oUIDEjViewer.UpdateIndexVerifiedStatus(i_sReportFilter);
        }

        // =============================================================================
        public CMessage Verify_FullCD(string i_sLabel, string i_sCurrentModel, ESignVerifyType i_eSignVerifyType, 
                                      CDefs_EjCommon.DSetProgressCallBack i_delProgressCallback, WaitHandle i_oStopEvent) {
            
            // Looks for a whole-CD signature for this label and model. Without one the user is
            // told, and every data file of the model is verified one by one instead.
            dsPrintout.EJ_SignaturesRow oSignatureRow = m_oUIDEjViewer.GetSignatureForFullCDVerify(i_sLabel, i_sCurrentModel);
            bool bResult = oSignatureRow != null;
            if (bResult == false) { 
                // Nie znaleziono sygnatury, sprawdzmy po kolei każdy plik.
                CMessage oMessagePrv = new CMessage_Info_Common("IDS_FullCDVerify_SignatureNotFound_AllDataVerifyRequired", i_sCurrentModel);
                m_oMessageChannel.ShowMessage(oMessagePrv); 

                // The fallback takes the per-model file path, which checks each file's own data
                // signature through the printer.
                return Verify_DataFiles_ByModel(i_sLabel, i_sCurrentModel, i_eSignVerifyType, i_delProgressCallback, i_oStopEvent);
            }

            CMessage oMessage;
            
            // An already verified signature is not checked again, so a repeat call returns null at
            // once.
            if (oSignatureRow.Verified == false) {
                /// 1. Signature not verified yet. Verify it
                oMessage = Verify_FullCD_ModelSignature(oSignatureRow, i_delProgressCallback, i_oStopEvent);
                if (oMessage != null) {
                    return oMessage;
                }

                // Warning! Signature row verified=true if signature verification succeeded (mine or printer)
            }
            
            return null;
        }
        
        // =============================================================================
        public CMessage Verify_DataFiles_ByModel(string i_sLabel, string i_sModel, ESignVerifyType i_eSignVerifyType, 
                                                 CDefs_EjCommon.DSetProgressCallBack i_delProgressCallback, WaitHandle i_oStopEvent) {

            // true selects search by model: files are found by model, and each data file's SHA1 is
            // sent to the printer with that file's stored data signature.
            return Verify_DataFilesPrv(i_sLabel, true, i_sModel, i_eSignVerifyType, i_delProgressCallback, m_oPrinterDriver, i_oStopEvent);
        }
        
        // =============================================================================
        public CMessage Verify_DataFiles_BySerial(string i_sLabel, string i_sSerial, ESignVerifyType i_eSignVerifyType, 
                                                  CDefs_EjCommon.DSetProgressCallBack i_delProgressCallback, WaitHandle i_oStopEvent) {

            // false selects search by serial: each data file is checked instead with the printer's
            // per-day checksum command, using its day number.
            return Verify_DataFilesPrv(i_sLabel, false, i_sSerial, i_eSignVerifyType, i_delProgressCallback, m_oPrinterDriver, i_oStopEvent);
        }

        // =============================================================================
        public CMessage VerifyPrintout(CPrintoutBase i_oPrintout, WaitHandle i_oStopEvent) {

            // The printout's own bytes are hashed here, and the printer compares that hash with
            // the stored p_sDES_SHA value; no comparison is done locally.
            byte[] btArrBytesToSHA1 = i_oPrintout.GetPrintoutBytes();
            string sCalculatedSHA;
            bool bResult = CEjUtils.ComputeSHA1(btArrBytesToSHA1, out sCalculatedSHA);
            if (bResult == false) {
                return new CMessage_Error_Common("IDS_ChecksumCalculateError");
            }
            
            bool   bChecksumOK;
            CDefs_EjPrinter.EResultCode eRetCode_Verify = PrinterCmd_VerifyChecksum(m_oPrinterDriver, CDefs_EjCommon.ESHAType.ePrintout, i_oPrintout.p_sDES_SHA, sCalculatedSHA, i_oStopEvent, out bChecksumOK);
            // A communication failure is reported apart from a mismatch, so the caller can tell a
            // broken link from data that does not match.
            if (eRetCode_Verify != EResultCode.eOK) {
                return new CMessage_Error_Common("IDS_PrinterCommError");
            }
            
            if (bChecksumOK == false) {
                return new CMessage_Error_Common("IDS_PrintoutVerify_Fail");
            }

            // Only a confirmed match marks the data row. A failure leaves CheckSumOK as it was.
            i_oPrintout.p_drDataRow.CheckSumOK = true;
            return null;
        }

        // =============================================================================
        public CMessage VerifyPrintoutSign(CPrintoutBase i_oPrintout, WaitHandle i_oStopEvent) {

            bool bVerifyOK;
            // Same two-level result as VerifyPrintout, but no row state changes on success. A
            // printout that is neither a day report nor a sale comes back as eOK with bVerifyOK
            // false, so it is reported as a failed check rather than a communication error.
            CDefs_EjPrinter.EResultCode eRetCode_Verify = VerifyPrintoutSignPrv(i_oPrintout, i_oStopEvent, out bVerifyOK);
            if (eRetCode_Verify != EResultCode.eOK) {
                return new CMessage_Error_Common("IDS_PrinterCommError");
            }

            if (bVerifyOK == false) {
                return new CMessage_Error_Common("IDS_PrintoutVerify_Fail");
            }

            return null;
        }

        // =============================================================================
        public CMessage Verify_UnVerifiedDataFiles_ForPeriodReports(string i_sModel, string i_sReportFilter, ESignVerifyType i_eSignVerifyType, 
                                                                    CDefs_EjCommon.DSetProgressCallBack i_delProgressCallback, WaitHandle i_oStopEvent) {

            bool bUnverifiedFilesFounded;
            List<dsPrintout.EJ_FileRow> lstUnverifiedFileItems;
            // The found flag and the list are separate results. A false flag means nothing is left
            // to verify; a true flag with a null list returns success without any check.
            lstUnverifiedFileItems = m_oUIDEjViewer.GetUnverifiedFileItems(i_sModel, i_sReportFilter, i_eSignVerifyType, false, out bUnverifiedFilesFounded);
            if (bUnverifiedFilesFounded == false) {
                return new CMessage_Info_Common("IDS_AllDataVerify_NoDataToVerify");
            }

            if (lstUnverifiedFileItems == null) {
                return null;
            }

            // The three true arguments mean: check data files against their own data signature,
            // skip parts already marked verified, and record each passed check on its row.
            CMessage oMessage = Verify_DataFilesInternal(lstUnverifiedFileItems.ToArray(), i_delProgressCallback, i_eSignVerifyType, 
                                                         true, true, true, m_oPrinterDriver, i_oStopEvent);
            if (oMessage != null) {
                return oMessage;
            }

            return null;
        }

        // =============================================================================
        public CMessage Verify_UnVerifiedDataFiles_ForPeriodReports_OldFormat(string i_sReportFilter, ESignVerifyType i_eSignVerifyType) {

            bool bUnverifiedFilesFounded;
            List<dsPrintout.EJ_FileRow> lstUnverifiedFileItems;
            // Uses the overload without a model. Each file is then checked offline with the keyed
            // hashes, stopping at the first failure; no printer is involved.
            lstUnverifiedFileItems = m_oUIDEjViewer.GetUnverifiedFileItems(i_sReportFilter, i_eSignVerifyType, false, out bUnverifiedFilesFounded);
            if (bUnverifiedFilesFounded == false) {
                return new CMessage_Info_Common("IDS_AllDataVerify_NoDataToVerify");
            }

            if (lstUnverifiedFileItems == null) {
                return null;
            }

            foreach (dsPrintout.EJ_FileRow drFileRow in lstUnverifiedFileItems) {
                CMessage oMessage = Verify_AllData_FileItem_OldFormat(drFileRow, i_eSignVerifyType);
                if (oMessage != null) {
                    return oMessage;
                }
            }

            return null;
        }

        // =============================================================================
        public CMessage VerifyFileItemDataChecksum(CFileItem i_oFileItem, WaitHandle i_oStopEvent) {
            // In the old format the key bytes come first and the file content follows, so the SHA1
            // covers key plus data; in any other format it covers the file content alone.
            List<byte> lstBytesToChecksum = new List<byte>();
            byte[] btArrKey;
            if (p_eFormatVersion == EFormatVersion.eOld) {
                btArrKey = CDefs_EjCommon.def_oFileDataEncoding.GetBytes(def_sSHA1_DatKey_OldFormat);
                lstBytesToChecksum.AddRange(btArrKey);
            }

            lstBytesToChecksum.AddRange(i_oFileItem.p_oDataFile.p_btArrFileContent);

            string sCalculatedSHA;
            bool bResult = CEjUtils.ComputeSHA1(lstBytesToChecksum.ToArray(), out sCalculatedSHA);
            if (bResult == false) {
                return new CMessage_Error_Common("IDS_ChecksumCalculateError");
            }

            bool bChecksumOK;
            // The printer compares the hash with its own checksum for this day number, so the
            // item's day number must match the day the file holds.
            int nDayNumber = i_oFileItem.p_nDayNumber;
            CDefs_EjPrinter.EResultCode eRetCode_Verify = PrinterCmd_VerifyDayChecksum(m_oPrinterDriver, nDayNumber, sCalculatedSHA, i_oStopEvent, out bChecksumOK);
            if (eRetCode_Verify != EResultCode.eOK) {
                return new CMessage_Error_Common("IDS_PrinterCommError");
            }

            if (bChecksumOK == false) {
                return new CMessage_Error_Common("IDS_PrintoutVerify_Fail");
            }

            // DayVerified is set only in the old format; in any other format a successful check
            // leaves the row unchanged.
            if (p_eFormatVersion == EFormatVersion.eOld) {
                i_oFileItem.p_drDataRow.DayVerified = true;
            }

            return null;
        }

        // =============================================================================
        public CMessage VerifyData_OldFormat(string i_sPrinterModel, string i_sSerial, WaitHandle i_oStopEvent, CDefs_EjCommon.DSetProgressCallBack i_delProgressCallback) {

            // Builds a DataTable row filter. Single quotes in the serial are doubled so it stays
            // one string literal, for example A'B becomes 'A''B'. A null serial formats as
            // nothing, giving Serial = ''.
            string sFilter = string.Format("Serial = '{0}'", i_sSerial == null ? null : i_sSerial.Replace("'", "''"));
            bool bUnverifiedFilesFounded;
            List<dsPrintout.EJ_FileRow> lstUnverifiedFileItems;
            // Both signature kinds are requested, and true is passed as the fourth argument,
            // unlike the false passed by the period-report methods.
            lstUnverifiedFileItems = m_oUIDEjViewer.GetUnverifiedFileItems(i_sPrinterModel, sFilter, ESignVerifyType.bDataSign | ESignVerifyType.bIndexSign, true, out bUnverifiedFilesFounded);
            if (bUnverifiedFilesFounded == false) {
                return new CMessage_Info_Common("IDS_AllDataVerify_NoDataToVerify");
            }

            if (lstUnverifiedFileItems == null) {
                return null;
            }

            // Progress is reported before each file with the zero-based index, and once more at
            // the end with the number of files processed.
            int nRowsCount = lstUnverifiedFileItems.Count;
            string sInfoPrv;
            sInfoPrv = "Trwa proces weryfikacji danych...";
            int nRowNumber = 0;

            foreach (dsPrintout.EJ_FileRow drFileRow in lstUnverifiedFileItems) {
                if (i_delProgressCallback != null) {
                    i_delProgressCallback(sInfoPrv, nRowNumber, nRowsCount);
                }
                nRowNumber++;

                // Each file first passes the printer day-checksum check and then the offline keyed
                // data and index checks. The first failure returns at once, so the closing
                // progress call is skipped on failure.
                CMessage oMessagePrv_Data = VerifyFileItemDataChecksum(drFileRow.p_oFileItem, i_oStopEvent);
                if (oMessagePrv_Data != null) {
                    return oMessagePrv_Data;
                }

                oMessagePrv_Data = Verify_AllData_FileItem_OldFormat(drFileRow, ESignVerifyType.bDataSign | ESignVerifyType.bIndexSign);
                if (oMessagePrv_Data != null) {
                    return oMessagePrv_Data;
                }
            }
            
            sInfoPrv = "Zakończono proces weryfikacji danych...";
            if (i_delProgressCallback != null) {
                i_delProgressCallback(sInfoPrv, nRowNumber, nRowsCount);
            }

            return null;
        }
        
        // =============================================================================
        public void Dispose() {
            // Releases the driver and clears the field, so a second Dispose does nothing,
            // p_bPortOpened reads false, and a later OnInit_Close builds a new driver.
            if (m_oPrinterDriver != null) {
                m_oPrinterDriver.Dispose();
                m_oPrinterDriver = null;
            }
        }

        // =============================================================================
        #region Private

        // =============================================================================
        /// <summary>
        /// Sprawdzenie sygnatury dla CD z wlaczeniem aktualizacji statusu jej weryfikacji
        /// </summary>
        /// <param name="io_drSignature">Dane sygnatury</param>
        /// <param name="i_delProgressCallback">Metoda zwrotna obslugi progresu</param>
        /// <returns>Tekst komunikatu bledu, null - operacja zakonczona powodzeniem</returns>
        // =============================================================================
        private CMessage Verify_FullCD_ModelSignature(dsPrintout.EJ_SignaturesRow io_drSignature, CDefs_EjCommon.DSetProgressCallBack i_delProgressCallback, WaitHandle i_oStopEvent) {

            CDefs_EjCommon.ESHAType eSHA_Type;

            string sCalculatedSHA;
            bool bResult;
            // Loads the data for this label and model and hashes it as a whole. A message from the
            // loader is shown here and the method returns null, so the signature row keeps
            // Verified false.
            CMessage oMessagePrv = m_oUIDEjViewer.LoadDataAndComputeFullCdSHA1(io_drSignature.Label, io_drSignature.Model, i_delProgressCallback, out sCalculatedSHA, out bResult);
            if (oMessagePrv != null) {
                m_oMessageChannel.ShowMessage(oMessagePrv);
                return null;
            }

            // A false result with no loader message means the hash itself could not be computed.
            if (bResult == false) {
                return new CMessage_Error_Common("IDS_ChecksumCalculateError");
            }

            eSHA_Type = CDefs_EjCommon.ESHAType.eFullCd;
            
            bool bChecksumOK;
            // The printer checks the whole-CD hash against the stored Sign value, using the
            // full-CD hash type.
            CDefs_EjPrinter.EResultCode eRetCode_Signature = PrinterCmd_VerifyChecksum(m_oPrinterDriver, eSHA_Type, io_drSignature.Sign, sCalculatedSHA, i_oStopEvent, out bChecksumOK);
            if (eRetCode_Signature != EResultCode.eOK) {
                
                return new CMessage_Error_Common("IDS_PrinterCommError");
            }

            if (bChecksumOK == false) {
                return new CMessage_Error_Common("IDS_DataVerify_Failed");
            }
            
            // Marking the row verified is what makes Verify_FullCD skip this check on later calls.
            io_drSignature.Verified = true;
            return null;
        }

        // =============================================================================
        private CMessage Verify_AllData_FileItem(dsPrintout.EJ_FileRow io_drFile,  ESignVerifyType i_eSignVerifyType, CEjPrinter i_oPrinterDriver, 
                                                 bool i_bSearchByModel, bool i_bCheckVerifiedState, bool i_bUpdateVerifiedState, WaitHandle i_oStopEvent) {

            // Starts from the requested kinds and, when asked, drops the kinds already marked
            // verified on the row. For example, both kinds requested with DataSignVerified true
            // leaves only the index check.
            bool bDataSignVerify = CDefs_EjViewer.CheckVerifyType(i_eSignVerifyType, CDefs_EjViewer.ESignVerifyType.bDataSign);
            bool bIndexSignVerify = CDefs_EjViewer.CheckVerifyType(i_eSignVerifyType, CDefs_EjViewer.ESignVerifyType.bIndexSign);
            if (i_bCheckVerifiedState == true) {
                bDataSignVerify &= (io_drFile.DataSignVerified == false);
                bIndexSignVerify &= (io_drFile.IndexSignVerified == false);
            }
            
            // To prevent different dat file sign for the saem printer cheating, verify hash all time
            if (bDataSignVerify == true) {
                CMessage oMessagePrv;

                // By model, the row's own stored data signature is checked through the given
                // driver. By serial, the printer's day checksum is used, which ignores
                // i_bUpdateVerifiedState and the driver argument and goes through
                // m_oPrinterDriver.
                if (i_bSearchByModel == true) {
                    oMessagePrv = VerifyFileItem_Data(io_drFile, i_oPrinterDriver, i_bUpdateVerifiedState, i_oStopEvent);
                }
                else {
                    oMessagePrv = VerifyFileItemDataChecksum(io_drFile.p_oFileItem, i_oStopEvent);
                }
                if (oMessagePrv != null) {
                    return oMessagePrv;
                }
            }

            // The index check is reached only when the data check passed or was not needed,
            // because a data failure has already returned.
            if (bIndexSignVerify == true) {
                return VerifyFileItem_Index(io_drFile, i_oPrinterDriver, i_bUpdateVerifiedState, i_oStopEvent);
            }

            return null;
        }

        // =============================================================================
        private CMessage Verify_AllData_FileItem_OldFormat(dsPrintout.EJ_FileRow io_drFile, ESignVerifyType i_eSignVerifyType) {

            // Offline only, with no printer: each requested kind is checked only while its row
            // flag is still false, data before index.
            if (CDefs_EjViewer.CheckVerifyType(i_eSignVerifyType, CDefs_EjViewer.ESignVerifyType.bDataSign) == true) {
                if (io_drFile.DataSignVerified == false) {
                    CMessage oMessagePrv_Data = VerifyFileItem_Data_OldFormat(io_drFile);
                    if (oMessagePrv_Data != null) {
                        return oMessagePrv_Data;
                    }
                }
            }

            if (CDefs_EjViewer.CheckVerifyType(i_eSignVerifyType, CDefs_EjViewer.ESignVerifyType.bIndexSign) == true) {
                if (io_drFile.IndexSignVerified == false) {
                    return VerifyFileItem_Index_OldFormat(io_drFile);
                }
            }

            return null;
        }

        // =============================================================================
        private CMessage VerifyFileItem_Data(dsPrintout.EJ_FileRow io_drFile, CEjPrinter i_oPrinterDriver, bool i_bUpdateVerifiedState, WaitHandle i_oStopEvent) {

            string sCalculatedSHA;
            // Plain SHA1 of the data file content with no key prefix, sent to the printer together
            // with the row's stored encrypted data signature.
            bool bResult = CEjUtils.ComputeSHA1(io_drFile.p_oFileItem.p_oDataFile.p_btArrFileContent, out sCalculatedSHA);
            if (bResult == false) {
                return new CMessage_Error_Common("IDS_ChecksumCalculateError");
            }

            bool bChecksumOK;
            string sSign_ToVerify = io_drFile.DataSign_Encrypted;

            CDefs_EjCommon.ESHAType eSHAType = CDefs_EjCommon.ESHAType.eData;

            CDefs_EjPrinter.EResultCode eRetCode_Signature = PrinterCmd_VerifyChecksum(i_oPrinterDriver, eSHAType, sSign_ToVerify, sCalculatedSHA, i_oStopEvent, out bChecksumOK);
            if (eRetCode_Signature != EResultCode.eOK) {
                return new CMessage_Error_Common("IDS_PrinterCommError");
            }

            if (bChecksumOK == false) {
                return new CMessage_Error_Common("IDS_DataVerify_Failed");
            }

            // The row flag changes only when the caller asks, so a check can be run without
            // altering stored state.
            if (i_bUpdateVerifiedState == true) {
                io_drFile.DataSignVerified = true;
            }

            return null;
        }

        // =============================================================================
        private CMessage VerifyFileItem_Data_OldFormat(dsPrintout.EJ_FileRow io_drFile) {

            // Old-format data check done locally: SHA1 over the key bytes followed by the content,
            // compared with the stored signature.
            byte[] btArrKey = CDefs_EjCommon.def_oFileDataEncoding.GetBytes(def_sSHA1_DatKey_OldFormat);

            List<byte> lstBytesToSHA1 = new List<byte>();
            lstBytesToSHA1.AddRange(btArrKey);
            lstBytesToSHA1.AddRange(io_drFile.p_oFileItem.p_oDataFile.p_btArrFileContent);

            string sCalculatedSHA;
            bool bResult = CEjUtils.ComputeSHA1(lstBytesToSHA1.ToArray(), out sCalculatedSHA);
            if (bResult == false) {
                // A hashing failure here names the data file in its message, unlike the generic
                // checksum error of the printer-based checks.
                return new CMessage_Error_Common("IDS_DataVerify_Failed_DAT_Offline", Path.GetFileName(io_drFile.FilePath));
            }

            // Case-insensitive comparison, so hex digits stored in upper or lower case match the
            // computed text equally.
            if (string.Compare(io_drFile.DataSign_Encrypted, sCalculatedSHA, true) != 0) {
                return new CMessage_Error_Common("IDS_DataVerify_Failed");
            }

            io_drFile.DataSignVerified = true;
            return null;
        }

        // =============================================================================
        private CMessage VerifyFileItem_Index(dsPrintout.EJ_FileRow io_drFile, CEjPrinter i_oPrinterDriver, bool i_bUpdateVerifiedState, WaitHandle i_oStopEvent) {

            string sCalculatedSHA;
            // Hashes the file item's own content, not its data file's content as the data check
            // does; the index hash type tells the printer which stored checksum this is.
            bool bResult = CEjUtils.ComputeSHA1(io_drFile.p_oFileItem.p_btArrFileContent, out sCalculatedSHA);
            if (bResult == false) {
                return new CMessage_Error_Common("IDS_ChecksumCalculateError");
            }

            bool bChecksumOK;
            string sSign_ToVerify;
            sSign_ToVerify = io_drFile.IndexSign_Encrypted;

            CDefs_EjCommon.ESHAType eSHAType = CDefs_EjCommon.ESHAType.eIndexFile;
            CDefs_EjPrinter.EResultCode eRetCode_Signature = PrinterCmd_VerifyChecksum(i_oPrinterDriver, eSHAType, sSign_ToVerify, sCalculatedSHA, i_oStopEvent, out bChecksumOK);
            if (eRetCode_Signature != EResultCode.eOK) {
                return new CMessage_Error_Common("IDS_PrinterCommError");
            }

            if (bChecksumOK == false) {
                return new CMessage_Error_Common("IDS_DataVerify_Failed");
            }

            // As in the data check, the index flag is set only when the caller asks for state
            // updates.
            if (i_bUpdateVerifiedState == true) {
                io_drFile.IndexSignVerified = true;
            }

            return null;
        }

        // =============================================================================
        private static CMessage VerifyFileItem_Index_OldFormat(dsPrintout.EJ_FileRow io_drFile) {

            // MD5 over the index key bytes followed by the item's own content, compared
            // case-insensitively; a mismatch message names the file.
            byte[] btArrKey = CDefs_EjCommon.def_oFileDataEncoding.GetBytes(def_sMD5_IndexKey);

            List<byte> lstBytesToMd5 = new List<byte>();
            lstBytesToMd5.AddRange(btArrKey);
            lstBytesToMd5.AddRange(io_drFile.p_oFileItem.p_btArrFileContent);

            string sCalculatedMD5;
            bool bResult = CEjUtils.ComputeMD5(lstBytesToMd5.ToArray(), out sCalculatedMD5);
            if (bResult == false) {
                return new CMessage_Error_Common("IDS_ChecksumCalculateError");
            }

            if (string.Compare(io_drFile.IndexSign_Encrypted, sCalculatedMD5, true) != 0) {
                return new CMessage_Error_Common("IDS_DataVerify_Failed_XML_Offline", Path.GetFileName(io_drFile.FilePath));
            }

            io_drFile.IndexSignVerified = true;
            return null;
        }

        // =============================================================================
        private CMessage Verify_DataFilesPrv(string i_sLabel, bool i_bSearchByModel, string i_sSearchParamValue, ESignVerifyType i_eSignVerifyType, 
                                             CDefs_EjCommon.DSetProgressCallBack i_delProgressCallback, CEjPrinter i_oPrinterDriver, WaitHandle i_oStopEvent) {

            CFileItemList lstFileItemsToVerify;
            dsPrintout.EJ_FileRow[] arrFileItems;
            // Returns the rows to check and, separately, a list of file items that LoadFileItems
            // reads before checking. Null rows mean nothing matched the label and search value.
            arrFileItems = m_oUIDEjViewer.GetFileItemsForVerify(i_sLabel, i_bSearchByModel, i_sSearchParamValue, out lstFileItemsToVerify);
            bool bFilesFounded = arrFileItems != null;
            if (bFilesFounded == false) {
                return new CMessage_Info_Common("IDS_AllDataVerify_NoDataToVerify");
            }
            
            if (lstFileItemsToVerify != null) {
                // Loading has to finish before hashing, since the checks read file content. A load
                // failure is shown to the user and also returned.
                CMessage oMessagePrv = lstFileItemsToVerify.LoadFileItems(i_delProgressCallback);
                bFilesFounded = oMessagePrv == null;
                if (bFilesFounded == false) {
                    m_oMessageChannel.ShowMessage(oMessagePrv);
                    return oMessagePrv;
                }
            }

            // false for the verified-state check means rows already marked verified are checked
            // again here, and passed checks are recorded.
            return Verify_DataFilesInternal(arrFileItems, i_delProgressCallback, i_eSignVerifyType, i_bSearchByModel, false, true, i_oPrinterDriver, i_oStopEvent);
        }

        // =============================================================================
        private CMessage Verify_DataFilesInternal(dsPrintout.EJ_FileRow[] i_drarrFileItems, CDefs_EjCommon.DSetProgressCallBack i_delProgressCallback, ESignVerifyType i_eSignVerifyType, 
                                                  bool i_bSearchByModel, bool i_bCheckVerifiedState, bool i_bUpdateVerifiedState, CEjPrinter i_oPrinterDriver, WaitHandle i_oStopEvent) {

            // Stops at the first failing row, but the closing progress call still runs, with
            // nRowNumber counting every row tried, including the failed one. For example, 5 rows
            // with the third failing give progress 0, 1, 2 and then an end call with 3 of 5.
            int nRowsCount = i_drarrFileItems.Length;

            string sInfoPrv;
            sInfoPrv = "Trwa proces weryfikacji danych...";
            int nRowNumber = 0;
            CMessage oMessage = null;
            foreach (dsPrintout.EJ_FileRow drFileRow in i_drarrFileItems) {

                if (i_delProgressCallback != null) {
                    i_delProgressCallback(sInfoPrv, nRowNumber, nRowsCount);
                }

                oMessage = Verify_AllData_FileItem(drFileRow, i_eSignVerifyType, i_oPrinterDriver, i_bSearchByModel, i_bCheckVerifiedState, i_bUpdateVerifiedState, i_oStopEvent);
                nRowNumber++;
                if (oMessage != null) {
                    break;
                }
            }

            sInfoPrv = "Zakończono proces weryfikacji danych...";
            if (i_delProgressCallback != null) {
                i_delProgressCallback(sInfoPrv, nRowNumber, nRowsCount);
            }

            return oMessage;
        }

        // =============================================================================
        private static bool IsPortOpened(CEjPrinter i_oPrinterDriver) {
            // Same rule as p_bPortOpened, applied to a driver passed in rather than the field.
            if (i_oPrinterDriver == null) {
                return false;
            }

            return i_oPrinterDriver.p_bIsOpen;
        }

        // =============================================================================
        private CMessage ReadSerialPrv(CEjPrinter i_oPrinterDriver, WaitHandle i_oStopEvent, out string o_sSerial, out DateTime? o_tmWriteTime) {
            // eDecline means the printer is busy: the user is asked and, on RETRY, the request is
            // sent again, while any other answer ends the loop. Any other non-OK code fails at
            // once without asking.
            bool bRepeatRequest;
            CDefs_EjPrinter.EResultCode eRetCode_Serial;
            do {

                eRetCode_Serial = PrinterCmd_GetPrinterSerial(i_oPrinterDriver, i_oStopEvent, out o_sSerial, out o_tmWriteTime);
                switch (eRetCode_Serial) {
                    case CDefs_EjPrinter.EResultCode.eOK:
                        return null;

                    case CDefs_EjPrinter.EResultCode.eDecline:

                        CMessage_WarningQuestion oMessageQuestion = new CMessage_WarningQuestion_Common("IDS_PrinterRequestFailed_PrinterBusy");
                        EMessageResponse eMessageResponse = m_oMessageChannel.ShowMessage(oMessageQuestion);
                        bRepeatRequest = (eMessageResponse == EMessageResponse.RETRY);
                        break;

                    default:
                        return new CMessage_Error_Common("IDS_PrinterRequestFailed");
                }
            } while (bRepeatRequest);

            // The user declined to retry: the request failed.
            return new CMessage_Error_Common("IDS_PrinterRequestFailed");
        }


        // =============================================================================
        private CMessage ReadModelPrv(CEjPrinter i_oPrinterDriver, WaitHandle i_oStopEvent, out string o_sModel) {
            // Same busy-retry rule as ReadSerialPrv, applied to reading the model.
            bool bRepeatRequest;
            CDefs_EjPrinter.EResultCode eRetCode_Model;
            do {

                eRetCode_Model = PrinterCmd_GetPrinterModel(i_oPrinterDriver, i_oStopEvent, out o_sModel);
                switch (eRetCode_Model) {
                    case CDefs_EjPrinter.EResultCode.eOK:
                        return null;

                    case CDefs_EjPrinter.EResultCode.eDecline:

                        CMessage_WarningQuestion oMessageQuestion = new CMessage_WarningQuestion_Common("IDS_PrinterRequestFailed_PrinterBusy");
                        EMessageResponse eMessageResponse = m_oMessageChannel.ShowMessage(oMessageQuestion);
                        bRepeatRequest = (eMessageResponse == EMessageResponse.RETRY);
                        break;

                    default:
                        return new CMessage_Error_Common("IDS_PrinterRequestFailed");
                }
            } while (bRepeatRequest);

            // The user declined to retry: the request failed.
            return new CMessage_Error_Common("IDS_PrinterRequestFailed");
        }


        // =============================================================================
        private CMessage OnInit_ClosePrv(CSerialPortConfig i_oSerialPortConfig, dsPrintout.EJ_SerialPortInfoRow io_drSerialPortInfo, CEjPrinter i_oPrinterDriver, WaitHandle i_oStopEvent,
                                         out string o_sCodeName, out string o_sCountry, out string o_sModel, out string o_sVersion, out string o_sInternalState,
                                         out string o_sSerial, out DateTime? o_tmWriteTime, out bool o_bCloseConnection) {

            // No port row: there is nothing to open or close, every output is blank and no close
            // is requested.
            if (io_drSerialPortInfo == null) {
                o_sCodeName = "";
                o_sCountry = "";
                o_sModel = "";
                o_sVersion = "";
                o_sInternalState = "";
                o_sSerial = "";
                o_tmWriteTime = null;
                o_bCloseConnection = false;
                return new CMessage_Info_Common("IDS_NoPrinterConnection");
            }

            // Driver already open: this call is the close path. A close is requested only if the
            // row says the port is open, and nothing is read from the printer.
            if (IsPortOpened(i_oPrinterDriver) == true) {
                o_bCloseConnection = io_drSerialPortInfo.IsOpen;

                o_sCodeName = "";
                o_sCountry = "";
                o_sModel = "";
                o_sVersion = "";
                o_sInternalState = "";
                o_sSerial = "";
                o_tmWriteTime = null;

                return null;
            }

            // Driver closed but the row marked open: the port is reported as busy and no
            // connection is tried.
            if (io_drSerialPortInfo.IsOpen == true) {
                o_sCodeName = "";
                o_sCountry = "";
                o_sModel = "";
                o_sVersion = "";
                o_sInternalState = "";
                o_sSerial = "";
                o_tmWriteTime = null;
                o_bCloseConnection = false;
                return new CMessage_Info_Common("IDS_SerialPortBusy", io_drSerialPortInfo.Name);
            }

            // Only the port name comes from the row; every other serial setting keeps its value in
            // the shared config.
            i_oSerialPortConfig.p_sPortName = io_drSerialPortInfo.Name;
            CDefs_EjPrinter.EResultCode eInitConnectionResult = PrinterCmd_InitConnection(i_oPrinterDriver, i_oSerialPortConfig, i_oStopEvent);
            if (eInitConnectionResult != EResultCode.eOK) {

                o_sCodeName = "";
                o_sCountry = "";
                o_sModel = "";
                o_sVersion = "";
                o_sInternalState = "";
                o_sSerial = "";
                o_tmWriteTime = null;
                o_bCloseConnection = false;
                return new CMessage_Info_Common("IDS_InitConnectionNotPossible");
            }

            // Marked open as soon as the link is up, so every failure after this point asks the
            // caller to close it again.
            io_drSerialPortInfo.IsOpen = true;

            string sVersionId;
            // Detection fills code name, country, version and internal state; the version id is
            // read but not passed back.
            CDefs_EjPrinter.EResultCode eResultDet = PrinterCmd_PrinterDetection(i_oPrinterDriver, i_oStopEvent,
                                                                               out o_sCodeName, out o_sCountry, out sVersionId, out o_sVersion, out o_sInternalState);
            if (eResultDet != EResultCode.eOK) {

                o_sSerial = "";
                o_tmWriteTime = null;
                o_bCloseConnection = true;
                o_sModel = "";
                return new CMessage_Info_Common("IDS_NoPrinterConnection");
            }

            // The serial is read before the model, and each step may ask the user to retry while
            // the printer is busy.
            CMessage oMessagePrv = ReadSerialPrv(i_oPrinterDriver, i_oStopEvent, out o_sSerial, out o_tmWriteTime);
            if (oMessagePrv != null) {
                o_bCloseConnection = true;
                o_sModel = "";
                return oMessagePrv;
            }

            oMessagePrv = ReadModelPrv(i_oPrinterDriver, i_oStopEvent, out o_sModel);
            if (oMessagePrv != null) {
                o_bCloseConnection = true;
                return oMessagePrv;
            }

            // On success the connection stays open for the verification commands that follow.
            o_bCloseConnection = false;
            return null;
        }


        #endregion Private

        #region Printer Request


        // =============================================================================
        private CDefs_EjPrinter.EResultCode PrinterCmd_InitConnection(CEjPrinter i_oPrinterDriver, CSerialPortConfig i_oSerialPortConfig, WaitHandle i_oStopEvent) {
            EResponseCode eResponseCode;
            string sErrorMessage;
            // Uses the viewer-wide execution timeout and log level plus the serial settings. The
            // response code and error text are dropped, so callers see only the result code.
            CDefs_EjPrinter.EResultCode eRetCode_Init =
                    i_oPrinterDriver.InitConnection(CDefs_EjViewer.def_nExecutionTimeout, CDefs_EjViewer.def_nLogLevel,
                                                    i_oSerialPortConfig.p_sPortName, i_oSerialPortConfig.p_nBaudRate,
                                                    i_oSerialPortConfig.p_eParity, i_oSerialPortConfig.p_nDataBits, i_oSerialPortConfig.p_eStopBits, i_oSerialPortConfig.p_eHandshake,
                                                    i_oSerialPortConfig.p_nWriteTimeout, i_oSerialPortConfig.p_nReadTimeout, i_oStopEvent,
                                                    out eResponseCode, out sErrorMessage);

            return eRetCode_Init;
        }

        // =============================================================================
        private CDefs_EjPrinter.EResultCode PrinterCmd_VerifyChecksum(CEjPrinter i_oPrinterDriver, CDefs_EjCommon.ESHAType i_eSHAType, string i_sDES_SHA, string i_sSHA, WaitHandle i_oStopEvent, out bool o_bChecksumOK) {

            string sErrorMessage;
            CDefs_EjPrinter.EResponseCode eResponseCode;

            // The hash type tells the printer which kind of stored checksum the encrypted value
            // belongs to; response details are discarded.
            CDefs_EjPrinter.EResultCode eRetCode_Signature = i_oPrinterDriver.VerifyChecksum(i_eSHAType, i_sDES_SHA, i_sSHA, i_oStopEvent, out o_bChecksumOK, out eResponseCode, out sErrorMessage);

            return eRetCode_Signature;
        }

        // =============================================================================
        private CDefs_EjPrinter.EResultCode PrinterCmd_VerifySign_Start(CEjPrinter i_oPrinterDriver, bool i_bIsDayReport, string i_sSign, WaitHandle i_oStopEvent, out bool o_bSignOK) {

            string sErrorMessage;
            CDefs_EjPrinter.EResponseCode eResponseCode;

            // One call covers both day reports and sale printouts, told apart by the flag;
            // o_bSignOK carries the printer's verdict.
            CDefs_EjPrinter.EResultCode eRetCode_Sign = i_oPrinterDriver.VerifyPrintout_Start(i_bIsDayReport, i_sSign, i_oStopEvent, out o_bSignOK, out eResponseCode, out sErrorMessage);
            return eRetCode_Sign;
        }

        // =============================================================================
        private CDefs_EjPrinter.EResultCode PrinterCmd_VerifyDayChecksum(CEjPrinter i_oPrinterDriver, int i_nDayNumber, string i_sSHA, WaitHandle i_oStopEvent, out bool o_bChecksumOK) {

            string sErrorMessage;
            CDefs_EjPrinter.EResponseCode eResponseCode;

            // The printer looks up its own checksum for the given day number; the response code
            // and error text are dropped.
            CDefs_EjPrinter.EResultCode eRetCode_Signature = i_oPrinterDriver.VerifyDayChecksum(i_nDayNumber, i_sSHA, i_oStopEvent, out o_bChecksumOK, out eResponseCode, out sErrorMessage);
            return eRetCode_Signature;
        }

        // =============================================================================
        private CDefs_EjPrinter.EResultCode PrinterCmd_GetPrinterSerial(CEjPrinter i_oPrinterDriver, WaitHandle i_oStopEvent, out string o_sSerial, out DateTime? o_tmWriteTime) {
            string sErrorMessage;
            CDefs_EjPrinter.EResponseCode eResponseCode;
            CDefs_EjPrinter.EResultCode eRetCode = i_oPrinterDriver.GetPrinterSerial(i_oStopEvent, out o_sSerial, out o_tmWriteTime, out eResponseCode, out sErrorMessage);

            return eRetCode;
        }

        // =============================================================================
        private CDefs_EjPrinter.EResultCode PrinterCmd_GetPrinterModel(CEjPrinter i_oPrinterDriver, WaitHandle i_oStopEvent, out string o_sModel) {
            string sErrorMessage;
            CDefs_EjPrinter.EResponseCode eResponseCode;
            CDefs_EjPrinter.EResultCode eRetCode = i_oPrinterDriver.GetPrinterModel(i_oStopEvent, out o_sModel, out eResponseCode, out sErrorMessage);
            return eRetCode;
        }

        // =============================================================================
        private CDefs_EjPrinter.EResultCode PrinterCmd_PrinterDetection(CEjPrinter i_oPrinterDriver, WaitHandle i_oStopEvent,
                                                                      out string o_sCodeName, out string o_sCountry, out string o_sVersionId,
                                                                      out string o_sVersion, out string o_sInternalState) {

            string sErrorMessage;
            CDefs_EjPrinter.EResponseCode eResponseCode;
            CDefs_EjPrinter.EResultCode eRetCode = i_oPrinterDriver.PrinterDetection(i_oStopEvent, out o_sCodeName, out o_sCountry, out o_sVersionId, out o_sVersion, out o_sInternalState, out eResponseCode, out sErrorMessage);
            return eRetCode;
        }

        // =============================================================================
        private void PrinterCmd_CloseConnection(dsPrintout.EJ_SerialPortInfoRow io_drSerialPortInfo, CEjPrinter i_oPrinterDriver) {

            string sErrorMessage;
            CDefs_EjPrinter.EResponseCode eResponseCode;
            // The row's IsOpen is cleared only on eOK; on any other result the row stays marked
            // open.
            CDefs_EjPrinter.EResultCode eRetCode = i_oPrinterDriver.CloseConnection(out eResponseCode, out sErrorMessage);
            if (eRetCode == EResultCode.eOK) {
                io_drSerialPortInfo.IsOpen = false;
            }
        }

        #endregion Printer Request

        // =============================================================================
        #region Progress Updates

        // =============================================================================
        private void AddFileItemPrv(CFileItem i_oFileItem) {
            // Called by the loader for each file. From a worker thread it marshals to the tree's
            // thread with a synchronous Invoke, so loading waits until the item is added.
            if (m_oCdContent.InvokeRequired) {
                m_oCdContent.Invoke(new CDefs_EjViewer.DLoadFileItemCallback(m_oCdContent.AddFileItem), i_oFileItem);
            } else {
                m_oCdContent.AddFileItem(i_oFileItem);
            }
        }

        // =============================================================================
        #endregion Progress Updates

        // =============================================================================
        private CDefs_EjPrinter.EResultCode VerifyPrintoutSignPrv(CPrintoutBase i_oPrintout, WaitHandle i_oStopEvent, out bool o_bSignOK) {
            // Day reports are tried first; any other printout has to be a sale printout to carry a
            // sign.
            CPrintout_DayReport oPrintout_DayReport = i_oPrintout as CPrintout_DayReport;

            string sSign;
            bool bIsDayReport = oPrintout_DayReport != null;
            if (bIsDayReport == true) {
                sSign = oPrintout_DayReport.p_sSign;
            } else {
                CPrintoutBase_Sale oPrintout_SaleBase = i_oPrintout as CPrintoutBase_Sale;
                // Neither kind: no printer call is made, and eOK with o_bSignOK false lets the
                // caller report a failed check rather than a link error.
                if (oPrintout_SaleBase == null) {
                    o_bSignOK = false;
                    return EResultCode.eOK;
                }

                sSign = oPrintout_SaleBase.p_sSign;
            }

            // The flag tells the printer whether the sign belongs to a day report or to a sale
            // printout.
            CDefs_EjPrinter.EResultCode eRetCode_Verify = PrinterCmd_VerifySign_Start(m_oPrinterDriver, bIsDayReport, sSign, i_oStopEvent, out o_bSignOK);
            return eRetCode_Verify;
        }

        // =============================================================================
        public void Brinemex_InitGridColumns(bool i_bSearchActive) {

            // The first call creates four columns (Description, PrintoutType, PrintoutId,
            // PrintoutDateTime) bound to EJ_Printout. Later calls only update the Description
            // column, passing i_bSearchActive where the first call used true.
            if (m_bPrintoutGridInitialized == false) {

                m_bPrintoutGridInitialized = true;

                m_grdPrintouts.SetColumnStyle("Description", "IDS_LABEL_PrintoutGrid__ColumnName_FileDesc_Text", "", 200, true, true, true, HorizontalAlignment.Left,
                                                             CDataGridTableStyleEx.EDataGridColumnType.crdText,
                                                             "EJ_Printout", "Description", true, "", false /* default */, "", "", "",
                                                             false, "", "", "", 0);

                m_grdPrintouts.SetColumnStyle("PrintoutType", "IDS_LABEL_PrintoutGrid__ColumnName_PrintoutType_Text", "", 120, true, true, true, HorizontalAlignment.Left,
                                                              CDataGridTableStyleEx.EDataGridColumnType.crdText,
                                                              "EJ_Printout", "PrintoutType", true, "", false /* default */, "", "", "",
                                                              false, "", "", "", 0);

                m_grdPrintouts.SetColumnStyle("PrintoutId", "IDS_LABEL_PrintoutGrid__ColumnName_PrintoutId_Text", "", 60, true, true, true, HorizontalAlignment.Right,
                                                            CDataGridTableStyleEx.EDataGridColumnType.crdText,
                                                            "EJ_Printout", "PrintoutId", true, "", false /* default */, "", "", "",
                                                            false, "", "", "", 0);

                // The date column type makes the format string apply; the other three columns use
                // plain text.
                m_grdPrintouts.SetColumnStyle("PrintoutDateTime", "IDS_LABEL_PrintoutGrid__ColumnName_PrintoutDateTime_Text", "", 120, true, true, true, HorizontalAlignment.Right,
                                                                  CDataGridTableStyleEx.EDataGridColumnType.crdDateFormat,
                                                                  "EJ_Printout", "PrintoutDateTime", true, "", false /* default */, "yyyy-MM-dd HH:mm:ss", "", "",
                                                                  false, "", "", "", 0);
            } else {
                m_grdPrintouts.UpdateColumnStyle("Description", "IDS_LABEL_PrintoutGrid__ColumnName_FileDesc_Text", "", 200, true, true, i_bSearchActive, HorizontalAlignment.Left,
                                                                CDataGridTableStyleEx.EDataGridColumnType.crdText,
                                                                "EJ_Printout", "Description", true, "", false /* default */, "", "", "",
                                                                false, "", "", "", 0);
            }

            // Styles take effect only after ApplyColumnStyles. The settings after it are reapplied
            // on every call: read-only, no deletion, hidden caption, and sorting enabled,
            // ascending on the current view.
            m_grdPrintouts.ApplyColumnStyles();
            m_grdPrintouts.p_bReadOnly = true;
            m_grdPrintouts.p_bBrowser = true;
            m_grdPrintouts.p_bCaptionVisible = false;
            m_grdPrintouts.p_bEnableSorting = true;
            m_grdPrintouts.p_bAllowDelete = false;
            m_grdPrintouts.p_eSortMode = CControlsExEnum.EDataGridSortMode.eCurrentViewAscending;
        }
    }
}
