/*
 * Hosts the main electronic-journal viewer window: a tree of printers and day files, a grid of
 * printouts, a text preview, and filter, search, verification and report actions. The constructor
 * builds one shared printout dataset, then the filter, the UID object and the CLogic that drive
 * it, and hands the designer-created tree and grid to CLogic. After the form is shown, a worker
 * thread resolves the root path, reads disc data and history through CLogic, and then runs grid
 * setup on the UI thread. Selecting a tree node loads that printer's or day file's data on a
 * worker thread when it is not yet loaded, then refreshes the filter and the preview. Worker
 * threads are started through m_thReadDataThread under p_oLockThreadObject, and controls are
 * disabled while they run. The last selected serial, day and label are kept as the key for later
 * refreshes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using System.IO;

using Telviro.Interfaces.Common.Components.Messages;
using Telviro.Interfaces.Common.Base.Utils;
using Telviro.Common.CommonControls.Controls;
using Telviro.Common.Components.Messages;
using Telviro.Common.Base.Utils;

using Telviro.Ej.EjViewer2.Controls;
using Telviro.Ej.EjViewer2.Defs_EjViewer;
using Telviro.Ej.EjViewer2.Objects;
using Telviro.Ej.EjViewer2.Objects.Printouts;

using Telviro.Ej.EjViewerCommon.Defs_EjCommon;

namespace Telviro.Ej.EjViewer2.Forms
{
    /// <summary>
    /// Класс, реализующий опетаивный вид и блоку функций по работе с заданийми - списки, просмотры и т.д.
    /// </summary>
    public class CMainWnd : CEJForm_AsyncRead
    {
        #region FIELDS

        /// <summary>
        /// Format of the journal data. With the old format the printout-verify button starts
        /// disabled and CD verification runs VerifyData_OldFormat on a worker thread instead of
        /// opening CCDVerifyForm.
        /// </summary>
        private readonly CDefs_EjViewer.EFormatVersion m_eFormatVersion;
        /// <summary>
        /// Path passed in at start-up. GetRootPath treats empty as the current directory, a folder
        /// as itself, and a file as its containing folder.
        /// </summary>
        private readonly string m_sInitIndexPath;
        private readonly bool m_bIsRunningFromCdromDrive;
        private readonly IApplicationLogCore m_oApplicationLogCore;
        private readonly dsPrintout m_dsMainDataSet;
        private readonly CPrintoutFilter m_oPrintoutFilter;
        private readonly CUID_EjViewer m_oUIDEjViewer;
        /// <summary>
        /// Not readonly because DisposePrv disposes it and sets it to null.
        /// </summary>
        private CLogic m_oLogic;
        /// <summary>
        /// Key of the last tree selection, passed to RefreshPrintoutsView and CancelSearch.
        /// Selecting a printer stores its serial with day 0 and a null label.
        /// </summary>
        private string m_sLastSerial;
        private int m_nLastDayNumber;
        private string m_sLastLabel;
        /// <summary>
        /// Characters per line of the text currently in the preview, -1 when nothing is selected.
        /// OnPrint passes it to the print controller.
        /// </summary>
        private int m_nCharsPerLine;
        /// <summary>
        /// Created unsignalled and passed to the printer control and to every verification and
        /// report call. No code in this form ever sets it.
        /// </summary>
        private readonly ManualResetEvent m_oStopEvent;
        private readonly CApplicationLog m_oAppLog;
        /// <summary>
        /// Disc info filled by ReadCDData. OnShowCDInfo uses it when no day file is selected, and
        /// OnCDVerify reads its label.
        /// </summary>
        private CCDInfo m_oCurrentCDInfo;
        /// <summary>
        /// Root path resolved at start-up, shown as the status text whenever the controls are
        /// re-enabled.
        /// </summary>
        private string m_sRootPath;
        /// <summary>
        /// Set to true in ReadCDData and passed on to the search and period-report forms.
        /// </summary>
        private bool m_bLazyLoad;
        /// <summary>
        /// Last search-active value reported by the filter. SearchActiveChanged compares against it
        /// so the layout changes only on a real transition.
        /// </summary>
        private bool m_bSearchFilterActive;

        private IContainer components;
        private SplitContainer m_scMain;
        private SplitContainer m_scLeft;
        private SplitContainer m_scData;
        private CCDContentTreeView m_oCdContent;
        private RichTextBox m_txtPrintoutsView;
        private CheckBox m_chkShowAllPrinouts;
        private Button m_btnFilter;
        private SplitContainer m_scPrintoutsPreview;
        private Button m_btnPrint;
        private CheckBox m_chkFilter;
        private Button m_btnSearch;
        private Button m_btnStats;
        private Button m_btnShowHistory;
        private Button m_btnPrintReport;
        private Button m_btnPrintoutVerify;
        private SplitContainer m_scCDView;
        private Button m_btnVerifyDayChecksum;
        private Button m_btnShowCDInfo;
        private SplitContainer m_scAllData;
        private CPrintoutGrid m_grdPrintouts;
        private Panel m_pnlSearchResults;
        private Label m_lblSearch;
        private Button m_btnSearchCancel;
        private CPrinterControl m_oPrinterControl;

        /// <summary>
        /// Applied on every preview fill, replacing the 8-point designer font with 9-point Courier
        /// New so the fixed-width printout columns line up.
        /// </summary>
        private readonly Font def_oPrintoutFont = new Font("Courier New", 9f);
        private readonly CResouceManager_EjViewer m_oResourceManager = new CResouceManager_EjViewer();

        #endregion

        #region INIT
        /// <summary>
        /// Конструктор для дизайнера необходим, иначе дизайнер возможно работать с CEJForm_AsyncRead нельзя
        /// </summary>
        public CMainWnd()
        {
            // Builds only the designer layout; none of the data objects are created here.
            InitializeComponent();
        }

        /// <summary>
        /// Конструктор класса.
        /// </summary>
        /// <param name="i_eFormatVersion">Формат ЭЖ.</param>
        /// <param name="i_sInitIndexPath">Строка, содержащая путь до каталога с индексом или до файла index.xml</param>
        /// <param name="i_bIsRunningFromCDROMDrive">
        /// Флаг эмулирующий запуск из CDROM диска.
        /// Необходим для отладки, когда фактический запуск программы из каталога "EJViewer2_full_windows.zip (дата_созданаия)\EJViewer2",
        /// а данные расположены в отдельном каталоге от рабочего.</param>
        /// <param name="i_oExceptionFilter">Фильтр исключений.</param>
        /// <param name="i_oMessageChannel">Для межформенной коммуникации.</param>
        /// <param name="i_oApplicationLogCore">Объект для логгирования действий пользователя и программы</param>
        public CMainWnd(CDefs_EjViewer.EFormatVersion i_eFormatVersion,
                        string i_sInitIndexPath,
                        bool i_bIsRunningFromCDROMDrive,
                        IExceptionFilter i_oExceptionFilter,
                        IMessageChannel i_oMessageChannel,
                        IApplicationLogCore i_oApplicationLogCore)
            : base(i_oExceptionFilter, i_oMessageChannel, i_oApplicationLogCore, true)
        {
            // Order matters below: InitializeComponent must run before InitControl and
            // RegisterControls, because those calls use controls the designer creates.
            m_eFormatVersion = i_eFormatVersion;
            m_oAppLog = new CApplicationLog(m_oResourceManager.p_oResourceManager, i_oApplicationLogCore, "EJViewer2", "Main");

            m_oStopEvent = new ManualResetEvent(false);

            m_sInitIndexPath = i_sInitIndexPath;
            m_bIsRunningFromCdromDrive = i_bIsRunningFromCDROMDrive;
            m_oApplicationLogCore = i_oApplicationLogCore;

            // Single dataset shared by the filter, the UID object and the preview helpers, so all
            // of them see the same rows.
            m_dsMainDataSet = new dsPrintout(i_oMessageChannel, m_oAppLog);
            // Runs before InitializeComponent, so the base form settings are applied before the
            // designer layout.
            SetControlsPropertyPrv();
            InitializeComponent();

            m_oPrintoutFilter = new CPrintoutFilter(m_dsMainDataSet, m_eFormatVersion);
            // The filter calls back when search results replace or restore the data, switching the
            // layout into or out of search mode.
            m_oPrintoutFilter.p_delSearchActive += SearchActiveChanged;

            m_oUIDEjViewer = new CUID_EjViewer(m_oApplicationLogCore, m_dsMainDataSet, m_eFormatVersion);
            // CLogic receives the UID object, so reading, verification and grid binding all work
            // on the same dataset.
            m_oLogic = new CLogic(m_oUIDEjViewer, m_oApplicationLogCore, p_oExceptionFilter, p_oMessageChannel);
            m_oPrinterControl.InitControl(m_oLogic, m_oStopEvent);
            // The printer control's verify action and port-state change are routed back to this
            // form.
            m_oPrinterControl.p_delVerifyAction += OnCDVerify;
            m_oPrinterControl.p_delPortStateChanged += OnPortStateChanged;

            // Hands the tree and the grid to CLogic, which fills and binds them when data is read.
            m_oLogic.RegisterControls(m_oCdContent, m_grdPrintouts);

            // Must follow CLogic creation, because it reads p_bPortOpened through m_oLogic.
            CTor_InitControls();
        }

        private void SetControlsPropertyPrv()
        {
            this.SetControlsProperty(400, 440);
        }


        protected override void OnShown(EventArgs i_oArgs)
        {
            base.OnShown(i_oArgs); // @important This call required!

            // The thread field is assigned under the same lock the loader threads hold, so a start
            // never overlaps a running load.
            lock (p_oLockThreadObject)
            {
                // OnShowPrv runs off the UI thread; it reads disc data and then marshals grid
                // setup back to the UI thread.
                m_thReadDataThread = new Thread(OnShowPrv);
                m_thReadDataThread.Start();
            }
        }
        #endregion

        #region PRIVATE_PROPERTY

        private bool p_bPortOpened
        {
            // Taken from CLogic on each read. It gates the verify buttons and the port suffix in
            // the window title.
            get { return m_oLogic.p_bPortOpened; }
        }

        private bool p_bFilterEnabled
        {
            // The filter check box itself is the filter-enabled state; setting it raises
            // OnFilter_CheckedChanged.
            get { return m_chkFilter.Checked; }
            set { m_chkFilter.Checked = value; }
        }

        #endregion

        #region THREAD_METHODS

        /// <summary>
        /// Runs on the start-up worker thread. A bad root path shows an error and closes the
        /// window. A disc-read error closes the window only when CLogic sets l_bNeedClose. A
        /// history-read error is only shown.
        /// </summary>
        private void ReadCDData(CDefs_EjCommon.DSetProgressCallBack i_delProgressCallback)
        {
            bool l_bSignaturesOK;
            string l_sPath;
            var l_oResult = GetRootPath(out l_sPath);
            if (l_oResult != null)
            {
                p_oMessageChannel.ShowMessage(l_oResult);
                ClosePrv();
                return;
            }

            // The resolved root also becomes the status text, and SetControlsStatePrv restores it
            // after each load.
            m_sRootPath = p_sStatus = l_sPath;
            // Lazy loading is always requested; whether the signatures are OK comes back in
            // l_bSignaturesOK and is not used here.
            m_bLazyLoad = true;

            bool l_bNeedClose;
            l_oResult = m_oLogic.ReadCDData(l_sPath, null, true, m_bLazyLoad, i_delProgressCallback,
                                                      out m_oCurrentCDInfo, out l_bNeedClose, out l_bSignaturesOK);
            if (l_oResult != null)
            {
                p_oMessageChannel.ShowMessage(l_oResult);
                if (l_bNeedClose)
                {
                    ClosePrv();
                    return;
                }
            }

            // History is still read after a disc-read error that did not require closing.
            l_oResult = m_oLogic.ReadHistory(l_sPath, i_delProgressCallback);
            if (l_oResult != null)
            {
                p_oMessageChannel.ShowMessage(l_oResult);
            }
        }

        /// <summary>
        /// Thread entry for a printer load; the object parameter matches ParameterizedThreadStart.
        /// The lock is held for the whole load, and the thread field is cleared at the end so a
        /// later selection can start a new load.
        /// </summary>
        private void LoadPrinterData(Object i_oPrinter)
        {
            lock (p_oLockThreadObject)
            {
                CPrinter l_oPrinter = i_oPrinter as CPrinter;
                LoadPrinterDataPrv(l_oPrinter);
                m_thReadDataThread = null;
            }
        }

        /// <summary>
        /// Shared by LoadPrinterData and VerifyData_OldFormat, and both already hold the thread
        /// lock. A null printer only clears the thread field.
        /// </summary>
        private void LoadPrinterDataPrv(CPrinter i_oPrinter)
        {
            if (i_oPrinter == null)
            {
                m_thReadDataThread = null;
                return;
            }

            // Controls are disabled and the grid unbound before loading, so the user cannot act
            // on, and the grid does not show, rows that are being replaced.
            SetControlsState(false);
            m_oLogic.UnbindDataSourceFromControls();

            // Progress goes to SetProgressValue. A load error is shown, but rebinding and the view
            // refresh still run.
            var l_oResult = i_oPrinter.LoadData(SetProgressValue);
            if (l_oResult != null)
            {
                p_oMessageChannel.ShowMessage(l_oResult);
            }

            // Rebinding happens only when CLogic reports that it is needed.
            if (m_oLogic.p_bBindDataSourceRequired)
            {
                m_oLogic.BindDataSource();
            }

            // On a worker thread InvokeRequired is true, so the filter and preview refresh runs
            // synchronously on the UI thread before the controls are re-enabled.
            if (InvokeRequired)
            {
                Invoke(new DSimpleCallBack(AfterItemSelect_Prv));
            }

            SetControlsState(true);
        }

        /// <summary>
        /// Same flow as the printer load, but for one day file, and a load error closes the window.
        /// </summary>
        private void LoadFileItemData(Object i_oFileItem)
        {
            lock (p_oLockThreadObject)
            {
                CFileItem l_oItem = i_oFileItem as CFileItem;
                if (l_oItem == null)
                {
                    m_thReadDataThread = null;
                    return;
                }

                SetControlsState(false);
                m_oLogic.UnbindDataSourceFromControls();

                CMessage l_oResult = l_oItem.LoadData();
                if (l_oResult != null)
                {
                    p_oMessageChannel.ShowMessage(l_oResult);
                    ClosePrv();
                    // This early return skips re-enabling the controls and clearing the thread
                    // field; the window is closing at this point.
                    return;
                }

                if (m_oLogic.p_bBindDataSourceRequired)
                {
                    m_oLogic.BindDataSource();
                }

                if (InvokeRequired)
                {
                    Invoke(new DSimpleCallBack(AfterItemSelect_Prv));
                }

                SetControlsState(true);
                m_thReadDataThread = null;
            }
        }

        /// <summary>
        /// Runs on a worker thread started by OnCDVerify. It asks for confirmation, naming the
        /// printer serial, and does nothing else unless the answer is yes.
        /// </summary>
        private void VerifyData_OldFormat()
        {
            lock (p_oLockThreadObject)
            {
                SetControlsState(false);

                CMessage_Question_Common l_oMsgQuestion = new CMessage_Question_Common("IDS_VerifyData_OldFormat_StartQuestion", m_oPrinterControl.p_sPrinterSerial);
                var l_eResult = p_oMessageChannel.ShowMessage(l_oMsgQuestion);
                if (l_eResult == EMessageResponse.eYES)
                {
                    // The matching printer's data is loaded first, when it is not yet in memory,
                    // so the verification has it available.
                    var l_oPrinterToCheck = m_oLogic.FindPrinter(m_oPrinterControl.p_sPrinterModel, m_oPrinterControl.p_sPrinterSerial);
                    if (l_oPrinterToCheck != null && l_oPrinterToCheck.IsLoadDataRequired())
                    {
                        LoadPrinterDataPrv(l_oPrinterToCheck);
                    }

                    var l_oResult = m_oLogic.VerifyData_OldFormat(m_oPrinterControl.p_sPrinterModel,
                                                                  m_oPrinterControl.p_sPrinterSerial,
                                                                  m_oStopEvent, SetProgressValue);
                    // A null result means success, so it is replaced by an info message naming the
                    // serial, and one message is always shown.
                    if (l_oResult == null)
                    {
                        l_oResult = new CMessage_Info_Common("IDS_DataVerify_Sucsess_Serial", m_oPrinterControl.p_sPrinterSerial);
                    }
                    p_oMessageChannel.ShowMessage(l_oResult);
                }
                SetControlsState(true);
                m_thReadDataThread = null;
            }
        }

        #endregion

        #region METHODS

        /// <summary>Выполнить закрытие главного окна программы.</summary>
        private void ClosePrv()
        {
            // Called from worker threads, so it re-enters itself on the UI thread through Invoke;
            // the null argument array suits the parameterless delegate.
            if (InvokeRequired)
            {
                Invoke(new DSimpleCallBack(ClosePrv), null);
                return;
            }

            Close();
        }

        /// <summary>
        /// Проверяет какой path был передан (до папки или до индекса).
        /// </summary>
        /// <param name="o_sRootPath">Root-папка, если был указан конкретный файл - возвращается его папка, если папка - то она же</param>
        /// <returns>Null если все в порядке, сообщение об ошибке если с файлом все плохо</returns>
        private CMessage GetRootPath(out string o_sRootPath)
        {
            // With no start-up path, the full path of the current working directory is used.
            if (string.IsNullOrEmpty(m_sInitIndexPath))
            {
                o_sRootPath = Path.GetFullPath(Environment.CurrentDirectory);
                return null;
            }

            // A relative path is resolved against the current working directory.
            var l_sInitPath = Path.GetFullPath(m_sInitIndexPath);
            var l_bIsFile = File.Exists(l_sInitPath);
            var l_bIsFolder = Directory.Exists(l_sInitPath);
            // A path that exists neither as a file nor as a folder yields an empty root and a
            // file-not-found error.
            if (!l_bIsFile && !l_bIsFolder)
            {
                o_sRootPath = "";
                return new CMessage_Error_FileNotFound(l_sInitPath);
            }

            // The path exists here, so it is either a folder, used as it is, or a file, whose
            // folder is used. For example, a path ending in index.xml gives the folder
            // that holds that file.
            FileAttributes l_eFileAttributes = File.GetAttributes(l_sInitPath);

            // A set Directory attribute means the path is used as the root as it is.
            if ((l_eFileAttributes & FileAttributes.Directory) == FileAttributes.Directory)
            {
                o_sRootPath = l_sInitPath;
                return null;
            }

            o_sRootPath = Path.GetDirectoryName(l_sInitPath);
            return null;
        }

        /// <summary>
        /// Инициализация контролов формы в конструкторе
        /// </summary>
        private void CTor_InitControls()
        {
            // Sets the title and the two verify buttons from the port state. The search-results
            // panel stays hidden until the filter reports an active search.
            UpdateAppDescription();
            UpdateControlsByPortStatus();
            m_pnlSearchResults.Visible = false;

            // This sets only the starting state. IsPrintoutVerifyEnabled, which later recomputes
            // Enabled, does not look at the format.
            if (m_eFormatVersion == CDefs_EjViewer.EFormatVersion.eOld)
            {
                m_btnPrintoutVerify.Enabled = false;
            }
        }

        /// <summary>Обработка команды печати выбранного документа.</summary>
        private void OnPrint(object i_oSender, EventArgs i_oArgs)
        {
            // Prints exactly the preview text, wrapped by the stored characters-per-line value;
            // the controller is disposed when printing returns.
            using (CPrintControler l_oPrintControler = new CPrintControler())
            {
                l_oPrintControler.Print(null, m_nCharsPerLine, m_txtPrintoutsView.Text);
            }
        }

        /// <summary> Вызывается в тот момент когда пользовательский поиск активирует фильтрацию по документам </summary>
        /// <param name="i_bSearchFilterActive">тру если исходные слепки данных были заменены на уже отфильтрованные</param>
        private void SearchActiveChanged(bool i_bSearchFilterActive)
        {
            // Repeated reports of the same state are ignored, so the layout is not redone
            // needlessly.
            if (m_bSearchFilterActive == i_bSearchFilterActive)
            {
                return;
            }

            m_bSearchFilterActive = i_bSearchFilterActive;
            // While search results are active, the tree panel is collapsed and the search banner
            // with its cancel button is shown above the grid.
            m_scData.Panel1Collapsed = i_bSearchFilterActive;
            m_pnlSearchResults.Visible = i_bSearchFilterActive;

            // Grid columns are rebuilt for the search mode or the normal mode.
            m_oLogic.Brinemex_InitGridColumns(i_bSearchFilterActive);

            // Reuses the show-all handler to rebuild the preview for the new grid contents.
            ShowAllPrinouts_CheckedChanged(null, null);
        }

        /// <summary>Отобразить выбранный документа в режиме предпросмотра.</summary>
        private void ShowSelectedPrintoutPreview()
        {
            bool l_bPrintoutEnabled;
            int l_nCharsPerLine;
            string l_sPrintout = GetSelectedPrintoutPreview(out l_bPrintoutEnabled, out l_nCharsPerLine);
            FillPrintoutPreviewList(l_sPrintout, l_nCharsPerLine, l_bPrintoutEnabled);
        }

        /// <summary>
        /// Получить выбранный документ.
        /// </summary>
        /// <param name="o_bPrintEnabled">Разрешена печать документа.</param>
        /// <returns>Документ.</returns>
        private string GetSelectedPrintoutPreview(out bool o_bPrintEnabled, out int o_nCharsPerLine)
        {
            // With no printout selected, a null text is returned and printing is disabled, which
            // leads to the preview being cleared.
            var l_oPrintout = GetSelectedPrintout(out o_nCharsPerLine);
            if (l_oPrintout == null)
            {
                o_bPrintEnabled = false;
                return null;
            }
            o_bPrintEnabled = l_oPrintout.p_bPrintoutEnabled;
            return l_oPrintout.GetPrintoutPreview();
        }


        /// <summary>
        /// Получить выбранный документ.
        /// </summary>
        /// <returns>Документ.</returns>
        private CPrintoutBase GetSelectedPrintout(out int o_nCharsPerLine)
        {
            // Both the no-current-row case and a row that is not an EJ_PrintoutRow yield null with
            // -1 characters per line.
            if (m_grdPrintouts.p_drCurrentRow == null)
            {
                o_nCharsPerLine = -1;
                return null;
            }

            dsPrintout.EJ_PrintoutRow l_oRow = m_grdPrintouts.p_drCurrentRow.Row as dsPrintout.EJ_PrintoutRow;
            if (l_oRow == null)
            {
                o_nCharsPerLine = -1;
                return null;
            }

            o_nCharsPerLine = l_oRow.p_oPrintout.p_nCharsPerLine;
            return l_oRow.p_oPrintout;
        }

        /// <summary>Отобразить все отфилтьтрованные документы.</summary>
        private void ShowAllPrintoutsByFilter()
        {
            // Chooses the text source in order: the filtered dataset when the filter or a search
            // is active, otherwise the selected day file's full printout, otherwise all printouts
            // of the selected printer. With none of these, the text stays null and the preview is
            // cleared.
            bool l_bPrintoutEnabled;
            string l_sPrintout = null;
            int l_nCharsPerLine = -1;

            if (p_bFilterEnabled || m_bSearchFilterActive)
            {
                l_sPrintout = GetPrintoutsToShow(out l_bPrintoutEnabled, out l_nCharsPerLine);
            }
            else
            {
                var l_oFileItem = GetSelectedFileItem();
                if (l_oFileItem != null)
                {
                    l_sPrintout = l_oFileItem.GetFullPrintout();
                    l_bPrintoutEnabled = l_oFileItem.IsPrintoutEnabled();
                    l_nCharsPerLine = l_oFileItem.p_nCharsPerLine;
                }
                else
                {
                    var l_oPrinter = GetSelectedPrinter();
                    // Defaults to print disabled in case no printer is selected.
                    l_bPrintoutEnabled = false;
                    if (l_oPrinter != null)
                    {
                        l_sPrintout = l_oPrinter.GetFullPrintouts(out l_bPrintoutEnabled, out l_nCharsPerLine);
                    }
                }
            }
            FillPrintoutPreviewList(l_sPrintout, l_nCharsPerLine, l_bPrintoutEnabled);
        }

        /// <summary>
        /// Получить документы отфильтрованные по заданному фильтру.
        /// </summary>
        /// <param name="o_bPrintEnabled">Разрешена печать документов.</param>
        /// <returns>Документы.</returns>
        private string GetPrintoutsToShow(out bool o_bPrintEnabled, out int o_nCharsPerLine)
        {
            // Asks the shared dataset for the joined text of the rows that pass the current
            // filter.
            return m_dsMainDataSet.GetPrintoutsToShow(out o_bPrintEnabled, out o_nCharsPerLine);
        }

        /// <summary>
        /// Заполнить список документов для предпросмотра.
        /// </summary>
        /// <param name="i_sData">Печатаемая форма документа.</param>
        /// <param name="i_bPrintEnabled">Разрешена печать документа.</param>
        private void FillPrintoutPreviewList(string i_sData, int i_nCharsPerLine, bool i_bPrintEnabled)
        {
            // Stored on the calling thread; only the text and the print flag are passed across to
            // the UI thread.
            m_nCharsPerLine = i_nCharsPerLine;

            if (m_txtPrintoutsView.InvokeRequired)
            {
                m_txtPrintoutsView.Invoke(new DSimpleCallBack_String_Bool(FillPrintoutPreviewList_Prv), i_sData, i_bPrintEnabled);
            }
            else
            {
                FillPrintoutPreviewList_Prv(i_sData, i_bPrintEnabled);
            }
        }

        private void FillPrintoutPreviewList_Prv(string i_sData, bool i_bPrintEnabled)
        {
            // Null or empty text disables printing whatever the caller allowed, and clears the
            // preview.
            bool l_bEmptyData = string.IsNullOrEmpty(i_sData);

            bool l_bPrintButtonEnabled = l_bEmptyData ? false : i_bPrintEnabled;
            m_btnPrint.Enabled = l_bPrintButtonEnabled;

            if (l_bEmptyData)
            {
                m_txtPrintoutsView.Clear();
                return;
            }

            m_txtPrintoutsView.Text = i_sData;
            m_txtPrintoutsView.Font = def_oPrintoutFont;
            // Caret and scroll are moved back to the top of the new text.
            m_txtPrintoutsView.SelectionStart = 0;
            m_txtPrintoutsView.ScrollToCaret();
        }

        /// <summary>Обработка вызова формы с фильтром печатаемых документов.</summary>
        private void ShowFilterForm()
        {
            // The dialog edits the filter's type-filter object directly. The filter string is
            // captured before the dialog so it can be compared afterwards.
            using (CPrintoutFilterForm l_oPrintoutFilterForm = new CPrintoutFilterForm(p_oExceptionFilter,
                                                                                       p_oMessageChannel,
                                                                                       m_oPrintoutFilter.p_oPrintoutTypesFilter))
            {
                string l_sPrintoutTypeFilter = m_oPrintoutFilter.p_oPrintoutTypesFilter.GetPrintoutTypeFilter();

                var l_eResult = l_oPrintoutFilterForm.ShowDialog();

                // Cancel keeps whatever the dialog already changed, but no refresh is done.
                if (l_eResult != DialogResult.OK)
                {
                    return;
                }

                string l_sPrintoutTypeFilterNew = m_oPrintoutFilter.p_oPrintoutTypesFilter.GetPrintoutTypeFilter();

                if (l_sPrintoutTypeFilterNew == l_sPrintoutTypeFilter)
                {
                    // Если данные не изменились, то ничего не заполняем.
                    return;
                }

                bool l_bSomethingInChanged;
                // Refreshes only when the dialog returned OK and the type filter string actually
                // changed; the changed flag is not used.
                m_oPrintoutFilter.RefreshPrintoutFilter(p_bFilterEnabled, out l_bSomethingInChanged);
            }
        }

        private void DisposePrv()
        {
            // Called on every Dispose. m_oLogic is set to null so that a repeated call skips it,
            // while the UID object and the grid are disposed each time.
            m_oUIDEjViewer.Dispose();
            m_grdPrintouts.Dispose();
            if (m_oLogic != null)
            {
                m_oLogic.Dispose();
                m_oLogic = null;
            }
        }

        private CFileItem GetSelectedFileItem()
        {
            TreeNode l_oNode = m_oCdContent.SelectedNode;
            if (l_oNode == null)
            {
                return null;
            }

            // A node counts only when its Tag is an ITreeElement, and is returned only when it is
            // a CFileItem; printer nodes give null.
            ITreeElement l_oTreeElement = l_oNode.Tag as ITreeElement;
            if (l_oTreeElement == null)
            {
                return null;
            }

            return l_oNode.Tag as CFileItem;
        }

        private CPrinter GetSelectedPrinter()
        {
            TreeNode l_oNode = m_oCdContent.SelectedNode;
            if (l_oNode == null)
            {
                return null;
            }

            ITreeElement l_oTreeElement = l_oNode.Tag as ITreeElement;
            if (l_oTreeElement == null)
            {
                return null;
            }

            // A printer node returns its own printer; a day-file node returns the printer that
            // owns that file.
            CPrinter l_oCPrinter = l_oNode.Tag as CPrinter;
            if (l_oCPrinter != null)
            {
                return l_oCPrinter;
            }

            var l_oFileItem = GetSelectedFileItem();
            if (l_oFileItem == null)
            {
                return null;
            }

            return l_oFileItem.p_oParentPrinter;
        }

        private void AfterCDContentSelect(object i_oSender, TreeViewEventArgs i_oArgs)
        {
            // The day-checksum button is recomputed for every selection, before any loading
            // starts.
            m_btnVerifyDayChecksum.Enabled = IsDayChecksumVerifyEnabled();

            CFileItem l_oFileItem = GetSelectedFileItem();
            if (l_oFileItem == null)
            {
                var l_oPrinter = GetSelectedPrinter();
                if (l_oPrinter == null)
                {
                    return;
                }
                m_sLastSerial = l_oPrinter.p_sSerial;
                // A printer selection has no single day, so day 0 and a null label become the
                // refresh key.
                m_nLastDayNumber = 0;
                m_sLastLabel = null;

                // Already-loaded data is refreshed at once on the UI thread without starting a
                // thread.
                if (l_oPrinter.IsLoadDataRequired() == false)
                {
                    AfterItemSelect_Prv();
                    return;
                }

                // While another load or verification runs, the selection is not loaded and the
                // view is not refreshed for it.
                if (p_bReadDataThread_IsAlive)
                {
                    return;
                }
                // The printer is handed to LoadPrinterData as the thread argument.
                m_thReadDataThread = new Thread(LoadPrinterData);
                m_thReadDataThread.Start(l_oPrinter);
            }
            else
            {
                m_sLastSerial = l_oFileItem.p_sSerial;
                m_nLastDayNumber = l_oFileItem.p_nDayNumber;
                m_sLastLabel = l_oFileItem.p_sLabel;

                // A day file that is already loaded is shown at once.
                if (l_oFileItem.p_bLoaded)
                {
                    AfterItemSelect_Prv();
                    return;
                }

                if (p_bReadDataThread_IsAlive)
                {
                    return;
                }
                m_thReadDataThread = new Thread(LoadFileItemData);
                m_thReadDataThread.Start(l_oFileItem);
            }
        }

        private void AfterItemSelect_Prv()
        {
            bool l_bFilterChanged;
            // Always runs on the UI thread, either called directly from the selection handler or
            // through Invoke from a loader thread.
            m_oPrintoutFilter.RefreshPrintoutsView(p_bFilterEnabled, m_sLastSerial, m_nLastDayNumber, m_sLastLabel, out l_bFilterChanged);
            // With "show all" checked the whole filtered text is redrawn; otherwise the preview
            // changes only when the refresh reports a changed filter.
            if (p_bShowAllPrintouts)
            {
                ShowAllPrintoutsByFilter();
            }
            else if (l_bFilterChanged)
            {
                SelectedPrintoutChangedPrv();
            }
        }

        /// <summary>
        /// Получить / установить флаг определяющий отображать все документы попадающие под заданный фильтр либо только документ, выбранный в списке.
        /// </summary>
        private bool p_bShowAllPrintouts
        {
            get { return m_chkShowAllPrinouts.Checked; }
            set { m_chkShowAllPrinouts.Checked = value; }
        }

        /// <summary>Обработка выбора в списке документов.</summary>
        private void SelectedPrintoutChanged(object i_oSender, EventArgs i_oArgs)
        {
            SelectedPrintoutChangedPrv();
        }

        /// <summary>Обработка выбора в списке документов.</summary>
        private void SelectedPrintoutChangedPrv()
        {
            // The verify button is recomputed on every row change, but the preview follows the row
            // only in single-printout mode.
            m_btnPrintoutVerify.Enabled = IsPrintoutVerifyEnabled();

            if (p_bShowAllPrintouts) { return; }
            ShowSelectedPrintoutPreview();
        }

        /// <summary>Обработка сортировки документов в списке формы просмотра данных ЭЖ.</summary>
        private void OnPrintoutsSortOrderChanged(object i_oSender, string i_sColumm, bool i_bAscending, EventArgs i_oArgs)
        {
            // The sort column and direction are ignored; the preview is rebuilt the same way the
            // show-all check box rebuilds it.
            ShowAllPrinouts_CheckedChanged(i_oSender, i_oArgs);
        }

        /// <summary>Определяет нужно ли разрешить проверку документа.</summary>
        /// <returns>
        /// true - необходимо разрешить проверку документа, 
        /// false - необходимо запретить проверку документа.
        /// </returns>
        private bool IsPrintoutVerifyEnabled()
        {
            // Requires an open port, a current grid row and a matching model. For example, a
            // printout of one model while a printer of another model is connected gives false.
            bool l_bIsPrintoutVerifyEnabled = (p_bPortOpened) && (m_grdPrintouts.p_drCurrentRow != null);
            if (l_bIsPrintoutVerifyEnabled == false)
            {
                return false;
            }

            int l_nCharsPerLine;
            CPrintoutBase l_oPrintout = GetSelectedPrintout(out l_nCharsPerLine);
            if (l_oPrintout == null)
            {
                return false;
            }

            return (l_oPrintout.p_sModel == m_oPrinterControl.p_sPrinterModel);
        }

        private bool IsSignVerifyEnabled()
        {
            int l_nCharsPerLine;
            CPrintoutBase l_oPrintout = GetSelectedPrintout(out l_nCharsPerLine);
            if (l_oPrintout == null)
            {
                return false;
            }

            // Only sales receipts, sales invoices and daily reports qualify; any other type, or no
            // selection, gives false.
            if (l_oPrintout.p_ePrintoutType == CDefs_EjViewer.EPrintoutType.eSale_RCPT ||
                l_oPrintout.p_ePrintoutType == CDefs_EjViewer.EPrintoutType.eSale_INV ||
                l_oPrintout.p_ePrintoutType == CDefs_EjViewer.EPrintoutType.eReport_DAY)
            {
                return true;
            }

            return false;
        }

        /// <summary>Определяет нужно ли разрешить проверку контрольной суммы дня.</summary>
        /// <returns>true - разрешить, false - запретить.</returns>
        private bool IsDayChecksumVerifyEnabled()
        {
            // Requires an open port, a selected day file, and both the model and the serial
            // matching the connected printer; selecting a printer node gives false.
            if (p_bPortOpened == false)
            {
                return false;
            }

            CFileItem l_oFileItem = GetSelectedFileItem();
            if (l_oFileItem == null)
            {
                return false;
            }

            return (l_oFileItem.p_sModel == m_oPrinterControl.p_sPrinterModel) &&
                   (l_oFileItem.p_sSerial == m_oPrinterControl.p_sPrinterSerial);
        }
        #endregion

        #region EVENTHANDLERS

        private void ShowAllPrinouts_CheckedChanged(object i_oSender, EventArgs i_oArgs)
        {
            // Shows either every printout passing the filter or only the selected one.
            if (p_bShowAllPrintouts)
            {
                ShowAllPrintoutsByFilter();
                return;
            }
            ShowSelectedPrintoutPreview();
        }

        private void m_btnFilter_Click(object i_oSender, EventArgs i_oArgs)
        {
            ShowFilterForm();
        }

        private void OnFilter_CheckedChanged(object i_oSender, EventArgs i_oArgs)
        {
            // The filter-settings button is usable only while the filter is on.
            m_btnFilter.Enabled = p_bFilterEnabled;
            bool l_bSomethingInChanged;
            // Filtering is applied or removed on the shared dataset before the preview is rebuilt.
            m_oPrintoutFilter.RefreshPrintoutFilter(p_bFilterEnabled, out l_bSomethingInChanged);
            if (p_bShowAllPrintouts)
            {
                ShowAllPrintoutsByFilter();
                return;
            }
            ShowSelectedPrintoutPreview();
        }

        private void OnSearch(object i_oSender, EventArgs i_oArgs)
        {
            // The filter is switched off before the search, which raises its change handler, so
            // the search form receives false.
            bool l_bWasFilterEnabled = p_bFilterEnabled;
            p_bFilterEnabled = false;

            using (CSearchForm l_oForm = new CSearchForm(p_oExceptionFilter, p_oMessageChannel, m_oApplicationLogCore, m_oLogic, m_oPrintoutFilter, p_bFilterEnabled, m_bLazyLoad))
            {
                var l_eResult = l_oForm.ShowDialog();
                // On cancel the filter stays switched off, because it is restored only after OK.
                if (l_eResult != DialogResult.OK) { return; }

                // Restoring the check box raises OnFilter_CheckedChanged again when the value
                // changes, which reapplies the filter.
                p_bFilterEnabled = l_bWasFilterEnabled;

                SelectedPrintoutChanged(i_oSender, i_oArgs);
            }
        }

        private void CMainWnd_Shown(object i_oSender, EventArgs i_oArgs)
        {
        }

        private void m_btnStats_Click(object i_oSender, EventArgs i_oArgs)
        {
            using (CStatsWnd l_oStatsForm = new CStatsWnd(p_oExceptionFilter, p_oMessageChannel, m_oUIDEjViewer))
            {
                // Statistics are computed for the current printout-type filter just before the
                // dialog opens.
                m_oUIDEjViewer.UpdateStats_ForCurrentPrintoutView(m_oPrintoutFilter.p_oPrintoutTypesFilter.GetPrintoutTypeFilter());
                l_oStatsForm.ShowDialog();
            }
        }

        private void m_btnShowHistory_Click(object i_oSender, EventArgs i_oArgs)
        {
            using (CHistoryForm l_oForm = new CHistoryForm(p_oExceptionFilter, p_oMessageChannel, m_oUIDEjViewer))
            {
                l_oForm.ShowDialog();
            }
        }

        private void m_btnSearchCancel_Click(object i_oSender, EventArgs i_oArgs)
        {
            bool l_bSomethingInChanged;
            // Passes the last selection key, so the filter can rebuild the view for that printer
            // or day; the changed flag is not used.
            m_oPrintoutFilter.CancelSearch(p_bFilterEnabled, m_sLastSerial, m_nLastDayNumber, m_sLastLabel, out l_bSomethingInChanged);
        }

        private void m_btnPrintReport_Click(object i_oSender, EventArgs i_oArgs)
        {
            using (CPeriodReportForm l_oPeriodReportForm = new CPeriodReportForm(p_oExceptionFilter, p_oMessageChannel, m_oLogic, m_oStopEvent, m_bLazyLoad))
            {
                l_oPeriodReportForm.ShowDialog();
            }
        }

        private void UpdateSerialPortsCombo(object i_oSender, EventArgs i_oArgs)
        {
            // Reloads the serial-port table in the shared dataset.
            m_dsMainDataSet.EJ_SerialPortInfo.UpdateTableData();
        }

        private void UpdateControlsByPortStatus()
        {
            // Both verify buttons depend on the port state, so both are recomputed when it
            // changes.
            m_btnPrintoutVerify.Enabled = IsPrintoutVerifyEnabled();
            m_btnVerifyDayChecksum.Enabled = IsDayChecksumVerifyEnabled();
        }

        private string GetMainAppDescription()
        {
            string l_sMainAppDescription;
            string l_sMainAppVersion = Application.ProductVersion;

            bool l_bIsDevVersion;
            string[] l_ProductVersionParts = l_sMainAppVersion.Split('.');

            if (l_ProductVersionParts.Length == 4)
            {
                int l_nLastPart = Convert.ToInt32(l_ProductVersionParts[3]);
                l_bIsDevVersion = (l_nLastPart > 0);
            }
            else
            {
                l_bIsDevVersion = false;
            }

            if (l_bIsDevVersion)
            {
                l_sMainAppDescription = string.Format(m_oResourceManager.GetResourceString("IDS_CAP_AppName_DevVersion"), l_sMainAppVersion);
            }
            else
            {
                l_sMainAppDescription = string.Format(m_oResourceManager.GetResourceString("IDS_CAP_AppName"), l_sMainAppVersion);
            }

            return l_sMainAppDescription;
        }

        private void UpdateAppDescription()
        {
            string l_sMainAppDescription = GetMainAppDescription();
            // With an open port, the serial-port configuration is appended in brackets to the
            // title.
            if (p_bPortOpened == true)
            {
                l_sMainAppDescription += string.Format(" [{0}]", m_oLogic.p_oSerialPortConfig);
            }
            this.Text = l_sMainAppDescription;
        }

        private void m_btnPrintoutVerify_Click(object i_oSender, EventArgs i_oArgs)
        {
            int l_nCharsPerLine;
            CPrintoutBase l_oPrintout = GetSelectedPrintout(out l_nCharsPerLine);
            if (l_oPrintout == null) { return; }

            // A null result means success and is replaced by an info message, so one message is
            // always shown.
            var l_oResult = m_oLogic.VerifyPrintout(l_oPrintout, m_oStopEvent);
            if (l_oResult == null)
            {
                l_oResult = new CMessage_Info_Common("IDS_PrintoutVerify_Sucsess");
            }
            p_oMessageChannel.ShowMessage(l_oResult);
            ShowAllPrinouts_CheckedChanged(i_oSender, i_oArgs); // refresh Grid
        }

        /// <summary>
        /// Обработчик нажатия на кнопку "Проверка суммы дня".
        /// </summary>
        /// <param name="i_oSender">Объект, инициировавший события.</param>
        /// <param name="i_oArgs">Агрументы события.</param>
        private void OnVerifyDayChecksum(object i_oSender, EventArgs i_oArgs)
        {
            var l_oFileItem = GetSelectedFileItem();
            if (l_oFileItem == null)
            {
                return;
            }

            // Checks the selected day file's checksum through CLogic; a printer selection returns
            // without doing anything.
            var l_oResult = m_oLogic.VerifyFileItemDataChecksum(l_oFileItem, m_oStopEvent);
            if (l_oResult == null)
            {
                l_oResult = new CMessage_Info_Common("IDS_DayChecksumVerify_Sucsess");
            }
            p_oMessageChannel.ShowMessage(l_oResult);
        }


        private void OnShowCDInfo(object i_oSender, EventArgs i_oArgs)
        {
            CCDInfo l_oCDInfo;
            var l_oSelectedFileItem = GetSelectedFileItem();
            // A selected day file uses its own disc info and does nothing when it has none.
            // Otherwise, for a printer or for no selection, the disc read at start-up is shown.
            if (l_oSelectedFileItem != null)
            {
                l_oCDInfo = l_oSelectedFileItem.p_oCdInfo;
                if (l_oCDInfo == null) { return; }
            }
            else
            {
                l_oCDInfo = m_oCurrentCDInfo;
            }

            using (CCDInfoForm l_oCdInfoForm = new CCDInfoForm(p_oExceptionFilter, p_oMessageChannel, l_oCDInfo))
            {
                l_oCdInfoForm.ShowDialog();
            }
        }

        private void OnCDVerify(object i_oSender, EventArgs i_oArgs)
        {
            // Old-format verification runs on a worker thread, and only when no other thread is
            // running; the loop body returns at once, so it acts as a single check.
            if (m_eFormatVersion == CDefs_EjViewer.EFormatVersion.eOld)
            {
                while (p_bReadDataThread_IsAlive)
                {
                    return;
                }
                m_thReadDataThread = new Thread(VerifyData_OldFormat);
                m_thReadDataThread.Start();
            }
            else
            {
                // New-format verification opens a modal form with the start-up disc label and the
                // connected printer's model and serial.
                string l_sLabel = m_oCurrentCDInfo.p_sLabel;
                using (CCDVerifyForm l_oForm = new CCDVerifyForm(p_oExceptionFilter, p_oMessageChannel, m_oLogic,
                                                                 l_sLabel, m_oPrinterControl.p_sPrinterModel,
                                                                 m_oPrinterControl.p_sPrinterSerial, m_oStopEvent))
                {
                    l_oForm.ShowDialog();
                }
            }
        }
        #endregion

        #region THREAD_HANDLERS

        /// <summary>
        /// Обработчик события, сработавшего после отображения формы
        /// </summary>
        private void OnShowPrv()
        {
            // Start-up read sequence: disable the controls, read the disc and history, set up the
            // grid on the UI thread, then re-enable the controls and clear the thread field.
            SetControlsState(false);

            ReadCDData(SetProgressValue);

            // On this worker thread InvokeRequired is true, so grid setup finishes before the
            // controls come back.
            if (InvokeRequired)
            {
                Invoke(new DSimpleCallBack(LoadAndRefreshPrintoutsView));
            }

            SetControlsState(true);
            m_thReadDataThread = null;
        }

        private void LoadAndRefreshPrintoutsView()
        {
            // The grid is set up before its events are subscribed, so the position and sort
            // handlers fire only once data exists. The initial refresh uses an empty serial, day 0
            // and an empty label.
            m_oLogic.Brinemex_InitPrintoutGrid();

            m_grdPrintouts.p_delCurrentPositionChanged += SelectedPrintoutChanged;
            m_grdPrintouts.p_delSortOrderChanged += OnPrintoutsSortOrderChanged;

            bool l_bSomethingInChanged;
            m_oPrintoutFilter.RefreshPrintoutsView(p_bFilterEnabled, string.Empty, 0, string.Empty, out l_bSomethingInChanged);
        }

        #endregion

        #region OVERRIDES

        /// <summary>Обработка событий по изменению состояния формы.</summary>
        /// <param name="i_bEnable">true - приложение доступно пользователю, false - приложение недоступно.</param>
        protected override void SetControlsStatePrv(bool i_bEnable)
        {
            // Disabling the tree during a load blocks new selections. The print button and the
            // verify buttons are not changed here.
            m_oPrinterControl.Enabled = i_bEnable;
            m_btnPrintReport.Enabled = i_bEnable;
            m_chkShowAllPrinouts.Enabled = i_bEnable;
            m_btnSearch.Enabled = i_bEnable;
            m_btnShowHistory.Enabled = i_bEnable;
            m_btnStats.Enabled = i_bEnable;

            m_chkFilter.Enabled = i_bEnable;
            // The filter-settings button is enabled only when enabling and the filter is on.
            m_btnFilter.Enabled = (!p_bFilterEnabled) ? false : i_bEnable;

            m_oCdContent.Enabled = i_bEnable;

            if (!i_bEnable)
            {
                // While disabled the status shows a fixed reading message; on re-enable it shows
                // the root path and the progress bar resets to 0.
                p_sStatus = "Trwa odczyt danych...";
            }
            else
            {
                p_sStatus = m_sRootPath;
                p_nProgressValue = 0;
            }
        }

        private void OnPortStateChanged(bool i_bPortOpened)
        {
            // Refreshes the verify buttons and the title so the port suffix matches the new state.
            UpdateControlsByPortStatus();
            UpdateAppDescription();
        }

        protected override void Dispose(bool disposing)
        {
            // Designer components are disposed first, then the viewer's own objects, then the base
            // form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            DisposePrv();
            base.Dispose(disposing);
        }

        #endregion

        private void m_btnSignVerify_Click(object i_oSender, EventArgs i_oArgs)
        {
            int l_nCharsPerLine;
            // Verifies the selected printout's signature through CLogic; a null result becomes a
            // success message.
            CPrintoutBase l_oPrintout = GetSelectedPrintout(out l_nCharsPerLine);
            if (l_oPrintout == null) { return; }

            var l_oResult = m_oLogic.VerifyPrintoutSign(l_oPrintout, m_oStopEvent);
            if (l_oResult == null)
            {
                l_oResult = new CMessage_Info_Common("IDS_PrintoutVerifySign_Sucsess");
            }
            p_oMessageChannel.ShowMessage(l_oResult);
        }

        private void m_scData_SplitterMoved(object i_oSender, SplitterEventArgs i_oArgs)
        {
            // Keeps the tree/grid splitter between 130 pixels from the top and 100 pixels from the
            // bottom. For example, with a height of 459 the largest position is 359, and a drag to
            // 100 is moved back to 130.
            const int cnSplitterMinHeight = 130;
            const int cnBottomBorderHeight = 100;

            int l_nSplitterMaxPosition = m_scData.Height - cnBottomBorderHeight;

            if (m_scData.SplitterDistance < cnSplitterMinHeight)
            {
                m_scData.SplitterDistance = cnSplitterMinHeight;
                return;
            }
            if (m_scData.SplitterDistance > l_nSplitterMaxPosition)
            {
                m_scData.SplitterDistance = l_nSplitterMaxPosition;
            }
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Designer layout: the main split holds the left side (printer control over the tree, grid
        /// and buttons) and the preview with its print button. The grid's position delegate is null
        /// here and is subscribed after data loads.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.m_scMain = new System.Windows.Forms.SplitContainer();
            this.m_scLeft = new System.Windows.Forms.SplitContainer();
            this.m_oPrinterControl = new Telviro.Ej.EjViewer2.Controls.CPrinterControl();
            this.m_scAllData = new System.Windows.Forms.SplitContainer();
            this.m_scData = new System.Windows.Forms.SplitContainer();
            this.m_scCDView = new System.Windows.Forms.SplitContainer();
            this.m_oCdContent = new Telviro.Ej.EjViewer2.Controls.CCDContentTreeView(this.components);
            this.m_btnShowCDInfo = new System.Windows.Forms.Button();
            this.m_btnVerifyDayChecksum = new System.Windows.Forms.Button();
            this.m_grdPrintouts = new Telviro.Ej.EjViewer2.Controls.CPrintoutGrid();
            this.m_pnlSearchResults = new System.Windows.Forms.Panel();
            this.m_lblSearch = new System.Windows.Forms.Label();
            this.m_btnSearchCancel = new System.Windows.Forms.Button();
            this.m_btnShowHistory = new System.Windows.Forms.Button();
            this.m_btnPrintoutVerify = new System.Windows.Forms.Button();
            this.m_chkShowAllPrinouts = new System.Windows.Forms.CheckBox();
            this.m_btnPrintReport = new System.Windows.Forms.Button();
            this.m_btnFilter = new System.Windows.Forms.Button();
            this.m_chkFilter = new System.Windows.Forms.CheckBox();
            this.m_btnStats = new System.Windows.Forms.Button();
            this.m_btnSearch = new System.Windows.Forms.Button();
            this.m_scPrintoutsPreview = new System.Windows.Forms.SplitContainer();
            this.m_txtPrintoutsView = new System.Windows.Forms.RichTextBox();
            this.m_btnPrint = new System.Windows.Forms.Button();
            this.m_scMain.Panel1.SuspendLayout();
            this.m_scMain.Panel2.SuspendLayout();
            this.m_scMain.SuspendLayout();
            this.m_scLeft.Panel1.SuspendLayout();
            this.m_scLeft.Panel2.SuspendLayout();
            this.m_scLeft.SuspendLayout();
            this.m_scAllData.Panel1.SuspendLayout();
            this.m_scAllData.Panel2.SuspendLayout();
            this.m_scAllData.SuspendLayout();
            this.m_scData.Panel1.SuspendLayout();
            this.m_scData.Panel2.SuspendLayout();
            this.m_scData.SuspendLayout();
            this.m_scCDView.Panel1.SuspendLayout();
            this.m_scCDView.Panel2.SuspendLayout();
            this.m_scCDView.SuspendLayout();
            this.m_pnlSearchResults.SuspendLayout();
            this.m_scPrintoutsPreview.Panel1.SuspendLayout();
            this.m_scPrintoutsPreview.Panel2.SuspendLayout();
            this.m_scPrintoutsPreview.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_scMain
            // 
            this.m_scMain.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_scMain.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.m_scMain.IsSplitterFixed = true;
            this.m_scMain.Location = new System.Drawing.Point(0, 0);
            this.m_scMain.Name = "m_scMain";
            this.m_scMain.Panel1.Controls.Add(this.m_scLeft);
            this.m_scMain.Panel2.Controls.Add(this.m_scPrintoutsPreview);
            this.m_scMain.Panel2.Padding = new System.Windows.Forms.Padding(0, 0, 0, 10);
            this.m_scMain.Size = new System.Drawing.Size(994, 666);
            this.m_scMain.SplitterDistance = 560;
            this.m_scMain.TabIndex = 1;
            // 
            // m_scLeft
            // 
            this.m_scLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_scLeft.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.m_scLeft.IsSplitterFixed = true;
            this.m_scLeft.Location = new System.Drawing.Point(0, 0);
            this.m_scLeft.Name = "m_scLeft";
            this.m_scLeft.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.m_scLeft.Panel1.Controls.Add(this.m_oPrinterControl);
            this.m_scLeft.Panel1.Padding = new System.Windows.Forms.Padding(5);
            this.m_scLeft.Panel2.Controls.Add(this.m_scAllData);
            this.m_scLeft.Panel2.Padding = new System.Windows.Forms.Padding(5);
            this.m_scLeft.Size = new System.Drawing.Size(560, 666);
            this.m_scLeft.SplitterDistance = 127;
            this.m_scLeft.TabIndex = 0;
            // 
            // m_oPrinterControl
            // 
            this.m_oPrinterControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_oPrinterControl.Location = new System.Drawing.Point(5, 5);
            this.m_oPrinterControl.Name = "m_oPrinterControl";
            this.m_oPrinterControl.Padding = new System.Windows.Forms.Padding(5);
            this.m_oPrinterControl.Size = new System.Drawing.Size(550, 117);
            this.m_oPrinterControl.TabIndex = 1;
            // 
            // m_scAllData
            // 
            this.m_scAllData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_scAllData.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.m_scAllData.IsSplitterFixed = true;
            this.m_scAllData.Location = new System.Drawing.Point(5, 5);
            this.m_scAllData.Name = "m_scAllData";
            this.m_scAllData.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.m_scAllData.Panel1.Controls.Add(this.m_scData);
            this.m_scAllData.Panel2.Controls.Add(this.m_btnShowHistory);
            this.m_scAllData.Panel2.Controls.Add(this.m_btnPrintoutVerify);
            this.m_scAllData.Panel2.Controls.Add(this.m_chkShowAllPrinouts);
            this.m_scAllData.Panel2.Controls.Add(this.m_btnPrintReport);
            this.m_scAllData.Panel2.Controls.Add(this.m_btnFilter);
            this.m_scAllData.Panel2.Controls.Add(this.m_chkFilter);
            this.m_scAllData.Panel2.Controls.Add(this.m_btnStats);
            this.m_scAllData.Panel2.Controls.Add(this.m_btnSearch);
            this.m_scAllData.Size = new System.Drawing.Size(550, 525);
            this.m_scAllData.SplitterDistance = 459;
            this.m_scAllData.TabIndex = 1;
            // 
            // m_scData
            // 
            this.m_scData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_scData.Location = new System.Drawing.Point(0, 0);
            this.m_scData.Name = "m_scData";
            this.m_scData.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.m_scData.Panel1.Controls.Add(this.m_scCDView);
            this.m_scData.Panel1.Padding = new System.Windows.Forms.Padding(5);
            this.m_scData.Panel2.Controls.Add(this.m_grdPrintouts);
            this.m_scData.Panel2.Controls.Add(this.m_pnlSearchResults);
            this.m_scData.Panel2.Padding = new System.Windows.Forms.Padding(5);
            this.m_scData.Size = new System.Drawing.Size(550, 459);
            this.m_scData.SplitterDistance = 226;
            this.m_scData.TabIndex = 0;
            this.m_scData.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.m_scData_SplitterMoved);
            // 
            // m_scCDView
            // 
            this.m_scCDView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_scCDView.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.m_scCDView.IsSplitterFixed = true;
            this.m_scCDView.Location = new System.Drawing.Point(5, 5);
            this.m_scCDView.Name = "m_scCDView";
            this.m_scCDView.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.m_scCDView.Panel1.Controls.Add(this.m_oCdContent);
            this.m_scCDView.Panel2.Controls.Add(this.m_btnShowCDInfo);
            this.m_scCDView.Panel2.Controls.Add(this.m_btnVerifyDayChecksum);
            this.m_scCDView.Size = new System.Drawing.Size(540, 216);
            this.m_scCDView.SplitterDistance = 181;
            this.m_scCDView.TabIndex = 1;
            // 
            // m_oCdContent
            // 
            this.m_oCdContent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_oCdContent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_oCdContent.ForeColor = System.Drawing.SystemColors.WindowText;
            this.m_oCdContent.FullRowSelect = true;
            this.m_oCdContent.Location = new System.Drawing.Point(0, 0);
            this.m_oCdContent.Name = "m_oCdContent";
            this.m_oCdContent.Size = new System.Drawing.Size(540, 181);
            this.m_oCdContent.TabIndex = 0;
            this.m_oCdContent.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.AfterCDContentSelect);
            // 
            // m_btnShowCDInfo
            // 
            this.m_btnShowCDInfo.Location = new System.Drawing.Point(3, 5);
            this.m_btnShowCDInfo.Name = "m_btnShowCDInfo";
            this.m_btnShowCDInfo.Size = new System.Drawing.Size(138, 23);
            this.m_btnShowCDInfo.TabIndex = 1;
            this.m_btnShowCDInfo.Text = "Informacja o nośniku";
            this.m_btnShowCDInfo.UseVisualStyleBackColor = true;
            this.m_btnShowCDInfo.Click += new System.EventHandler(this.OnShowCDInfo);
            // 
            // m_btnVerifyDayChecksum
            // 
            this.m_btnVerifyDayChecksum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.m_btnVerifyDayChecksum.Enabled = false;
            this.m_btnVerifyDayChecksum.Location = new System.Drawing.Point(147, 5);
            this.m_btnVerifyDayChecksum.Name = "m_btnVerifyDayChecksum";
            this.m_btnVerifyDayChecksum.Size = new System.Drawing.Size(117, 23);
            this.m_btnVerifyDayChecksum.TabIndex = 0;
            this.m_btnVerifyDayChecksum.Text = "Weryfikacja doby";
            this.m_btnVerifyDayChecksum.UseVisualStyleBackColor = true;
            this.m_btnVerifyDayChecksum.Click += new System.EventHandler(this.OnVerifyDayChecksum);
            // 
            // m_grdPrintouts
            // 
            this.m_grdPrintouts.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_grdPrintouts.Location = new System.Drawing.Point(5, 36);
            this.m_grdPrintouts.Name = "m_grdPrintouts";
            this.m_grdPrintouts.p_bAllowDelete = false;
            this.m_grdPrintouts.p_bAllowNavigation = true;
            this.m_grdPrintouts.p_bBrowser = false;
            this.m_grdPrintouts.p_bCaptionVisible = true;
            this.m_grdPrintouts.p_bEnableSorting = false;
            this.m_grdPrintouts.p_bLoadDefaultDictionaryValue = false;
            this.m_grdPrintouts.p_bMultiRowSelect = false;
            this.m_grdPrintouts.p_bReadOnly = false;
            this.m_grdPrintouts.p_bRowHeaderWidth = 35;
            this.m_grdPrintouts.p_bSetPositionOnFirstError = true;
            this.m_grdPrintouts.p_delCurrentPositionChanged = null;
            this.m_grdPrintouts.p_delGetAdditionalContextMenuItems = null;
            this.m_grdPrintouts.p_delQuickSearchTextChanged = null;
            this.m_grdPrintouts.p_eBindingDataSourceType = Telviro.Common.CommonControls.Controls.CControlsExEnum.EBindingDataSourceType.eDataView;
            this.m_grdPrintouts.p_eBindingType = Telviro.Common.CommonControls.Controls.CControlsExEnum.EBindingType.eSimple;
            this.m_grdPrintouts.p_eSortMode = Telviro.Common.CommonControls.Controls.CControlsExEnum.EDataGridSortMode.eAutomatic;
            this.m_grdPrintouts.p_sDataMember = "";
            this.m_grdPrintouts.p_sInsertColumn_HeaderText = null;
            this.m_grdPrintouts.Size = new System.Drawing.Size(540, 188);
            this.m_grdPrintouts.TabIndex = 3;
            // 
            // m_pnlSearchResults
            // 
            this.m_pnlSearchResults.BackColor = System.Drawing.SystemColors.Control;
            this.m_pnlSearchResults.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.m_pnlSearchResults.Controls.Add(this.m_lblSearch);
            this.m_pnlSearchResults.Controls.Add(this.m_btnSearchCancel);
            this.m_pnlSearchResults.Dock = System.Windows.Forms.DockStyle.Top;
            this.m_pnlSearchResults.Location = new System.Drawing.Point(5, 5);
            this.m_pnlSearchResults.Name = "m_pnlSearchResults";
            this.m_pnlSearchResults.Size = new System.Drawing.Size(540, 31);
            this.m_pnlSearchResults.TabIndex = 4;
            // 
            // m_lblSearch
            // 
            this.m_lblSearch.AutoSize = true;
            this.m_lblSearch.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.m_lblSearch.Location = new System.Drawing.Point(7, 8);
            this.m_lblSearch.Name = "m_lblSearch";
            this.m_lblSearch.Size = new System.Drawing.Size(126, 13);
            this.m_lblSearch.TabIndex = 0;
            this.m_lblSearch.Text = "Wyniki wyszukiwania";
            // 
            // m_btnSearchCancel
            // 
            this.m_btnSearchCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.m_btnSearchCancel.Location = new System.Drawing.Point(418, 3);
            this.m_btnSearchCancel.Name = "m_btnSearchCancel";
            this.m_btnSearchCancel.Size = new System.Drawing.Size(117, 23);
            this.m_btnSearchCancel.TabIndex = 1;
            this.m_btnSearchCancel.Text = "Anuluj wyszukiwanie";
            this.m_btnSearchCancel.UseVisualStyleBackColor = true;
            this.m_btnSearchCancel.Click += new System.EventHandler(this.m_btnSearchCancel_Click);
            // 
            // m_btnShowHistory
            // 
            this.m_btnShowHistory.Location = new System.Drawing.Point(233, 3);
            this.m_btnShowHistory.Name = "m_btnShowHistory";
            this.m_btnShowHistory.Size = new System.Drawing.Size(75, 23);
            this.m_btnShowHistory.TabIndex = 5;
            this.m_btnShowHistory.Text = "Historia";
            this.m_btnShowHistory.UseVisualStyleBackColor = true;
            this.m_btnShowHistory.Click += new System.EventHandler(this.m_btnShowHistory_Click);
            // 
            // m_btnPrintoutVerify
            // 
            this.m_btnPrintoutVerify.Location = new System.Drawing.Point(163, 31);
            this.m_btnPrintoutVerify.Name = "m_btnPrintoutVerify";
            this.m_btnPrintoutVerify.Size = new System.Drawing.Size(133, 23);
            this.m_btnPrintoutVerify.TabIndex = 7;
            this.m_btnPrintoutVerify.Text = "Weryfikacja wydruku";
            this.m_btnPrintoutVerify.UseVisualStyleBackColor = true;
            this.m_btnPrintoutVerify.Click += new System.EventHandler(this.m_btnPrintoutVerify_Click);
            // 
            // m_chkShowAllPrinouts
            // 
            this.m_chkShowAllPrinouts.AutoSize = true;
            this.m_chkShowAllPrinouts.Location = new System.Drawing.Point(314, 32);
            this.m_chkShowAllPrinouts.Name = "m_chkShowAllPrinouts";
            this.m_chkShowAllPrinouts.Size = new System.Drawing.Size(104, 17);
            this.m_chkShowAllPrinouts.TabIndex = 0;
            this.m_chkShowAllPrinouts.Text = "Pokaż wszystkie";
            this.m_chkShowAllPrinouts.UseVisualStyleBackColor = true;
            this.m_chkShowAllPrinouts.CheckedChanged += new System.EventHandler(this.ShowAllPrinouts_CheckedChanged);
            // 
            // m_btnPrintReport
            // 
            this.m_btnPrintReport.Location = new System.Drawing.Point(27, 31);
            this.m_btnPrintReport.Name = "m_btnPrintReport";
            this.m_btnPrintReport.Size = new System.Drawing.Size(130, 23);
            this.m_btnPrintReport.TabIndex = 6;
            this.m_btnPrintReport.Text = "Drukuj raport okresowy";
            this.m_btnPrintReport.UseVisualStyleBackColor = true;
            this.m_btnPrintReport.Click += new System.EventHandler(this.m_btnPrintReport_Click);
            // 
            // m_btnFilter
            // 
            this.m_btnFilter.Enabled = false;
            this.m_btnFilter.Location = new System.Drawing.Point(27, 3);
            this.m_btnFilter.Name = "m_btnFilter";
            this.m_btnFilter.Size = new System.Drawing.Size(97, 23);
            this.m_btnFilter.TabIndex = 1;
            this.m_btnFilter.Text = "Filtr wydruków";
            this.m_btnFilter.UseVisualStyleBackColor = true;
            this.m_btnFilter.Click += new System.EventHandler(this.m_btnFilter_Click);
            // 
            // m_chkFilter
            // 
            this.m_chkFilter.AutoSize = true;
            this.m_chkFilter.Location = new System.Drawing.Point(6, 8);
            this.m_chkFilter.Name = "m_chkFilter";
            this.m_chkFilter.Size = new System.Drawing.Size(15, 14);
            this.m_chkFilter.TabIndex = 2;
            this.m_chkFilter.UseVisualStyleBackColor = true;
            this.m_chkFilter.CheckedChanged += new System.EventHandler(this.OnFilter_CheckedChanged);
            // 
            // m_btnStats
            // 
            this.m_btnStats.Location = new System.Drawing.Point(130, 3);
            this.m_btnStats.Name = "m_btnStats";
            this.m_btnStats.Size = new System.Drawing.Size(97, 23);
            this.m_btnStats.TabIndex = 4;
            this.m_btnStats.Text = "Statystyka";
            this.m_btnStats.UseVisualStyleBackColor = true;
            this.m_btnStats.Click += new System.EventHandler(this.m_btnStats_Click);
            // 
            // m_btnSearch
            // 
            this.m_btnSearch.Location = new System.Drawing.Point(314, 3);
            this.m_btnSearch.Name = "m_btnSearch";
            this.m_btnSearch.Size = new System.Drawing.Size(75, 23);
            this.m_btnSearch.TabIndex = 3;
            this.m_btnSearch.Text = "Szukaj";
            this.m_btnSearch.UseVisualStyleBackColor = true;
            this.m_btnSearch.Click += new System.EventHandler(this.OnSearch);
            // 
            // m_scPrintoutsPreview
            // 
            this.m_scPrintoutsPreview.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_scPrintoutsPreview.FixedPanel = System.Windows.Forms.FixedPanel.Panel2;
            this.m_scPrintoutsPreview.IsSplitterFixed = true;
            this.m_scPrintoutsPreview.Location = new System.Drawing.Point(0, 0);
            this.m_scPrintoutsPreview.Name = "m_scPrintoutsPreview";
            this.m_scPrintoutsPreview.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.m_scPrintoutsPreview.Panel1.Controls.Add(this.m_txtPrintoutsView);
            this.m_scPrintoutsPreview.Panel1.Padding = new System.Windows.Forms.Padding(5);
            this.m_scPrintoutsPreview.Panel2.Controls.Add(this.m_btnPrint);
            this.m_scPrintoutsPreview.Size = new System.Drawing.Size(430, 656);
            this.m_scPrintoutsPreview.SplitterDistance = 622;
            this.m_scPrintoutsPreview.TabIndex = 1;
            // 
            // m_txtPrintoutsView
            // 
            this.m_txtPrintoutsView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.m_txtPrintoutsView.Font = new System.Drawing.Font("Courier New", 8F);
            this.m_txtPrintoutsView.Location = new System.Drawing.Point(5, 5);
            this.m_txtPrintoutsView.Name = "m_txtPrintoutsView";
            this.m_txtPrintoutsView.ReadOnly = true;
            this.m_txtPrintoutsView.Size = new System.Drawing.Size(420, 612);
            this.m_txtPrintoutsView.TabIndex = 0;
            this.m_txtPrintoutsView.Text = "";
            // 
            // m_btnPrint
            // 
            this.m_btnPrint.Enabled = false;
            this.m_btnPrint.Location = new System.Drawing.Point(5, 3);
            this.m_btnPrint.Name = "m_btnPrint";
            this.m_btnPrint.Size = new System.Drawing.Size(75, 23);
            this.m_btnPrint.TabIndex = 0;
            this.m_btnPrint.Text = "Drukuj";
            this.m_btnPrint.UseVisualStyleBackColor = true;
            this.m_btnPrint.Click += new System.EventHandler(this.OnPrint);
            // 
            // CMainWnd
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(994, 688);
            this.Controls.Add(this.m_scMain);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "CMainWnd";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "EjViewer2";
            this.Shown += new System.EventHandler(this.CMainWnd_Shown);
            this.Controls.SetChildIndex(this.m_scMain, 0);
            this.m_scMain.Panel1.ResumeLayout(false);
            this.m_scMain.Panel2.ResumeLayout(false);
            this.m_scMain.ResumeLayout(false);
            this.m_scLeft.Panel1.ResumeLayout(false);
            this.m_scLeft.Panel2.ResumeLayout(false);
            this.m_scLeft.ResumeLayout(false);
            this.m_scAllData.Panel1.ResumeLayout(false);
            this.m_scAllData.Panel2.ResumeLayout(false);
            this.m_scAllData.Panel2.PerformLayout();
            this.m_scAllData.ResumeLayout(false);
            this.m_scData.Panel1.ResumeLayout(false);
            this.m_scData.Panel2.ResumeLayout(false);
            this.m_scData.ResumeLayout(false);
            this.m_scCDView.Panel1.ResumeLayout(false);
            this.m_scCDView.Panel2.ResumeLayout(false);
            this.m_scCDView.ResumeLayout(false);
            this.m_pnlSearchResults.ResumeLayout(false);
            this.m_pnlSearchResults.PerformLayout();
            this.m_scPrintoutsPreview.Panel1.ResumeLayout(false);
            this.m_scPrintoutsPreview.Panel2.ResumeLayout(false);
            this.m_scPrintoutsPreview.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
