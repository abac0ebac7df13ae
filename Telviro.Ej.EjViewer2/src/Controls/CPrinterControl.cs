using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using Telviro.Ej.EjViewer2.Objects;
using System.Threading;
using System.IO.Ports;
using Telviro.Ej.EjViewer2.Forms;
using Telviro.Common.Components.Messages;
using Telviro.Ej.EjViewer2.Defs_EjViewer;
using Telviro.Interfaces.Common.Components.Messages;
using Telviro.Common.Utils.Exceptions;
using Telviro.Common.Utils.FileDump;
using Telviro.Common.Utils.ExceptionFilter.Exceptions;


namespace Telviro.Ej.EjViewer2.Controls
{
	/// <summary>
	/// Represents control for handling printer connections.
	/// </summary>
	public partial class CPrinterControl : UserControl
	{

		#region Types

		/// <summary>
		/// Represents delegate type for <b>OnPortStateChanged</b> method handling.
		/// </summary>
		/// <param name="i_bPortOpened"><b>true</b> if printer port is opened; otherwise <b>false</b>.</param>
		public delegate void DPortStateChanged(bool i_bPortOpened);


		/// <summary>
		/// This must match the OnPrinterStateChanged signature so the handler can be re-invoked
		/// through Invoke.
		/// </summary>
		private delegate void DOnPrinterStateChanged(string i_sPrinterModel, string i_sPrinterSerial, string i_sCodeName,
			string i_sCountry, string i_sVersion, string i_sInternalStatus, bool i_bPortInUse, string i_sPortName);

		#endregion


		#region Fields

		/// <summary>
		/// Represents reference to logic instance.
		/// </summary>
		private CLogic m_oLogic = null;

		/// <summary>
		/// Represents reference to internal stop event.
		/// </summary>
		private WaitHandle m_oStopEvent = null;

		/// <summary>
		/// Represents event which occures whenever printer port is opened or closed.
		/// </summary>
		private event DPortStateChanged m_delPortStateChanged;

		#endregion


		#region Ctors

		/// <summary>
		/// Constructs default instance.
		/// </summary>
		public CPrinterControl()
		{
			InitializeComponent();

			this.m_delPortStateChanged += OnPortStateChanged;
			// The connection state is a shared singleton, so state updates must not reach this
			// control before InitControl has run, nor after the control is disposed.
			this.Disposed += OnControlDisposed;
		}

		private void OnControlDisposed(object i_oSender, EventArgs i_oArgs)
		{
			p_oPrinterState.p_delPrinterStateChanged -= OnPrinterStateChanged;
		}

		#endregion


		#region Properties

		/// <summary>
		/// Represents event which occures whenever printer port is opened or closed.
		/// </summary>
		public event DPortStateChanged p_delPortStateChanged
		{
			add
			{
				this.m_delPortStateChanged += value;
			}//add
			remove
			{
				this.m_delPortStateChanged -= value;
			}//remove
		}//p_delPortStateChanged

		/// <summary>
		/// Represents action event for printer data verification.
		/// </summary>
		public event EventHandler p_delVerifyAction
		{
			add
			{
				this.m_btnDataVerify.Click += value;
			}//add
			remove
			{
				this.m_btnDataVerify.Click -= value;
			}//remove
		}//p_delVerifyAction

		/// <summary>
		/// Represents model of currently selected printer.
		/// </summary>
		public string p_sPrinterModel
		{
			get
			{
				return this.m_txtPrinterModel.Text;
			}//get
		}//p_sPrinterModel

		/// <summary>
		/// Represents serial number value of currently selected printer.
		/// </summary>
		public string p_sPrinterSerial
		{
			get
			{
				return this.m_txtPrinterSerial.Text;
			}//get
		}//p_sPrinterSerial

		/// <summary>
		/// Represents value indicating whether port is opened.
		/// </summary>
		public bool p_bPortOpened
		{
			get
			{
				// This reads the shared singleton, so it shows the connection state seen by every
				// control that uses it.
				return this.p_oPrinterState.p_bPortInUse;
			}//get
		}//p_bPortOpened

		/// <summary>
		/// Represents value indicating whether printer data verification
		/// can be invoked.
		/// </summary>
		protected bool p_bDataVerifyEnabled
		{
			get
			{
				return this.m_btnDataVerify.Enabled;
			}//get
			set
			{
				this.m_btnDataVerify.Enabled = value;
			}//set
		}//p_bDataVerifyEnabled

		/// <summary>
		/// Represents connection state instance.
		/// </summary>
		protected CPrinterConnectionState p_oPrinterState
		{
			get
			{
				return CPrinterConnectionState.p_oInstance;
			}//get
		}//p_oPrinterState

		/// <summary>
		/// Represents reference to message channel.
		/// </summary>
		protected IMessageChannel p_oMessageChannel
		{
			get
			{
				return this.m_oLogic.p_oMessageChannel;
			}//get
		}//p_oMessageChannel

		#region Utilitary

		private dsPrintout p_dsMainDataSet
		{
			get
			{
				return this.m_oLogic.p_oUID_EjViewer.p_dsMainDataSet;
			}//get
		}//p_dsMainDataSet

		private dsPrintout.EJ_SerialPortInfoDataTable p_dtSerialPorts
		{
			get
			{
				return this.p_dsMainDataSet.EJ_SerialPortInfo;
			}//get
		}//p_dtSerialPorts

		private dsPrintout.EJ_SerialPortInfoRow GetSelectedPortInfo()
		{
			// Returns null when no ports exist or nothing is selected, and that null is passed on
			// to the logic as it is.
			if (this.m_cbComm.Items.Count == 0)
				return null;
			DataRowView poSelection = this.m_cbComm.SelectedItem as DataRowView;
			if (poSelection == null)
				return null;
			dsPrintout.EJ_SerialPortInfoRow oSelection = poSelection.Row as dsPrintout.EJ_SerialPortInfoRow;
			if (oSelection == null)
				return null;
			// Refreshes the row before it is returned, so the logic gets current port data.
			oSelection.UpdateRowData();
			return oSelection;
		}//GetSelectedPortInfo

		private bool p_bCommSelectEnabled
		{
			get
			{
				return this.m_cbComm.Enabled;
			}//get
			set
			{
				this.m_cbComm.Enabled = value;
			}//set
		}//p_bCommSelectEnabled

		#endregion

		#endregion


		#region Methods

		/// <summary>
		/// Initializes class instance with specified logic and stop event.
		/// </summary>
		/// <param name="i_oLogic">Reference to logic instance.</param>
		/// <param name="i_oStopEvent">Instance of internal stop event.</param>
		public void InitControl(CLogic i_oLogic, WaitHandle i_oStopEvent)
		{
			this.m_oLogic = i_oLogic;
			this.m_oStopEvent = i_oStopEvent;

			this.Brinemex_InitCommList();

			// This runs after the port list is built and m_oLogic is set, because the state
			// handler reads the port table through m_oLogic.
			p_oPrinterState.p_delPrinterStateChanged += OnPrinterStateChanged;
			this.p_oPrinterState.BindControl(this);
		}//InitControl

		private void Brinemex_InitCommList()
		{
			List<string> oComports = new List<string>(SerialPort.GetPortNames());
			foreach(string sComport in oComports)
			{
				// Rows that already exist are kept as they are, so each port appears once and
				// keeps its stored settings.
				if (this.p_dtSerialPorts.FindByName(sComport) == null)
				{
					dsPrintout.EJ_SerialPortInfoRow oRow = this.p_dtSerialPorts.NewEJ_SerialPortInfoRow();
					oRow.Name = sComport;
					oRow.UpdateRowData();
					this.p_dtSerialPorts.Rows.Add(oRow);
				}//if
			}//foreach
			// This loop walks backwards because removing a row shifts the indexes of the rows
			// after it.
			for (int iIdx = this.p_dtSerialPorts.Rows.Count - 1; iIdx >= 0; --iIdx)
			{
				dsPrintout.EJ_SerialPortInfoRow oSerialInfoRow = this.p_dtSerialPorts.Rows[iIdx] as dsPrintout.EJ_SerialPortInfoRow;
				string sComportInRow = oSerialInfoRow.Name;
				if (!oComports.Contains(sComportInRow))
					this.p_dtSerialPorts.RemoveEJ_SerialPortInfoRow(oSerialInfoRow);
			}//for
			this.m_cbComm.DataSource = this.p_dtSerialPorts;
			// Name is the value member so that SelectedValue can be matched against port names, as
			// done when the printer state changes.
			this.m_cbComm.ValueMember = "Name";
			this.m_cbComm.DisplayMember = "Description";
		}//Brinemex_InitCommList

		private void OnPortConfig_Click(object i_oSender, EventArgs i_oArgs)
		{
			using (CPortConfigForm frmPortConfig = new CPortConfigForm(
				this.m_oLogic.p_oExceptionFilter, this.m_oLogic.p_oMessageChannel, this.m_oLogic))
			{
				frmPortConfig.ShowDialog();
			}//using
		}//OnPortConfig_Click

		private void OnInitOrClose(object i_oSender, EventArgs i_oArgs)
		{
			string sCodeName;
			string sCountry;
			string sPrinterModel;
			string sVersion;
			string sInternalStatus;
			string sPrinterSerial;
			DateTime? tmWriteTime;

			CMessage oMessage = this.m_oLogic.OnInit_Close(GetSelectedPortInfo(), this.m_oStopEvent, out sCodeName, out sCountry,
				out sPrinterModel, out sVersion, out sInternalStatus, out sPrinterSerial, out tmWriteTime);
			if (oMessage != null)
			{
				this.p_oMessageChannel.ShowMessage(oMessage);
			}//if
			// The state is refreshed after every attempt, whether it succeeded or failed, using
			// the port-open flag and port name taken from the logic.
			this.p_oPrinterState.UpdateState(sPrinterModel, sPrinterSerial, sCodeName, sCountry, sVersion, sInternalStatus,
				this.m_oLogic.p_bPortOpened, this.m_oLogic.p_oSerialPortConfig.p_sPortName);
		}//OnInitOrClose

		private void OnPortStateChanged(bool i_bPortOpened)
		{
			// While a port is open, the port choice and its settings are locked, and verification
			// is allowed only in that state.
			this.p_bCommSelectEnabled = !i_bPortOpened;
			this.p_bDataVerifyEnabled = i_bPortOpened;
			this.m_btnInitOrClose.Text = i_bPortOpened ? "Odłącz" : "Podłącz";
			this.m_btnPortConfig.Enabled = !i_bPortOpened;
		}//OnPortStateChanged

		private void OnPrinterStateChanged(string i_sPrinterModel, string i_sPrinterSerial, string i_sCodeName,
			string i_sCountry, string i_sVersion, string i_sInternalStatus, bool i_bPortInUse, string i_sPortName)
		{
			// State changes can come from a thread other than the UI thread. Invoke re-runs this
			// handler on the UI thread and waits for it, and the return stops the controls being
			// touched from the worker thread.
			if (this.InvokeRequired)
			{
				this.Invoke(new DOnPrinterStateChanged(this.OnPrinterStateChanged),
					new object[]{i_sPrinterModel, i_sPrinterSerial, i_sCodeName, i_sCountry,
						i_sVersion, i_sInternalStatus, i_bPortInUse, i_sPortName});
				return;
			}//if
			this.m_txtPrinterModel.Text = i_sPrinterModel;
			this.m_txtPrinterSerial.Text = i_sPrinterSerial;
			// This is never null, because the constructor always subscribes OnPortStateChanged and
			// that private handler cannot be removed from outside.
			this.m_delPortStateChanged(i_bPortInUse);
			// The port is selected only when it is still listed. Ports that have disappeared from
			// the system were dropped from the table at start-up.
			if (this.p_dtSerialPorts.FindByName(i_sPortName) != null)
			{
				this.m_cbComm.SelectedValue = i_sPortName;
			}//if
		}//OnPrinterStateChanged

		#endregion
	}//CPrinterControl
}//Telviro.Ej.EjViewer2.Controls
