/*
 * Loads a device history XML file into a list of history items. CreateInstance checks that the
 * file exists and loads it. It then requires exactly one DeviceInfo element and reads its fiscal,
 * date, time and serial attributes. Next it collects every day_close element and passes all of
 * this to the protected constructor. The constructor stores its inputs and then calls
 * CTor_ReadItems, which turns each day_close node into a CHistoryItem. A failed step in
 * CreateInstance returns null, while a failed item read still returns an object, with p_bHistoryOK
 * false, so callers must check both.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Xml;

using Telviro.Common.Base.Utils;
using Telviro.Interfaces.Common.Base.Utils;
using Telviro.Ej.EjViewer2.Defs_EjViewer;

#endregion Using

namespace Telviro.Ej.EjViewer2.Objects
{
	//------------------------------------------------------------------------------
	//! \brief		History list of <see cref="CHistoryItem"/> items.
	//------------------------------------------------------------------------------
	public class CHistory : List<CHistoryItem>
	{
		#region Member variables

		/// <summary>
		/// Holds the DeviceInfo "fiscal" attribute, exposed as p_sNip.
		/// </summary>
		private readonly string m_sNip;
		/// <summary>
		/// Combined from the separate "fiscal.date" and "fiscal.time" attributes.
		/// </summary>
		private readonly DateTime m_tmDateTime;
		/// <summary>
		/// The DeviceInfo "serial" attribute. It is also the key used to find the matching EJ_File
		/// row when there are no day_close nodes.
		/// </summary>
		private readonly string m_sSerial;
		/// <summary>
		/// Shared data set, queried here and handed to each history item.
		/// </summary>
		private readonly dsPrintout m_dsMainDataSet;
		private readonly Objects.CCDInfoList m_lstCdInfo;
		private readonly Objects.CPrinterList m_lstPrinters;

		/// <summary>
		/// The day_close nodes. p_bIsEmpty reads their count, not the count of loaded items.
		/// </summary>
		private readonly XmlNodeList m_lstNodes;
		private readonly IApplicationLogCore m_oApplicationLogCore;

		/// <summary>
		/// Fixed at construction by the result of CTor_ReadItems.
		/// </summary>
		private readonly bool m_bHistoryOK;

		/// <summary>
		/// Supplied by the caller; it is not read from the XML.
		/// </summary>
		private readonly CDefs_EjViewer.EFormatVersion m_eFormatVersion;
		#endregion Member variables

		#region Constructor

		//------------------------------------------------------------------------------
		//! \brief		CHistory constructor.
		//------------------------------------------------------------------------------
		protected CHistory(
			CDefs_EjViewer.EFormatVersion i_eFormatVersion, 
			string i_sNip,
			DateTime i_tmDateTime,
			string i_sSerial,
			dsPrintout io_dsMainDataSet, 
			Objects.CCDInfoList i_lstCDInfo,
			Objects.CPrinterList i_lstPrinters,
			XmlNodeList i_lstNodes,
			IApplicationLogCore i_oApplicationLogCore)
		{
			m_eFormatVersion = i_eFormatVersion;
			m_sNip = i_sNip;
			m_tmDateTime = i_tmDateTime;
			m_sSerial = i_sSerial;
			m_dsMainDataSet = io_dsMainDataSet;
			m_lstCdInfo = i_lstCDInfo;
			m_lstPrinters = i_lstPrinters;
			m_lstNodes = i_lstNodes;
			m_oApplicationLogCore = i_oApplicationLogCore;

			// Must come after every assignment above, because CTor_ReadItems reads the nodes,
			// serial and data set and passes this instance to each item.
			m_bHistoryOK = this.CTor_ReadItems();
		}

		#endregion Constructor

		#region Public properties

		#region NIP
		//------------------------------------------------------------------------------
		//! \brief		Public property "NIP".
		//! \returns	NIP.
		//------------------------------------------------------------------------------
		public string p_sNip
		{
			get
			{
				return this.m_sNip;
			}
		}

		#endregion NIP

		#region DateTime
		
		//------------------------------------------------------------------------------
		//! \brief		Public property "DateTime".
		//! \returns	DateTime.
		//------------------------------------------------------------------------------
		public DateTime p_tmDateTime
		{
			get
			{
				return this.m_tmDateTime;
			}
		}

		#endregion DateTime

		#region Serial

		//------------------------------------------------------------------------------
		//! \brief		Public property "Serial".
		//! \returns	Serial.
		//------------------------------------------------------------------------------
		public string p_sSerial
		{
			get
			{
				return this.m_sSerial; 
			}
		}

		#endregion Serial

		#region HistoryOK

		//------------------------------------------------------------------------------
		//! \brief		Public property "HistoryOK".
		//! \returns	History Ok.
		//------------------------------------------------------------------------------
		public bool p_bHistoryOK
		{
			get
			{
				return this.m_bHistoryOK;
			}
		}

		#endregion HistoryOK

		#region IsEmpty

		//------------------------------------------------------------------------------
		//! \brief		Public property "IsEmpty".
		//! \returns	Is empty?.
		//------------------------------------------------------------------------------
		public bool p_bIsEmpty
		{
			get
			{
				// A history whose item reading failed can hold no items yet still report false
				// here, because only the XML nodes are counted.
				return this.m_lstNodes.Count == 0;
			}
		}

		#endregion IsEmpty

		#region FormatVersion

		//------------------------------------------------------------------------------
		//! \brief		Public property if EJournal was generated on TELVIRO or JPOS level.
		//! \returns	eFormatVersion.
		//------------------------------------------------------------------------------
		public CDefs_EjViewer.EFormatVersion p_eFormatVersion
		{
			get
			{
				return this.m_eFormatVersion;
			}
		}

		#endregion FormatVersion

		#region Printers

		//------------------------------------------------------------------------------
		//! \brief		Public property "History Printers".
		//! \returns	History list of printers.
		//------------------------------------------------------------------------------
		public Objects.CPrinterList p_lstPrinters
		{
			get
			{
				return this.m_lstPrinters;
			}
		}



		#endregion Printers


		#endregion Public properties

		#region Public methods

		//------------------------------------------------------------------------------
		//! \brief		Create history instance.
		//! \param		i_eFormatVersion	Format version.
		//! \param		i_sHistoryPath		Path to the history XML file.
		//! \param		i_lstCDInfo			List of CD info.
		//! \param		io_lstPrinters		List of printers.
		//! \param		io_dsMainDataSet	Main EJData DataSet.
		//! \param		i_oAppLog			The application log.
		//! \returns	Instance of <see cref="CHistory"/> class.
		//------------------------------------------------------------------------------
		public static Objects.CHistory CreateInstance(
			CDefs_EjViewer.EFormatVersion i_eFormatVersion, 
			string i_sHistoryPath,
			Objects.CCDInfoList i_lstCDInfo, 
			Objects.CPrinterList io_lstPrinters,
			dsPrintout io_dsMainDataSet,
			CApplicationLog i_oAppLog)
		{
			#region Check for file existence

			// A missing file gives null instead of an exception, as does every later failed check
			// in this method.
			if (System.IO.File.Exists(i_sHistoryPath) == false)
			{
				return null;
			}

			#endregion Check for file existence

			#region Read XML

			CBrinemexXMLDoc oDoc = new CBrinemexXMLDoc(i_oAppLog);
			bool bRes = oDoc.Load(i_sHistoryPath);
			if (bRes == false)
			{
				return null;
			}

			#endregion Read XML

			#region Get fiscal node

			XmlNodeList lstDeviceNode = oDoc.GetElementsByTagName("DeviceInfo");
			// Zero DeviceInfo elements and several DeviceInfo elements both reject the file.
			if (lstDeviceNode.Count != 1)
			{
				return null;
			}

			CBrinemexXMLNode oDeviceNode = new CBrinemexXMLNode(lstDeviceNode[0], i_oAppLog.p_oLogCore);

			string sFiscal;
			bRes = oDeviceNode.GetAttribute_String(out sFiscal, "fiscal");
			if (bRes == false)
			{
				return null;
			}

			string sDate;
			bRes = oDeviceNode.GetAttribute_String(out sDate, "fiscal.date");
			if (bRes == false)
			{
				return null;
			}

			string sTime;
			bRes = oDeviceNode.GetAttribute_String(out sTime, "fiscal.time");
			if (bRes == false)
			{
				return null;
			}

			DateTime tmDateTime;
			// If either part fails to convert, the whole history is rejected.
			bRes = CConvertUtl.ConvertToDateTime_XML(sDate, sTime, out tmDateTime);
			if (bRes == false)
			{
				return null;
			}

			string sSerial;
			bRes = oDeviceNode.GetAttribute_String(out sSerial, "serial");
			if (bRes == false)
			{
				return null;
			}

			#endregion Get fiscal node

			#region Get Day_close nodes

			// Reuses the variable for the day_close list. An empty list is accepted here and
			// handled by CTor_ReadItems.
			lstDeviceNode = oDoc.GetElementsByTagName("day_close");

			#endregion Get Day_close nodes

			#region Constructor

			Objects.CHistory oHistory = new Objects.CHistory(
				i_eFormatVersion,
				sFiscal,
				tmDateTime,
				sSerial,
				io_dsMainDataSet, 
				i_lstCDInfo, 
				io_lstPrinters,
				lstDeviceNode,
				i_oAppLog.p_oLogCore);

			#endregion Constructor
			
			return oHistory;
		}
		#endregion Public methods

		#region Private methods

		//------------------------------------------------------------------------------
		//! \brief		Read items.
		//! \returns	Result if successful.
		//------------------------------------------------------------------------------
		private bool CTor_ReadItems()
		{ 
			//NO items available
			if (this.m_lstNodes.Count == 0)
			{
				// Check availability of the related printout
				string sFilterExpr = string.Format("Serial = '{0}'", (this.p_sSerial ?? string.Empty).Replace("'", "''"));

				// With no day_close nodes, the history is OK only when exactly one EJ_File row has
				// this serial; no rows or duplicate rows both fail. The quote doubling above keeps
				// a serial containing ' from breaking the filter, and a null serial is matched as
				// an empty string.
				dsPrintout.EJ_FileRow[] drSelectedFile = m_dsMainDataSet.EJ_File.Select(sFilterExpr) as dsPrintout.EJ_FileRow[];
				if (drSelectedFile == null || drSelectedFile.Length != 1)
				{
					return false;
				}
				return true;
			}

			// Stops at the first node that yields null or an item that is not OK. Items added
			// before that point stay in the list, so a failed history may be partly filled.
			foreach (System.Xml.XmlNode node in m_lstNodes)
			{
				CHistoryItem oHistoryItem = CHistoryItem.CreateInstance(node,
					m_oApplicationLogCore, m_dsMainDataSet, m_lstCdInfo,
					this);

				if (oHistoryItem == null)
				{
					return false;
				}

				if (oHistoryItem.p_bHistoryItemOK == false)
				{
					return false;
				}

				// Added only after both checks pass.
				this.Add(oHistoryItem);
			}

			return true;
		}
		#endregion Private methods
	}
}
