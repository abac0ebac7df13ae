/*
 * Reads one disc's files from disk into a shared typed printout dataset and answers questions
 * about that dataset for the viewer's controls, which reach its tables through IControlDataSource.
 * ReadCDInfo reads the label from metryka.txt. ReadCDData, ReadSignatures and ReadHistory hand
 * index.xml, signatures.xml and the XML files in the historia folder to helper objects together
 * with the dataset or disc info. The query methods build DataTable.Select filter strings with
 * string.Format and walk the typed rows to derive verification state, statistics, label filters,
 * day-report groups and a SHA1 checksum. The dataset, the format version and the application log
 * are shared by all methods. Dispose disposes the dataset and sets it to null, so every method
 * except the data-source lookups needs to be called before disposal.
 */
using System;
using System.Data;
using System.IO;
using System.Collections.Generic;
using System.Xml;

using Telviro.Common.Base.CoreUtils;
using Telviro.Common.Base.Utils;
using Telviro.Common.Components.Messages;

using Telviro.Interfaces.Common.Base.Utils;

using Telviro.Common.CommonControls.Base;

using Telviro.Ej.EjViewerCommon;
using Telviro.Ej.EjViewerCommon.Defs_EjCommon;
using CEjCommonUtils = Telviro.Ej.EjViewerCommon.CEjCommonUtils;

using Telviro.Ej.EjViewer2.Defs_EjViewer;

using Telviro.Ej.EjViewer2.Objects;
using Telviro.Ej.EjViewer2.Objects.Printouts;
using Telviro.Ej.EjViewer2.Objects.Printouts.Reports;

namespace Telviro.Ej.EjViewer2 {
	/// <summary>
	/// Interfejs użytkownika EjViewer.
	/// </summary>
	public class CUID_EjViewer: CDisposableCore,
		IControlDataSource {
		#region Constants
		#endregion

		#region Public enums
		#endregion

		#region Private variables

		/// <summary>
		/// Dataset that every query and loader in this class works on; it comes in through the
		/// constructor, yet this class disposes it in Dispose.
		/// </summary>
		private dsPrintout m_dsMainDataSet;
		private readonly IApplicationLogCore m_oApplicationLogCore;
		private CApplicationLog m_oAppLog;

		/// <summary>
		/// Selects the file format: eOld makes ReadSignatures return at once, and the value is also
		/// passed to each CHistory.CreateInstance call.
		/// </summary>
		private CDefs_EjViewer.EFormatVersion m_eFormatVersion;
		#endregion

		#region Private sub-objects

		/// <summary>
		/// Supplies the resource manager that m_oAppLog uses to resolve the IDS_ message keys it
		/// logs.
		/// </summary>
		private readonly CResouceManager_EjViewer m_oResourceManager = new CResouceManager_EjViewer();
		#endregion

		#region CONSTRUCTORS & DESTRUCTOR

		/// <summary>
		/// Only stores its arguments and builds the log wrapper; no argument is checked for null
		/// here.
		/// </summary>
		public CUID_EjViewer( IApplicationLogCore i_oApplicationLogCore, dsPrintout i_dsMainDataSet, CDefs_EjViewer.EFormatVersion i_eFormatVersion ) {
			m_oApplicationLogCore = i_oApplicationLogCore;
			m_eFormatVersion = i_eFormatVersion;
			m_dsMainDataSet = i_dsMainDataSet;

			// The wrapped log goes to the XML document loader, the history reader and the printer
			// list, while the raw core log is kept separately for the XML node wrappers in
			// ReadSignatures.
			m_oAppLog = new CApplicationLog( m_oResourceManager.p_oResourceManager, i_oApplicationLogCore, "EJViewer2", "UID_EJViewer" );

		}

		#endregion

		#region PUBLIC METHODS

		DataSet IControlDataSource.GetMainDataSet( ) {
			return p_dsMainDataSet;
		}

		/// <summary>
		/// The base GetDataSource_DataSet always returns null, so this gives null unless a subclass
		/// overrides it.
		/// </summary>
		DataSet IControlDataSource.GetDataSet( String i_sDataSourceId ) {
			DataSet dsDataSource = GetDataSource_DataSet( i_sDataSourceId );
			return dsDataSource;
		}

		/// <summary>
		/// Returns the table's DefaultView itself, so a RowFilter set on it by a caller also
		/// changes what UpdateStats_ForCurrentPrintoutView counts for EJ_Printout.
		/// </summary>
		DataView IControlDataSource.GetDataView( String i_sDataSourceId ) {
			DataView dvDataSource = GetDataSource_DataView( i_sDataSourceId );
			return dvDataSource;
		}

		DataTable IControlDataSource.GetDataTable( String i_sDataSourceId ) {
			DataTable dtDataSource = GetDataSource_DataTable( i_sDataSourceId );
			return dtDataSource;
		}

		public dsPrintout p_dsMainDataSet { get { return m_dsMainDataSet; } }

		public IApplicationLogCore p_oApplicationLogCore { get { return m_oApplicationLogCore; } }

		public CDefs_EjViewer.EFormatVersion p_eFormatVersion { get { return m_eFormatVersion; } }

		/// <summary>
		/// Recomputes the tri-state IndexSignVerified of each model row (-1 not set yet, 0 or 1
		/// afterwards) as the AND of the IndexSignVerified flags of the parent files of the
		/// printouts that match the filter. Example: three matching printouts of one model and
		/// label whose files are verified, verified and not verified give -1 → 1, then 1 AND true =
		/// 1, then 1 AND false = 0.
		/// </summary>
		public void UpdateIndexVerifiedStatus( string i_sReportFilter ) {
			dsPrintout.EJ_PrintoutRow[] oQueryResult = m_dsMainDataSet.EJ_Printout.Select( i_sReportFilter ) as dsPrintout.EJ_PrintoutRow[];

			// Rozpocznij odświeżanie
			m_dsMainDataSet.EJ_DataVerified_Model.ClearVerifiedStatus();

			// The status is cleared before this check, so a filter that matches nothing leaves
			// every model row reset.
			if( (oQueryResult == null) || (oQueryResult.Length == 0) )
				return;

			foreach( dsPrintout.EJ_PrintoutRow oPrintoutRow in oQueryResult ) {
				// Printouts with no matching model row do not change anything; several printouts
				// from one file fold the same file flag in more than once, which does not change
				// an AND.
				dsPrintout.EJ_DataVerified_ModelRow oModelRow = m_dsMainDataSet.EJ_DataVerified_Model.FindByModelLabel( oPrintoutRow.Model, oPrintoutRow.Label );
				if( (oModelRow != null) ) {
					bool bFileIndexSignVerified = oPrintoutRow.EJ_FileRowParent.IndexSignVerified;

					// Jeżeli to pierwszy element, to wartość jest taka jak wartość pola źródłowego
					if( oModelRow.IndexSignVerified == -1 )
						oModelRow.IndexSignVerified = Convert.ToInt32( bFileIndexSignVerified );

					// W każdym innym przypadku jeżeli wszystkie pola źródłowe są Verified, to wartość wyliczana jest wg operatora AND, w przeciwnym przypadku jest ustawiana na 0.
					else {
						// Any positive stored value counts as verified before the AND.
						bool bModelIndexSignVerified = (oModelRow.IndexSignVerified > 0);
						bModelIndexSignVerified &= bFileIndexSignVerified;
						oModelRow.IndexSignVerified = Convert.ToInt32( bModelIndexSignVerified );
					}
				}
			}

		}

		/// <summary>
		/// Inicjuje na nowo dane wyliczone.
		/// </summary>
		/// <param name="i_sFilter"></param>
		public void UpdateStats_ForCurrentPrintoutView( string i_sFilter ) {
			// Zeroes or creates one stats row per printout group and type, then adds one to the
			// row of each printout's type, going over the printouts that pass the printout table's
			// current view filter.
			dsPrintout.EJ_PrintoutDataTable dtPrintout = m_dsMainDataSet.EJ_Printout;
			dsPrintout.EJ_StatsDataTable dtStats = m_dsMainDataSet.EJ_Stats;

			// This argument only sets which stats rows the stats view shows; it does not limit
			// which printouts are counted.
			dtStats.DefaultView.RowFilter = i_sFilter;

			ResetStatsToDefaults( dtStats );

			// The counted set comes from EJ_Printout.DefaultView.RowFilter, so callers set that
			// filter before calling; an empty filter makes Select return every printout.
			string sFilter = dtPrintout.DefaultView.RowFilter;

			DataRow[] arrPrintouts = dtPrintout.Select( sFilter );
			if( (arrPrintouts == null) || (arrPrintouts.Length == 0) )
				return;

			foreach( DataRow oRow in arrPrintouts ) {
				dsPrintout.EJ_PrintoutRow oPrintoutRow = (dsPrintout.EJ_PrintoutRow) oRow;

				CDefs_EjViewer.EPrintoutType ePrintoutType = (CDefs_EjViewer.EPrintoutType) oPrintoutRow.PrintoutTypeId;
				// Printouts of type eNONE, or of a type without exactly one stats row, are left
				// out of the counts.
				dsPrintout.EJ_StatsRow oStatsRow = FindStatsRow( dtStats, ePrintoutType );
				if( oStatsRow != null ) {
					oStatsRow.Count += 1;
				}
			}
		}

		/// <summary>
		/// Ustala, w oparciu o załadowany raport. Jeżeli w raporcie wystąpi
		/// </summary>
		/// <param name="i_sLabel"></param>
		/// <param name="i_sModel"></param>
		/// <returns></returns>
		public dsPrintout.EJ_SignaturesRow GetSignatureForFullCDVerify( string i_sLabel, string i_sModel ) {
			// Primary-key lookup on label and model; gives null when the pair has no signature
			// row.
			return m_dsMainDataSet.EJ_Signatures.FindByLabelModel( i_sLabel, i_sModel );
		}

		/// <summary>
		/// Returns true with the distinct models, in first-seen order, that still have unverified
		/// signatures for the label; when there are none the list is null and the result is false.
		/// </summary>
		public bool HasSignaturesForFullCDVerify( string i_sLabel, out List<string> o_lstModelsToVerify ) {
			var sFilter = string.Format( " Label = '{0}' AND Verified = 0 ", i_sLabel );
			var oQueryResult = m_dsMainDataSet.EJ_Signatures.Select( sFilter ) as dsPrintout.EJ_SignaturesRow[];
			if( (oQueryResult == null) || (oQueryResult.Length == 0) ) {
				o_lstModelsToVerify = null;
				return false;
			}

			o_lstModelsToVerify = new List<string>();

			foreach( var oRow in oQueryResult ) {
				if( !o_lstModelsToVerify.Contains( oRow.Model ) ) {
					o_lstModelsToVerify.Add( oRow.Model );
				}
			}

			return true;
		}

		/// <summary>
		/// True when the label and model have signature rows and every file row selected by the
		/// same Label and Model filter finds a signature row of its model.
		/// </summary>
		public bool HasSignaturesForModel( string i_sLabel, string i_sModel ) {
			var sFilter = string.Format( " Label = '{0}' AND Model = '{1}' ", i_sLabel, i_sModel );
			var oSignaturesQueryResult = m_dsMainDataSet.EJ_Signatures.Select( sFilter ) as dsPrintout.EJ_SignaturesRow[];
			if( (oSignaturesQueryResult == null) || (oSignaturesQueryResult.Length == 0) ) {
				return false;
			}

			// Sygnatury dla wszystkich EOD decydują o możliwości weryfikacji
			var oFileQueryResult = m_dsMainDataSet.EJ_File.Select( sFilter ) as dsPrintout.EJ_FileRow[];
			// Signatures without any matching file rows still count as enough for verification.
			if( (oFileQueryResult == null) || (oFileQueryResult.Length == 0) ) {
				return true;
			}

			foreach( var oFileRow in oFileQueryResult ) {
				bool bFound = false;
				foreach( var oSignatureRow in oSignaturesQueryResult ) {
					if( oSignatureRow.Model == oFileRow.Model ) {
						bFound = true;
						break;
					}
				}

				if( !bFound )
					return false;
			}

			return true;
		}

		/// <summary>
		/// Odczyt zawartości pliku Historia i dodanie go do gałęzi UID_Ej
		/// </summary>
		public CMessage ReadHistory( string i_sRootPath, CCDInfoList io_lstCDInfo, CPrinterList io_lstPrinters, CDefs_EjCommon.DSetProgressCallBack i_delProgressCallback ) {
			// Przygotowanie uchwytu do obsługi procedur lokalizacji plików danych
			// dla wyznaczonego wezła
			String sHistoryPath = CEjCommonUtils.PathCombine( i_sRootPath, "historia" );

			// Sprawdź czy znaleziono wymagany folder
			if( !Directory.Exists( sHistoryPath ) ) {
				m_oAppLog.LogError( "IDS_LOG_ERROR_DIRECTORYNOTFOUND", sHistoryPath );

				return new CMessage_Error_Common( "IDS_LOG_ERROR_DIRECTORYNOTFOUND", sHistoryPath );
			}

			List<String> lstHistoryFiles = CEjUtils.GetFiles( sHistoryPath, ".xml" );
			if( (lstHistoryFiles == null) || (lstHistoryFiles.Count == 0) )
				return null;

			CHistoryList lstHistory = new CHistoryList();

			// For three files the callback gets 0/3, 1/3 and 2/3 inside the loop and 3/3 after it;
			// an early return skips the final call.
			int nTotal = lstHistoryFiles.Count;
			string sMsg = "Trwa ładowanie plików historii...";
			int nCurr = 0;

			foreach( string sHistoryFilePath in lstHistoryFiles ) {
				// Obsługa progresu
				if( i_delProgressCallback != null ) {
					i_delProgressCallback( sMsg, nCurr, nTotal );
				}

				// Zwiększamy licznik niezależnie od tego, czy będzie błąd parsowania lub pusty plik.
				nCurr++;

				// Przypisanie sprzężenia o wezle Historii
				CHistory oHistory = CHistory.CreateInstance( m_eFormatVersion, sHistoryFilePath, io_lstCDInfo, io_lstPrinters, m_dsMainDataSet, m_oAppLog );
				// A null instance means the file could not be loaded, and the remaining files are
				// not read.
				if( oHistory == null ) {
					m_oAppLog.LogError( "IDS_CAP_ERROR_HISTORY_LOADFILE", sHistoryFilePath );

					return null;
				}

				// A file that loaded but failed its format check also ends the loop.
				if( !oHistory.p_bHistoryOK ) {
					m_oAppLog.LogError( "IDS_CAP_ERROR_HISTORY_FORMAT", sHistoryFilePath );

					return null;
				}

				// Histories with no content are not kept in the list.
				if( !oHistory.p_bIsEmpty ) {
					lstHistory.Add( oHistory );
				}
			}

			sMsg = "Zakończono ładowanie plików historii...";
			if( i_delProgressCallback != null ) {
				i_delProgressCallback( sMsg, nCurr, nTotal );
			}

			return null;

		}

		/// <summary>
		/// Odczyt zwartości pliku dziennik pliku i jego zawartości
		/// </summary>
		/// <param name="i_sRootPath"></param>
		public CMessage ReadCDData( string i_sRootPath, CCDInfo io_oCDInfo, CPrinterList io_lstPrinters, bool i_bLazyLoad,
			CDefs_EjCommon.DSetProgressCallBack i_delProgressCallback,
			CDefs_EjViewer.DLoadFileItemCallback i_delLoadFileItemCallback ) {

			// Wyszukuj plik w wezle (wymagane atrybuty nazwy i typu)
			string sFilePath = CEjCommonUtils.PathCombine( i_sRootPath, "index.xml" );

			// Sprawdź czy znaleziono wymagany plik
			if( !File.Exists( sFilePath ) ) {
				// A missing index.xml is reported by file name only, and the disc stays marked as
				// not loaded.
				return new CMessage_Error_FileNotFound( "index.xml" );
			}

			// Załadowanie zawartości Pliku do drzewa XML
			CBrinemexXMLDoc oCDDataDoc = new CBrinemexXMLDoc( m_oAppLog );
			// A load failure is reported as a wrong data format for index.xml.
			bool bRes = oCDDataDoc.Load( sFilePath );
			if( !bRes )
				return new CMessage_Error_Common( "IDS_Error_WrongDataFormat", "index.xml" );

			// Zwracamy listę wystąpień węzłów kolekcji CCDContent
			XmlNodeList xmlFileList = oCDDataDoc.GetElementsByTagName( "FileItem" );

			// Every FileItem element, at any depth of the document, goes to the printer list
			// together with the lazy-load flag and both callbacks; any message it returns is
			// passed up unchanged.
			CMessage oMsg = io_lstPrinters.ReadItems( m_oAppLog, i_sRootPath, xmlFileList, io_oCDInfo, i_bLazyLoad, i_delProgressCallback, i_delLoadFileItemCallback );
			if( oMsg != null )
				return oMsg;

			// Set only after the items were read without a message, so every earlier return leaves
			// the disc marked as not loaded.
			io_oCDInfo.p_bLoaded = true;

			return null;

		}

		/// <summary>
		/// Both out values are null when metryka.txt is missing; when the file has no label the
		/// whole text is still returned, the label is null and an info message is the result. The
		/// start callback is made before the file check, the end callback only on success.
		/// </summary>
		public CMessage ReadCDInfo( string i_sRootPath, CDefs_EjCommon.DSetProgressCallBack i_delProgressCallback, out string o_sCDInfo, out string o_sCDLabel ) {
			// Wyszukuj plik metryki w wezle (wymagane atrybuty nazwy i typu)
			string sFilePath = CEjCommonUtils.PathCombine( i_sRootPath, "metryka.txt" );

			if( i_delProgressCallback != null ) {
				string sMsg = "Trwa ładowanie pliku metryki...";
				i_delProgressCallback( sMsg, 0, 1 );
			}

			// Sprawdź czy znaleziono wymagany Element
			if( !File.Exists( sFilePath ) ) {
				o_sCDInfo = null;
				o_sCDLabel = null;
				return new CMessage_Error_FileNotFound( "metryka.txt" );

				}

			// Odczytaj zawartość pliku
			using( StreamReader oReader = new StreamReader( sFilePath, CDefs_EjCommon.def_oFileDataEncoding ) ) {
				o_sCDInfo = oReader.ReadToEnd();

				// The label is the text between the first "etykieta: " and the next line feed.
				bool bLabelFound = GetLabelFromCDInfoFile( o_sCDInfo, out o_sCDLabel );
				if( !bLabelFound )
					return new CMessage_Info_Common( "IDS_InvalidDataInCDInfoFile", "metryka.txt" );

				if( i_delProgressCallback != null ) {
					string sMsg = "Zakończono ładowanie pliku metryki...";
					i_delProgressCallback( sMsg, 1, 1 );
				}

				// Returning inside the using block still disposes the reader.
				return null;
			}

		}

		/// <summary>
		/// A null result means the disc just read should be loaded; an empty filter also gives
		/// null. A messages means no load: no label in the filter exists, the matching label is
		/// already loaded, or the disc's label is not among the selected labels. Labels are
		/// compared with ordinal string equality.
		/// </summary>
		public CMessage CheckIfReadCDDataRequired( string i_sLabelsFilter, string i_sCDLabel ) {
			if( string.IsNullOrEmpty( i_sLabelsFilter ) ) {
				return null;
			}

			dsPrintout.EJ_CDInfoRow[] oLabelsQueryResult = m_dsMainDataSet.EJ_CDInfo.Select( i_sLabelsFilter ) as dsPrintout.EJ_CDInfoRow[];
			if( (oLabelsQueryResult == null) || (oLabelsQueryResult.Length == 0) ) {
				// Wymagana etykieta nie występuje w danych
				return new CMessage_Info_Common( "IDS_ReadCDData_NotRequired" );
			}

			foreach( var oCDInfoRow in oLabelsQueryResult ) {
				// Rows for other labels are skipped; the first row with the disc's label decides
				// the answer.
				if( oCDInfoRow.Label != i_sCDLabel ) {
					continue;
				}

				if( oCDInfoRow.Loaded ) {
					// Jeżeli etykieta jest wymagana, ale dane CD są załadowane do systemu
					return new CMessage_Info_Common( "IDS_CDDataReadError_InsertAnotherCD", i_sCDLabel );
				} else {
					// Wymagane załadowanie CD
					return null;
				}
			}

			// Etykieta odczytana z CD nie występuje w danych
			return new CMessage_Info_Common( "IDS_CDDataReadNotRequired_InsertAnotherCD", i_sCDLabel );
		}

		/// <summary>
		/// Both outputs are false for an empty filter, for no matching disc rows, or when any
		/// matching disc is not loaded; only when all are loaded is verification checked.
		/// </summary>
		public void CheckIfAllCDsLoadedAndVerified( string i_sLabelsFilter, out bool o_bLoaded, out bool o_bVerified ) {
			if( string.IsNullOrEmpty( i_sLabelsFilter ) ) {
				o_bLoaded = false;
				o_bVerified = false;
				return;
			}

			dsPrintout.EJ_CDInfoRow[] oLabelsQueryResult = m_dsMainDataSet.EJ_CDInfo.Select( i_sLabelsFilter ) as dsPrintout.EJ_CDInfoRow[];
			if( (oLabelsQueryResult == null) || (oLabelsQueryResult.Length == 0) ) {
				o_bLoaded = false;
				o_bVerified = false;
				return;
			}

			foreach( var oCDInfoRow in oLabelsQueryResult ) {
				if( oCDInfoRow.Loaded )
					continue;

				o_bLoaded = false;
				o_bVerified = false;
				return;
			}

			// The unverified check runs over the whole model table, not just the filtered labels,
			// and rows still at -1 do not match "= 0", so they count as verified.
			string sUnverifiedFilter = string.Format( "IndexSignVerified = 0" );
			dsPrintout.EJ_DataVerified_ModelRow[] oUnverifiedQueryResult = m_dsMainDataSet.EJ_DataVerified_Model.Select( sUnverifiedFilter ) as dsPrintout.EJ_DataVerified_ModelRow[];
			o_bVerified = (oUnverifiedQueryResult == null) || (oUnverifiedQueryResult.Length == 0);

			o_bLoaded = true;
		}

		/// <summary>
		/// The report filter is wrapped in parentheses so an OR inside it stays grouped: "A OR B"
		/// becomes "( A OR B ) AND Model = 'X'".
		/// </summary>
		public List<dsPrintout.EJ_FileRow> GetUnverifiedFileItems( string i_sModel, string i_sReportFilter, CDefs_EjViewer.ESignVerifyType i_eVerifyType, bool i_bDayVerifiedCheck, out bool o_bDataExists ) {
			// W jednym miejscu tworzymy filtr dedykowany raportom
			string sFilter = string.Format( "( {0} ) AND Model = '{1}' ",
				i_sReportFilter, i_sModel );

			return GetUnverifiedFileItems( sFilter, i_eVerifyType, i_bDayVerifiedCheck, out o_bDataExists );
		}

		/// <summary>
		/// Gathers the distinct parent file rows of the matching printouts that still need
		/// verification of the requested kind. A null result with o_bDataExists false means no
		/// printout matched; null with o_bDataExists true means every file was already verified.
		/// </summary>
		public List<dsPrintout.EJ_FileRow> GetUnverifiedFileItems( string i_sFilter, CDefs_EjViewer.ESignVerifyType i_eVerifyType, bool i_bDayVerifiedCheck, out bool o_bDataExists ) {
			dsPrintout.EJ_PrintoutRow[] oPrintoutRows = m_dsMainDataSet.EJ_Printout.Select( i_sFilter ) as dsPrintout.EJ_PrintoutRow[];
			if( oPrintoutRows == null || oPrintoutRows.Length == 0 ) {
				o_bDataExists = false;
				return null;
			}

			o_bDataExists = true;

			List<dsPrintout.EJ_FileRow> lstFileRows = new List<dsPrintout.EJ_FileRow>();

			foreach( dsPrintout.EJ_PrintoutRow oPrintoutRow in oPrintoutRows ) {
				dsPrintout.EJ_FileRow oFileRow = oPrintoutRow.EJ_FileRowParent;

				// Ignorujemy plik, jeżeli już go dodaliśmy do wcześniejsze
				if( lstFileRows.Contains( oFileRow ) )
					continue;

				// Filtr dodatkowy. Nie wymagaj ponownie weryfikacji dla plików, dla których weryfikacja została już przeprowadzona.
				if( i_bDayVerifiedCheck && oFileRow.DayVerified ) {
					// With the day check on, files already marked day-verified are never returned
					// again.
					continue;
				}

				// Filtr dodatkowy. IndexSignVerified
				if( (i_eVerifyType == CDefs_EjViewer.ESignVerifyType.bIndexSign) && (oFileRow.IndexSignVerified == true) ) {
					// The verify type is compared by equality, so this test and the next one only
					// apply when exactly one flag is requested.
					continue;
				}

				// Filtr dodatkowy. DataSignVerified
				if( (i_eVerifyType == CDefs_EjViewer.ESignVerifyType.bDataSign) && (oFileRow.DataSignVerified == true) ) {
					// Files whose data signature is already verified are skipped when only data
					// signatures are requested.
					continue;
				}

				// When both flags are requested a file is skipped only if both signatures are
				// verified; a file with just one of them verified is still returned.
				if( (i_eVerifyType == (CDefs_EjViewer.ESignVerifyType.bDataSign | CDefs_EjViewer.ESignVerifyType.bIndexSign)) && (oFileRow.IndexSignVerified == true) && (oFileRow.DataSignVerified == true) ) {
					continue;
				}

				lstFileRows.Add( oFileRow );
			}

			// An empty list is turned into null so callers test one value.
			if( lstFileRows.Count == 0 )
				return null;

			return lstFileRows;
		}

		/// <summary>
		/// Takes the day reports that match the filter, sorted by serial and day number, and groups
		/// consecutive ones into CDayReportList objects. When Add refuses a report and signals a
		/// change of header, date or footer, the current group is closed and a new one starts with
		/// that report. A refusal without any reset flag drops the report.
		/// </summary>
		public bool GetReportData( string i_sFilter, out List<CDayReportList> o_lstReportsList ) {
			string sFilter = string.Format( " {0} AND ( PrintoutTypeId = {1} ) ",
				i_sFilter,
				(ulong)CDefs_EjViewer.EPrintoutType.eReport_DAY );

			// The sort order matters because groups are built from neighbouring reports only.
			dsPrintout.EJ_PrintoutRow[] arrPrintoutRows = m_dsMainDataSet.EJ_Printout.Select( sFilter, "Serial ASC, DayNumber ASC" ) as dsPrintout.EJ_PrintoutRow[];
			if( (arrPrintoutRows == null) || (arrPrintoutRows.Length == 0) ) {
				o_lstReportsList = null;
				return false;
			}

			CDayReportList oDayReports = new CDayReportList();
				o_lstReportsList = new List<CDayReportList>();

			foreach( dsPrintout.EJ_PrintoutRow oPrintoutRow in arrPrintoutRows ) {

				dsPrintout.EJ_DayReportRow[] drDayReportRows = oPrintoutRow.GetEJ_DayReportRows();
				if( drDayReportRows.Length == 0 )
					continue;

				// Only the first day-report child row of each printout is used.
				CPrintout_DayReport oDayReport = drDayReportRows[ 0 ].p_oDayReport;
				bool bResetHead;
				bool bResetDate;
				bool bResetFooter;

				bool bCanAdd = oDayReports.Add( oDayReport, out bResetHead, out bResetDate, out bResetFooter );
				if( !bCanAdd ) {
					if( bResetHead || bResetDate || bResetFooter ) {
						// Zakończ dodawanie
						o_lstReportsList.Add( oDayReports );

						// Uruchom na nowo
						oDayReports = new CDayReportList();
						// The result of adding to the new group is not checked.
						oDayReports.Add( oDayReport, out bResetHead, out bResetDate, out bResetFooter );
					}
				}
			}

			// Dodaj ostatni element z obsługiwanych
			o_lstReportsList.Add( oDayReports );

			// True once any day report printout matched, even if no printout had a day-report row
			// and the only group added is empty.
			return true;
		}

		/// <summary>
		/// Odczytanie pliku sygnatur.
		/// </summary>
		/// <param name="i_sRootPath"></param>
		/// <param name="io_oCDInfo"></param>
		/// <param name="i_delProgressCallback"></param>
		/// <returns></returns>
		public bool ReadSignatures( string i_sRootPath, CCDInfo io_oCDInfo, CDefs_EjCommon.DSetProgressCallBack i_delProgressCallback ) {
			// Nie imponggmy sygnatur dla starego formatu
			if( p_eFormatVersion == CDefs_EjViewer.EFormatVersion.eOld )
				return true;

			// Obsługa progresu
			if( i_delProgressCallback != null ) {
				// The old format returns true before this point without any callback.
				string sMsg = "Trwa ładowanie pliku sygnatur...";
				i_delProgressCallback( sMsg, 0, 1 );
			}

			// Wyszukuj plik sygnatur w wezle (wymagane atrybuty nazwy i typu)
			string sSignaturesPath = CEjCommonUtils.PathCombine( i_sRootPath, "signatures.xml" );

			// Sprawdź czy znaleziono wymagany plik
			if( !File.Exists( sSignaturesPath ) ) {
				// A missing signatures file gives false after the start callback, with no end
				// callback.
				return false;
			}

			// Załadowanie zawartości Pliku do drzewa XML
			CBrinemexXMLDoc oCDDataDoc = new CBrinemexXMLDoc( m_oAppLog );
			bool bRes = oCDDataDoc.Load( sSignaturesPath );
			if( !bRes ) {
				return false;
			}

			// Zwracamy listę wystąpień węzłów sygnatur
			XmlNodeList xmlFileList = oCDDataDoc.GetElementsByTagName( "signature" );

			foreach( XmlNode oXmlNodes in xmlFileList ) {
				// Each signature node is wrapped with the core log, not the wrapped one, before
				// the disc info receives it.
				CBrinemexXMLNode oXmlNode = new CBrinemexXMLNode( oXmlNodes, m_oApplicationLogCore );
				io_oCDInfo.AddSignature( oXmlNode );
			}

			// Obsługa progresu
			if( i_delProgressCallback != null ) {
				string sMsg = "Zakończono ładowanie pliku sygnatur...";
				i_delProgressCallback( sMsg, 1, 1 );
			}

			// True after every signature element was handed on; what AddSignature makes of each
			// node does not change the result.
			return true;
		}

		/// <summary>
		/// Joins the distinct labels from history rows and current-disc printouts that match the
		/// filter into an IN clause, history labels first. Example: labels A and B give " Label IN
		/// ( 'A', 'B' ) ". With no labels the result is null, which the two CD checks above treat
		/// as an empty filter.
		/// </summary>
		public string GetLabelsFilter_PeriodReport( string i_sFilter ) {
			List<string> lstLabels = new List<string>();

			// The same filter text is applied to both EJ_History and EJ_Printout, so it may only
			// use columns the two tables share.
			GetLabelsFilter_PeriodReport_History( i_sFilter, lstLabels );
			GetLabelsFilter_PeriodReport_CurrentCD( i_sFilter, lstLabels );

			if( lstLabels.Count == 0 )
				return null;

			return string.Format( " Label IN ( '{0}' ) ", string.Join( "', '", lstLabels.ToArray() ) );
		}

		public dsPrintout.EJ_FileRow[] GetFileItemsForVerify( string i_sLabel, bool i_bSearchByModel, string i_sSearchParamValue, out CFileItemList o_lstUnloadedFileItems ) {
			// The flag chooses whether the value is matched against the Model or the Serial
			// column.
			string sSearch = i_bSearchByModel ? "Model" : "Serial";
			string sFilter = string.Format( " Label = '{0}' AND {1} = '{2}'", i_sLabel, sSearch, i_sSearchParamValue );

			dsPrintout.EJ_FileRow[] oFileRows = m_dsMainDataSet.EJ_File.Select( sFilter ) as dsPrintout.EJ_FileRow[];
			if( (oFileRows == null) || (oFileRows.Length == 0) ) {
				o_lstUnloadedFileItems = null;
				return null;
			}

			// The returned array holds every matching file row; this list holds only the distinct
			// file items that are not loaded yet.
			o_lstUnloadedFileItems = new CFileItemList();

			foreach( dsPrintout.EJ_FileRow oFileRow in oFileRows ) {
				CFileItem oFileItem = oFileRow.p_oFileItem;

				// Tylko jeżeli element nie został dodany wcześniej i nie jest załadowany.
				if( (!o_lstUnloadedFileItems.Contains( oFileItem )) && (!oFileItem.p_bLoaded) ) {
					o_lstUnloadedFileItems.Add( oFileItem );
				}
			}

			// Jeżeli wszystkie elementy były załadowane, zwolnij tę listę
			if( o_lstUnloadedFileItems.Count == 0 ) {
				// Null here means nothing needs loading, while the returned rows are still valid.
				o_lstUnloadedFileItems = null;
			}

			return oFileRows;
		}

		/// <summary>
		/// Lists the distinct models of the label's files where either the index or the data
		/// signature is not verified; false and a null list when none.
		/// </summary>
		public bool HasFileItemsForVerify( string i_sLabel, out List<string> o_lstModelsToVerify ) {
			var sFilter = string.Format( " Label = '{0}' AND ( IndexSignVerified = 0 OR DataSignVerified = 0 )", i_sLabel );
			var oFileQueryResult = m_dsMainDataSet.EJ_File.Select( sFilter ) as dsPrintout.EJ_FileRow[];
			if( (oFileQueryResult == null) || (oFileQueryResult.Length == 0) ) {
				o_lstModelsToVerify = null;
				return false;
			}

			o_lstModelsToVerify = new List<string>();

			foreach( var oRow in oFileQueryResult ) {
				if( !o_lstModelsToVerify.Contains( oRow.Model ) ) {
					o_lstModelsToVerify.Add( oRow.Model );
				}
			}

			return true;
		}

		/// <summary>
		/// Loads any unloaded files behind the label's day reports for one model, then hashes all
		/// their printout bytes together with SHA1. No matching printouts gives a null hash, false
		/// and no message; a load error gives an empty hash, false and the loader's message.
		/// </summary>
		public CMessage LoadDataAndComputeFullCdSHA1( string i_sLabel, string i_sModel, CDefs_EjCommon.DSetProgressCallBack i_delProgressCallback,
			out string o_sSHA1, out bool o_bOK ) {
			// Zawsze jest filtr Label, dlatego te dwa nie będą nulem.
			string sFilter = string.Format( " Label = '{0}' AND Model = '{1}' AND PrintoutTypeId = {2} ", i_sLabel, i_sModel, (ulong)CDefs_EjViewer.EPrintoutType.eReport_DAY );
			dsPrintout.EJ_PrintoutDataTable dtPrintout = m_dsMainDataSet.EJ_Printout;
			dsPrintout.EJ_PrintoutRow[] oPrintoutRows = dtPrintout.Select( sFilter ) as dsPrintout.EJ_PrintoutRow[];
			if( (oPrintoutRows == null) || (oPrintoutRows.Length == 0) ) {
				o_sSHA1 = null;
				o_bOK = false;
				return null;
			}

			CFileItemList lstUnloaded = new CFileItemList();

			foreach( dsPrintout.EJ_PrintoutRow oPrintoutRow in oPrintoutRows ) {
				var oFileItem = oPrintoutRow.EJ_FileRowParent.p_oFileItem;
				if( !oFileItem.p_bLoaded ) {
					lstUnloaded.Add( oFileItem );
				}
			}

			//Ładuj dane plików, jeżeli te jeszcze nie są załadowane
			if( lstUnloaded.Count != 0 ) {
				var oLoadMessage = lstUnloaded.LoadFileItems( i_delProgressCallback );
				if( oLoadMessage != null ) {
					o_sSHA1 = "";
					o_bOK = false;
					return oLoadMessage;
				}
			}

			// Zbierz dane wszystkich potrzebnych do obliczenia sum kontrolnych
			var lstAllData = new List<byte[]>();

			// Bytes are collected in the order Select returns the rows, as no sort expression is
			// given, and that order goes into the checksum.
			foreach( var oPrintoutRow in oPrintoutRows ) {
				var oPrintoutBytes = oPrintoutRow.GetPrintoutBytes();
				lstAllData.Add( oPrintoutBytes );
			}

			// Tworzenie sum kontrolnych
			o_bOK = CEjUtils.ComputeSHA1( lstAllData, out o_sSHA1 );
			return null;
		}
		#endregion

		#region PROTECTED METHODS

		/// <summary>
		/// Returns null here, so controls get no named data sets unless a subclass overrides this.
		/// </summary>
		protected virtual DataSet GetDataSource_DataSet( String i_sDataSourceId ) {
			return null;
		}

		protected virtual DataView GetDataSource_DataView( String i_sDataSourceId ) {
			DataTable dtDataSource = GetDataSource_DataTable( i_sDataSourceId );
			if( dtDataSource == null )
				return null;

			return dtDataSource.DefaultView;
		}

		/// <summary>
		/// Not virtual: a data source id is the name of a table in the main dataset, and null is
		/// returned after disposal or for an unknown name.
		/// </summary>
		protected DataTable GetDataSource_DataTable( String i_sDataSourceId ) {
			if( m_dsMainDataSet == null )
				return null;

			if( !m_dsMainDataSet.Tables.Contains( i_sDataSourceId ) )
				return null;

			return m_dsMainDataSet.Tables[ i_sDataSourceId ];
		}
		#endregion

		#region DISPOSE
		/// <summary>
		/// Only the disposing path clears the dataset; a finalizer call does nothing here.
		/// </summary>
		protected override void Dispose( bool i_bDisposing ) {
			if( !i_bDisposing )
				return;

			// Czyścimy główny zbiór danych. Kasujemy wszystkie załadowane dane plików wydruków.
			ClearMainDataSet();
		}

		private void ClearMainDataSet() {
			if( m_dsMainDataSet != null ) {
				m_dsMainDataSet.Dispose();
				// Setting the field to null makes a second Dispose skip the dataset.
				m_dsMainDataSet = null;
			}
		}
		#endregion

		#region PRIVATE METHODS

		/// <summary>
		/// Returns null for eNONE and whenever the type matches zero or several stats rows, so such
		/// printouts are not counted.
		/// </summary>
		private static dsPrintout.EJ_StatsRow FindStatsRow( DataTable i_dtStats, CDefs_EjViewer.EPrintoutType i_ePrintoutType ) {
			if( i_ePrintoutType == CDefs_EjViewer.EPrintoutType.eNONE )
				return null;

			// Numeric cast so the filter compares against the stored type id, not the enum name.
			string sFilter = string.Format( "PrintoutTypeId = {0}", (ulong) i_ePrintoutType );

			DataRow[] drarrStats = i_dtStats.Select( sFilter );
			if( (drarrStats == null) || (drarrStats.Length != 1) )
				return null;

			return (dsPrintout.EJ_StatsRow) drarrStats[ 0 ];
		}

		/// <summary>
		/// When the table already has rows only their counts are set to zero; otherwise one row is
		/// created for each group and type pair in the group map.
		/// </summary>
		private static void ResetStatsToDefaults( dsPrintout.EJ_StatsDataTable i_dtStats ) {
			if( i_dtStats.Rows.Count > 0 ) {
				foreach( dsPrintout.EJ_StatsRow oStatsRow in i_dtStats.Rows ) {
					oStatsRow.Count = 0;
				}

				return;
			}

			foreach( KeyValuePair<CDefs_EjViewer.EPrintoutGroup, CPrintoutTypesList> oPrintoutGroupsMap in CDefs_EjViewer.def_dictPrintoutGroupsMap ) {
				CDefs_EjViewer.EPrintoutGroup ePrintoutGroup = oPrintoutGroupsMap.Key;
				CPrintoutTypesList lstPrintoutTypes = oPrintoutGroupsMap.Value;

				foreach( CDefs_EjViewer.EPrintoutType ePrintoutType in lstPrintoutTypes ) {
					// Zamiana definicji enumeratora opisu grup wydruków na jego tekst
					string sPrintoutGroupName = CDefs_EjViewer.GetPrintoutGroupName( ePrintoutGroup );

					// Zamiana definicji enumeratora opisu typu wydruków na jego tekst
					string sPrintoutTypeName = CDefs_EjViewer.GetPrintoutTypeName( ePrintoutType, false );

					// Lookup by group and type name so a pair that already exists gets no second
					// row.
					dsPrintout.EJ_StatsRow oStatsRow = i_dtStats.FindByPrintoutGroupPrintoutType( sPrintoutGroupName, sPrintoutTypeName );
					if( oStatsRow == null ) {
						oStatsRow = i_dtStats.NewEJ_StatsRow();

						oStatsRow.PrintoutGroupId = (int) ePrintoutGroup;
						oStatsRow.PrintoutGroup = sPrintoutGroupName;
						oStatsRow.PrintoutTypeId = (ulong) ePrintoutType;
						oStatsRow.PrintoutType = sPrintoutTypeName;

						i_dtStats.Rows.Add( oStatsRow );
					}
				}
			}

		}

		/// <summary>
		/// Takes the text after the first "etykieta: " up to the next line feed, or to the end when
		/// there is none. Example: "nr: 1\netykieta: ABC\nx" finds the stamp at 6, the tail is
		/// "ABC\nx" and the label is "ABC".
		/// </summary>
		private static bool GetLabelFromCDInfoFile( string i_sCDInfo, out string o_sLabel ) {
			const string sLabelStamp = "etykieta: ";

			int nLabelPos = i_sCDInfo.IndexOf( sLabelStamp );
			if( nLabelPos == -1 ) {
				o_sLabel = null;
				return false;
			}

			// Wytnij część string zaczynającą się w pozycji labelPost + 10. Zakładamy, że etykieta kończy się \n
			string sLabelTail = i_sCDInfo.Substring( nLabelPos + sLabelStamp.Length );
			string[] sarrParts = sLabelTail.Split( new char[] { '\n' } );

			if( sarrParts.Length < 1 ) {
				o_sLabel = null;
				return false;
			}

			o_sLabel = sarrParts[ 0 ];

			return true;
		}

		/// <summary>
		/// Adds the distinct history labels that match the filter, leaving out the "NONE" label
		/// written at restarts.
		/// </summary>
		private void GetLabelsFilter_PeriodReport_History( string i_sFilter, List<string> io_lstLabels ) {
			dsPrintout.EJ_HistoryRow[] oLabelsQueryResult = m_dsMainDataSet.EJ_History.Select( i_sFilter ) as dsPrintout.EJ_HistoryRow[];
			if( (oLabelsQueryResult == null) || (oLabelsQueryResult.Length == 0) ) {
				return;
			}

			foreach( var oHistoryRow in oLabelsQueryResult ) {
				string sLabel = oHistoryRow.Label;

				if( sLabel == "NONE" ) {
					// Przy restartach etykieta ma stałą wartość NONE. Nie dodajemy jej do filtra.
					continue;
				}

				if( !io_lstLabels.Contains( sLabel ) ) {
					io_lstLabels.Add( sLabel );
				}
			}
		}

		private void GetLabelsFilter_PeriodReport_CurrentCD( string i_sFilter, List<string> io_lstLabels ) {
			// The caller's filter is wrapped in parentheses so its own OR terms cannot escape the
			// CurrentCD condition.
			string sReportFilter = string.Format( " ({0}) AND CurrentCD = 1 ", i_sFilter );

			dsPrintout.EJ_PrintoutRow[] oLabelsQueryResult = m_dsMainDataSet.EJ_Printout.Select( sReportFilter ) as dsPrintout.EJ_PrintoutRow[];
			if( (oLabelsQueryResult == null) || (oLabelsQueryResult.Length == 0) ) {
				return;
			}

			foreach( var oPrintoutRow in oLabelsQueryResult ) {
				string sLabel = oPrintoutRow.Label;
				if( sLabel == "NONE" ) {
					// Przy restartach etykieta ma stałą wartość NONE. Nie dodajemy jej do filtra.
					continue;
				}

				if( !io_lstLabels.Contains( sLabel ) ) {
					io_lstLabels.Add( sLabel );
				}
			}
		}
		#endregion

	}
}
