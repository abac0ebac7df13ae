/*
 * Turns one XML printout node from an electronic journal file into a printout object and records
 * it as a row in the shared printout data set. CreateInstance reads the fields every printout has
 * through GetPrintoutCommonData, then picks a subclass or an enum value from the printout name and
 * passes the parsed values on. The protected constructor stores them and immediately adds an
 * EJ_Printout row that points back to the object. Label, serial, day number and VAT rates are read
 * through the parent file item rather than stored here. The printout text itself is fetched on
 * demand from the parent file's data file by byte range.
 */
namespace Telviro.Ej.EjViewer2.Objects.Printouts {
	using System.Xml;
	using System.Collections.Generic;
	using def_CPrintoutBase = CPrintoutBase;
	using def_DataSet = dsPrintout;
	using def_DataRow = dsPrintout.EJ_PrintoutRow;
	using def_CResourceManager = Telviro.Ej.EjViewer2.Defs_EjViewer.CResouceManager_EjViewer;
	using def_CDefs = Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer;
	using def_CApplicationLogBase = Telviro.Interfaces.Common.Base.Utils.IApplicationLogCore;
	using def_CApplicationLog = Telviro.Common.Base.Utils.CApplicationLog;

	public abstract class CPrintoutBase
	{
		private readonly def_CDefs.EPrintoutType m_ePrintoutType;
		private readonly long m_lBeginPosition;
		private readonly long m_lEndPosition;
		private readonly bool m_bCanceled;
		private readonly System.DateTime m_tmPrintoutDateTime;
		private readonly int m_nPrintoutId;
		private readonly string m_sDES_SHA;

		/// <summary>
		/// Printout names reported to the caller through o_bInvalidPrintout; the flag does not stop
		/// creation in CreateInstance, so "menu" and "rep.x" still get objects from the switch.
		/// </summary>
		private static readonly List<string> def_lstInvalidPrintouts = new List<string>(new string[] {"menu", "sysmessage", "error", "rep.x"} );

		private readonly def_DataSet m_dsMainDataSet;
		private readonly CFileItem m_oParentFile;
		/// <summary>
		/// Row created and added by the constructor; subclasses read it through p_drDataRow in
		/// their own constructors, after the base constructor has set it.
		/// </summary>
		private def_DataRow m_drDataRow = null;
		/// <summary>
		/// Starts true, then holds the result of adding the row; derived constructors AND further
		/// checks into it, so one failed step keeps it false.
		/// </summary>
		private bool m_bPrintoutOK = true;

		/// <summary>
		/// Shared by all printouts and created in CreateInstance if still null; the static parsing
		/// helpers here and in the sale class log through it, so they assume CreateInstance has
		/// run.
		/// </summary>
		protected static def_CApplicationLog sm_oAppLog = null;
		private static def_CResourceManager sm_oResourceManager = new def_CResourceManager();


		// BEGIN		CONSTRUCTORS/DESTRUCTOR
		protected CPrintoutBase(CFileItem i_oParentFile, def_DataSet io_dsMainDataSet, def_CDefs.EPrintoutType i_ePrintoutType, long i_lBeginPosition, long i_lEndPosition, bool i_bCanceled, System.DateTime i_tmPrintoutDateTime, int i_nPrintoutId, string i_sDES_SHA)
		{
			m_dsMainDataSet = io_dsMainDataSet;
			m_oParentFile = i_oParentFile;

			m_ePrintoutType = i_ePrintoutType;
			m_sDES_SHA = i_sDES_SHA;
			m_nPrintoutId = i_nPrintoutId;
			m_tmPrintoutDateTime = i_tmPrintoutDateTime;
			m_bCanceled = i_bCanceled;
			m_lEndPosition = i_lEndPosition;
			m_lBeginPosition = i_lBeginPosition;

			// Runs last because the new row copies the fields set above; the parent file must
			// already be set, as serial, day number and label are read through it.
			m_bPrintoutOK = CTor_LoadToEJ_Printout();
		}
		// END			CONSTRUCTORS/DESTRUCTOR


		// BEGIN		GETTERS/SETTERS
		public bool p_bPrintoutEnabled
		{
			// Enabled when the parent file's data signature was verified or, failing that, this
			// printout's own row reports a good checksum; the checksum flag is not set in this
			// class.
			get { return p_oParentFile.p_drDataRow.DataSignVerified || p_drDataRow.CheckSumOK; }
		}
		public def_CDefs.EPrintoutType p_ePrintoutType
		{
			get { return m_ePrintoutType; }
		}
		public long p_lBeginPosition
		{
			get { return m_lBeginPosition; }
		}
		public long p_lEndPosition
		{
			get { return m_lEndPosition; }
		}
		public bool p_bCanceled
		{
			get { return m_bCanceled; }
		}
		public System.DateTime p_tmPrintoutDateTime
		{
			get { return m_tmPrintoutDateTime; }
		}
		public int p_nPrintoutId
		{
			get { return m_nPrintoutId; }
		}
		public string p_sDES_SHA
		{
			get { return m_sDES_SHA; }
		}
		public CFileItem p_oParentFile
		{
			get { return m_oParentFile; }
		}

		/// <summary>
		/// The following values live on the parent file item and are read through on every access,
		/// so they follow whatever that file holds.
		/// </summary>
		public string p_sLabel
		{
			get { return m_oParentFile.p_sLabel; }
		}
		public string p_sCurrency
		{
			get { return m_oParentFile.p_sCurrency; }
		}
		public string p_sSerial
		{
			get { return m_oParentFile.p_sSerial; }
		}
		public int p_nCharsPerLine
		{
			get { return m_oParentFile.p_nCharsPerLine; }
		}
		public string p_sModel
		{
			get { return m_oParentFile.p_sModel; }
		}
		public CVatRateList p_lstVatRates
		{
			get { return m_oParentFile.p_lstVatRates; }
		}
		public int p_nDayNumber
		{
			get { return m_oParentFile.p_nDayNumber; }
		}
		public def_DataRow p_drDataRow
		{
			get { return m_drDataRow; }
		}
		public bool p_bPrintoutOK
		{
			get { return m_bPrintoutOK; }
			// Settable only by subclasses, so they can fold their own construction steps into the
			// result.
			protected set { m_bPrintoutOK = value; }
		}
		// END			GETTERS/SETTERS


		// BEGIN		PUBLIC METHODS
		public string GetPrintoutPreview()
		{
			// Returns null when there is no parent file or it has no data file; otherwise the text
			// between the stored begin and end positions is read from the data file.
			if (m_oParentFile == null)
				return null;

			if (m_oParentFile.p_oDataFile == null)
				return null;

			return m_oParentFile.p_oDataFile.GetPrintout(m_lBeginPosition, m_lEndPosition);
		}
		/// <summary>
		/// Same null rules as GetPrintoutPreview, but returns the raw bytes of the same range.
		/// </summary>
		public byte[] GetPrintoutBytes()
		{
			if (m_oParentFile == null)
				return null;

			if (m_oParentFile.p_oDataFile == null)
				return null;

			return m_oParentFile.p_oDataFile.GetPrintoutBytes(m_lBeginPosition, m_lEndPosition);
		}
		/// <summary>
		/// Creates a CPrintout instance according to the printout type from i_oNode
		/// </summary>
		/// <param name="i_oNode">XML node containing the printout</param>
		public static CPrintoutBase CreateInstance(XmlNode i_oNode, def_CApplicationLogBase i_oAppLogCore, CFileItem i_oParentFile, def_DataSet io_dsMainDataSet, out bool o_bInvalidPrintout)
		{
			// The shared log is created on first use; later calls still use their log core for
			// node parsing, but not for this log.
			if (sm_oAppLog == null)
				sm_oAppLog = new def_CApplicationLog(sm_oResourceManager.p_oResourceManager, i_oAppLogCore, "EJViewer2", "Printout");

			CBrinemexXMLNode oXmlNode = new CBrinemexXMLNode(i_oNode, i_oAppLogCore);

			string sPrintoutName = null,
				sDES_SHACode;
			long lBeginPosition, lEndPosition;
			bool bCanceled;
			System.DateTime tmPrintoutDateTime;
			int nPrintoutId;

			// The format version of the parent file decides which hash node is read.
			bool bXmlNodeOK = GetPrintoutCommonData(oXmlNode, i_oParentFile.p_eFormatVersion, out sPrintoutName, out lBeginPosition, out lEndPosition, out bCanceled, out tmPrintoutDateTime, out nPrintoutId, out sDES_SHACode);

			// Set before the parse result is checked, so the caller gets the flag even when this
			// method returns null.
			o_bInvalidPrintout = def_lstInvalidPrintouts.Contains(sPrintoutName);

			// Any missing or malformed common field ends here with null; the reason has already
			// been logged.
			if (!bXmlNodeOK)
				return null;

			def_CDefs.EPrintoutType ePrintoutType;

			// Exact, case-sensitive name matching: "rcpt", "inv" and "rep.day" build their own
			// subclasses and return at once, while every other known name only selects an enum
			// value and falls through to the generic printout at the end.
			switch (sPrintoutName)
			{
				case "rcpt":
					return Sale.CPrintout_Receipt.CreateInstance(i_oNode, i_oAppLogCore, i_oParentFile, io_dsMainDataSet, lBeginPosition, lEndPosition, bCanceled, tmPrintoutDateTime, nPrintoutId, sDES_SHACode);

				case "rcpt.verify":
					ePrintoutType = def_CDefs.EPrintoutType.eSale_RCPT_VERIFY;
					break;
				case "rcpt_copy":
					ePrintoutType = def_CDefs.EPrintoutType.eSale_RCPT_COPY;
					break;
				case "rcpt_training":
					ePrintoutType = def_CDefs.EPrintoutType.eSale_RCPT_TRAINING;
					break;
				case "rcpt_training_copy":
					ePrintoutType = def_CDefs.EPrintoutType.eSale_RCPT_TRAINING_COPY;
					break;

				case "inv":
					return Sale.CPrintout_Invoice.CreateInstance(i_oNode, i_oAppLogCore, i_oParentFile, io_dsMainDataSet, lBeginPosition, lEndPosition, bCanceled, tmPrintoutDateTime, nPrintoutId, sDES_SHACode);

				case "inv.verify":
					ePrintoutType = def_CDefs.EPrintoutType.eSale_INV_VERIFY;
					break;

				case "rep.set_header":
					ePrintoutType = def_CDefs.EPrintoutType.eReport_REP_SET_HEADER;
					break;
				case "set_header":
					ePrintoutType = def_CDefs.EPrintoutType.eReport_SET_HEADER;
					break;
				case "rep.set_datetime":
					ePrintoutType = def_CDefs.EPrintoutType.eReport_SET_DATETIME;
					break;
				case "rep.set_vat":
					ePrintoutType = def_CDefs.EPrintoutType.eReport_SET_VAT;
					break;
				case "rep.all_vat":
					ePrintoutType = def_CDefs.EPrintoutType.eReport_ALL_VAT;
					break;
				case "rep.current_vat":
					ePrintoutType = def_CDefs.EPrintoutType.eReport_CURRENT_VAT;
					break;
				case "rep.tot":
					ePrintoutType = def_CDefs.EPrintoutType.eReport_TOT;
					break;
				case "rep.set_posid":
					ePrintoutType = def_CDefs.EPrintoutType.eReport_SET_POSID;
					break;
				case "rep.power_on":
					ePrintoutType = def_CDefs.EPrintoutType.eReport_POWER_ON;
					break;
				case "rep.app":
					ePrintoutType = def_CDefs.EPrintoutType.eReport_APP;
					break;
				case "operators":
					ePrintoutType = def_CDefs.EPrintoutType.eReport_OPERATORS;
					break;
				case "departments":
					ePrintoutType = def_CDefs.EPrintoutType.eReport_DEPARTMENTS;
					break;
				case "categories":
					ePrintoutType = def_CDefs.EPrintoutType.eReport_CATEGORIES;
					break;
				case "payments":
					ePrintoutType = def_CDefs.EPrintoutType.eReport_PAYMENTS;
					break;
				case "pay.inout":
					ePrintoutType = def_CDefs.EPrintoutType.eReport_PAY_INOUT;
					break;
				case "pay.transfer":
					ePrintoutType = def_CDefs.EPrintoutType.eReport_PAY_TRANSFER;
					break;
				case "rep.inventory":
					ePrintoutType = def_CDefs.EPrintoutType.eReport_INVENTORY;
					break;
				case "rep.init_fiscal":
					ePrintoutType = def_CDefs.EPrintoutType.eReport_INIT_FISCAL;
					break;
				case "rep.init_serial":
					ePrintoutType = def_CDefs.EPrintoutType.eReport_INIT_SERIAL;
					break;
				case "rep.init_unblock_fm":
					ePrintoutType = def_CDefs.EPrintoutType.eReport_INIT_UNBLOCK_FM;
					break;
				case "rep.init_unblock_ram":
					ePrintoutType = def_CDefs.EPrintoutType.eReport_INIT_UNBLOCK_RAM;
					break;
				case "rep.items":
					ePrintoutType = def_CDefs.EPrintoutType.eReport_ITEMS;
					break;
				case "rep.period":
					ePrintoutType = def_CDefs.EPrintoutType.eReport_PERIOD;
					break;
				case "rep.mnt":
					ePrintoutType = def_CDefs.EPrintoutType.eReport_MNT;
					break;
				case "rep.day":
					return Reports.CPrintout_DayReport.CreateInstance(i_oNode, i_oAppLogCore, i_oParentFile, io_dsMainDataSet, lBeginPosition, lEndPosition, bCanceled, tmPrintoutDateTime, nPrintoutId, sDES_SHACode);

				case "rep.x":
					ePrintoutType = def_CDefs.EPrintoutType.eReport_X;
					break;
				case "rep.test":
					ePrintoutType = def_CDefs.EPrintoutType.eReport_TEST;
					break;
				case "vat":
					ePrintoutType = def_CDefs.EPrintoutType.eReport_VAT;
					break;
				case "serv.info":
					ePrintoutType = def_CDefs.EPrintoutType.eReport_SERV_INFO;
					break;
				case "serv.stat":
					ePrintoutType = def_CDefs.EPrintoutType.eReport_SERV_STAT;
					break;
				case "serv.fmstat":
					ePrintoutType = def_CDefs.EPrintoutType.eReport_SERV_FMSTAT;
					break;
				case "serv.recs":
					ePrintoutType = def_CDefs.EPrintoutType.eReport_SERV_RECS;
					break;
				case "serv.block":
					ePrintoutType = def_CDefs.EPrintoutType.eReport_SERV_BLOCK;
					break;
				case "serv.version":
					ePrintoutType = def_CDefs.EPrintoutType.eReport_SERV_VERSION;
					break;
				case "serv.codepage":
					ePrintoutType = def_CDefs.EPrintoutType.eReport_SERV_CODEPAGE;
					break;
				case "rep.init_euro_mode":
					ePrintoutType = def_CDefs.EPrintoutType.eReport_INIT_EURO_MODE;
					break;

				case "menu":
					ePrintoutType = def_CDefs.EPrintoutType.eOther_MENU;
					break;
				case "login":
					ePrintoutType = def_CDefs.EPrintoutType.eOther_LOGIN;
					break;
				case "cap":
					ePrintoutType = def_CDefs.EPrintoutType.eOther_CAP;
					break;
				case "ej_ack_nak":
					ePrintoutType = def_CDefs.EPrintoutType.eOther_EJ_ACK_NAK;
					break;
				case "cable_disconnect":
					ePrintoutType = def_CDefs.EPrintoutType.eOther_CABLE_DISCONNECT;
					break;
				case "ej_fill":
					ePrintoutType = def_CDefs.EPrintoutType.eOther_EJ_FILL;
					break;
				case "ej_close_carrier":
					ePrintoutType = def_CDefs.EPrintoutType.eOther_EJ_CLOSE_CARRIER;
					break;

				default:
					// Names not listed above that begin with "form" build a form printout;
					// anything else is logged as unsupported and kept as a generic printout of
					// type eOther_OTHER rather than dropped.
					if (sPrintoutName.StartsWith("form"))
					{
						return Sale.CPrintout_Form.CreateInstance(i_oNode, i_oParentFile, io_dsMainDataSet, lBeginPosition, lEndPosition, bCanceled, tmPrintoutDateTime, nPrintoutId, sDES_SHACode);
					}

					sm_oAppLog.LogWarning("IDS_Warning_UnsuportedPrintoutType", sPrintoutName);

					ePrintoutType = def_CDefs.EPrintoutType.eOther_OTHER;

					break;
			}

			// Example: a node named "rep.tot" reaches this line with eReport_TOT and becomes a
			// CPrintout_Other of that type.
			return CPrintout_Other.CreateInstance(i_oNode, i_oParentFile, io_dsMainDataSet, ePrintoutType, lBeginPosition, lEndPosition, bCanceled, tmPrintoutDateTime, nPrintoutId, sDES_SHACode);
		}

		public override string ToString()
		{
			// Gives text such as "CPrintout_Other: eReport_TOT, 42": class name, printout type and
			// printout id.
			return string.Format("{0}: {1}, {2}", GetType().Name, m_ePrintoutType, m_nPrintoutId);
		}

		public string GetKey()
		{
			// The key is the ToString text, so two printouts of the same class, type and id get
			// the same key.
			return ToString();
		}

		public virtual string GetDescription()
		{
			return m_ePrintoutType.ToString();
		}

		/// <summary>
		/// No children by default; subclasses with nested items can override this to return them.
		/// </summary>
		public virtual List<ITreeElement> GetChildItems()
		{
			return null;
		}
		// END			PUBLIC METHODS


		// BEGIN		PRIVATE METHODS
		private static bool GetPrintoutCommonData(CBrinemexXMLNode i_oXmlNode, def_CDefs.EFormatVersion i_eFormatVersion, out string o_sPrintoutName, out long o_lBeginPosition, out long o_lEndPosition, out bool o_bCanceled, out System.DateTime o_tmPrintoutDateTime, out int o_nPrintoutId, out string o_sDES_SHACode)
		{
			// Every out value gets a default first, because the method can return at any of the
			// checks below before all of them are read.
			o_lBeginPosition = 0;
			o_lEndPosition = 0;
			o_bCanceled = false;
			o_tmPrintoutDateTime = new System.DateTime();
			o_nPrintoutId = 0;
			o_sDES_SHACode = "";

			bool bValidFieldName;
			// Fields are read in a fixed order; the first missing one is logged by name and ends
			// the parse with false.
			bValidFieldName = i_oXmlNode.GetAttribute_String(out o_sPrintoutName, "PrintoutName");
			if (!bValidFieldName)
			{
				sm_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE", "PrintoutName");
				return false;
			}
			
			bValidFieldName = i_oXmlNode.GetAttribute_Long("BeginPosition", out o_lBeginPosition);
			if (!bValidFieldName)
			{
				sm_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE", "BeginPosition");
				return false;
			}

			bValidFieldName = i_oXmlNode.GetAttribute_Long("EndPosition", out o_lEndPosition);
			if (!bValidFieldName)
			{
				sm_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE", "EndPosition");
				return false;
			}

			string sCanceled;

			bValidFieldName = i_oXmlNode.GetAttribute_String(out sCanceled, "Canceled");
			if (!bValidFieldName)
			{
				sm_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE", "Canceled");
				return false;
			}
			// Only the exact value "N" means not canceled; "Y", an empty string or any other text
			// counts as canceled.
			o_bCanceled = (sCanceled != "N");

			string sDate, sTime;

			// Date and time are each looked up with two node names, and both names appear in the
			// log message when the lookup fails.
			bValidFieldName = i_oXmlNode.GetChildNodeValue_String(out sDate, "date", "po.date");
			if (!bValidFieldName)
			{
				sm_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE", "date / po.date");
				return false;
			}

			bValidFieldName = i_oXmlNode.GetChildNodeValue_String(out sTime, "time", "po.time");
			if (!bValidFieldName)
			{
				sm_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE", "time / po.time");
				return false;
			}

			// The two strings are combined into one DateTime; a failure here means both were read
			// but could not be converted.
			bValidFieldName = CConvertUtl.ConvertToDateTime_XML(sDate, sTime, out o_tmPrintoutDateTime);
			if (!bValidFieldName)
			{
				sm_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE", "date + time / po.date + po.time");
				return false;
			}

			// A direct "printout" child gives the id; without it the id is the sum of the day and
			// grand printout counters, for example 12 and 300 give 312.
			bValidFieldName = i_oXmlNode.GetChildNodeValue_Int("printout", out o_nPrintoutId);
			if (!bValidFieldName)
			{
				int nDay_n, nGrn_n;

				bValidFieldName = i_oXmlNode.GetChildNodeValue_Int("day_n.printouts", out nDay_n);
				if (!bValidFieldName)
				{
					sm_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE", "day_n.printouts");
					return false;
				}

				bValidFieldName = i_oXmlNode.GetChildNodeValue_Int("grn_n.printouts", out nGrn_n);
				if (!bValidFieldName)
				{
					sm_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE", "grn_n.printouts");
					return false;
				}

				o_nPrintoutId = nDay_n + nGrn_n;
			}

			string sShaCode = "cs_po.sha";

			// The new format keeps the hash under the node name with "-e" appended.
			if (i_eFormatVersion == Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EFormatVersion.eNew)
				sShaCode += "-e";

			// Last step: a missing hash is logged and returned as false, but the other out values
			// have already been filled in.
			bValidFieldName = i_oXmlNode.GetChildNodeValue_EncryptedString(out o_sDES_SHACode, sShaCode);

			if (!bValidFieldName)
			{
				sm_oAppLog.LogError("IDS_LOG_ERROR_FILEITEM_INVALID_FIELD_VALUE", sShaCode);
			}

			return bValidFieldName;
		}

		private bool CTor_LoadToEJ_Printout()
		{
			// Builds the EJ_Printout row from this object's fields and the parent file's values,
			// with a back-reference so a row can lead to its printout object.
			def_DataRow drNewRow = m_dsMainDataSet.EJ_Printout.NewEJ_PrintoutRow();

			drNewRow.PrintoutId			= m_nPrintoutId;
			drNewRow.Serial				= p_sSerial;
			drNewRow.DayNumber			= p_nDayNumber;
			drNewRow.Label				= p_sLabel;
			drNewRow.BeginPosition		= m_lBeginPosition;
			drNewRow.EndPosition		= m_lEndPosition;
			drNewRow.Canceled			= m_bCanceled;
			// The enum is stored twice: as its numeric value and as a display name from the
			// definitions class.
			drNewRow.PrintoutTypeId		= (ulong)m_ePrintoutType;
			drNewRow.PrintoutType		= def_CDefs.GetPrintoutTypeName(m_ePrintoutType, true);
			drNewRow.DES_SHA			= m_sDES_SHA;
			drNewRow.PrintoutDateTime	= m_tmPrintoutDateTime;
			drNewRow.p_oPrintout		= this;

			// Stored before the row is added, so p_drDataRow is set even if adding fails.
			m_drDataRow = drNewRow;

			// The add result becomes the initial value of p_bPrintoutOK.
			return	m_dsMainDataSet.AddRow(m_dsMainDataSet.EJ_Printout, drNewRow, true);
		}
		// END PRIVATE METHODS
	}
}
