/*
 * A dialog that edits which printout types are enabled in a CPrintoutFilterDef. The constructor
 * builds the controls, then binds each CPrintoutCheckBox to one EPrintoutType and registers it in
 * m_lstControls. After that it sets each box's checked state from the stored filter. Inside each
 * of the three group boxes, a pair of radio buttons checks or unchecks every CPrintoutCheckBox in
 * that group at once. OK copies every registered box's state back into the stored filter before
 * closing. Cancel closes without writing anything.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Telviro.Interfaces.Common.Components.Messages;
using Telviro.Ej.EjViewer2.Controls;
using Telviro.Ej.EjViewer2.Defs_EjViewer;
using Telviro.Ej.EjViewer2.Objects;
using Telviro.Ej.EjViewerCommon.Forms;

namespace Telviro.Ej.EjViewer2.Forms {
	/// <summary>
	/// Formatka do zaznaczania, którego rodzaju raporty mają być wyświetlane
	/// </summary>
	public partial class CPrintoutFilterForm :  CCommonEJForm {
		#region Members

		/// <summary>
		/// Kontrolki do filtrowania
		/// </summary>
		private readonly List<CPrintoutCheckBox> m_lstControls = new List<CPrintoutCheckBox>();

		/// <summary>
		/// Wybrane raporty
		/// </summary>
		private CPrintoutFilterDef m_oSelectedPrintouts;

		#endregion //Members

		#region LifeCycle
		/// <summary>
		/// Runs only InitializeComponent, so m_lstControls stays empty and m_oSelectedPrintouts
		/// stays null. UpdateFilter then loops zero times, and OK closes without touching any
		/// filter.
		/// </summary>
		public CPrintoutFilterForm() {
			InitializeComponent();
		}

		/// <summary>
		/// Konstruktor
		/// </summary>
		/// <param name="i_oExceptionFilter">Filtr wyjątków</param>
		/// <param name="i_oMessageChannel">Kanał komunikatów</param>
		/// <param name="i_oSelectedPrintouts">Wybrane raporty</param>
		public CPrintoutFilterForm( IExceptionFilter i_oExceptionFilter, IMessageChannel i_oMessageChannel,
			CPrintoutFilterDef i_oSelectedPrintouts ) :
				base( i_oExceptionFilter, i_oMessageChannel ) {

			//zapamiętujemy wybrane raporty
			this.m_oSelectedPrintouts = i_oSelectedPrintouts;

			//inicjujemy formatkę
			this.InitializeComponent();
			// Must follow InitializeComponent, which creates the checkbox fields passed to
			// AddControl. It must also come before CTorInitControls, which reads only the boxes
			// already in m_lstControls.
			this.CTorInitControlsData();
			this.CTorInitControls();

		}
		#endregion //LifeCycle

		#region Protected_Methods

		/// <summary>
		/// Uaktualnia wybrane raporty
		/// </summary>
		private void UpdateFilter() {
			// Writes both true and false for each registered box, so every bound type is set
			// explicitly rather than only the checked ones.
			foreach(CPrintoutCheckBox l_oControl in this.m_lstControls) {
				this.m_oSelectedPrintouts.SetPrintoutEnabled( l_oControl.p_ePrintoutType, l_oControl.Checked );
			}
		} //UpdateFilter

		/// <summary>
		/// Dodaje nową kontrolkę do listy kontrolek
		/// </summary>
		/// <param name="i_chkControl">Kontolka</param>
		/// <param name="i_eType">Typ</param>
		private void AddControl( CPrintoutCheckBox i_chkControl, CDefs_EjViewer.EPrintoutType i_eType ) {
			// The type is assigned first because the visible label is derived from it, replacing
			// the designer text and its eNONE type.
			i_chkControl.p_ePrintoutType = i_eType;
			i_chkControl.Text = CDefs_EjViewer.GetPrintoutTypeName( i_eType, false );

			// Guards against duplicate entries. A second call on the same box still rebinds its
			// type and label, but the list keeps a single entry. For example, adding one box with
			// type A and then type B leaves one entry that reports B.
			if( this.m_lstControls.Contains( i_chkControl ) ) {
				return;
			}

			this.m_lstControls.Add( i_chkControl );
		} //AddControl

		/// <summary>
		/// Inicjuje tablicę wszystkich kontolek
		/// </summary>
		private void CTorInitControlsData() {
			//paragony
			this.AddControl( this.m_chkSale_Receipt, CDefs_EjViewer.EPrintoutType.eSale_RCPT );
			// Any designer checkbox not bound here keeps eNONE and its designer label, and is
			// skipped by both loading and saving. The group radio buttons would still toggle it.
			this.AddControl( this.m_chkSale_ReceiptVerify, CDefs_EjViewer.EPrintoutType.eSale_RCPT_VERIFY );
			this.AddControl( this.m_chkSale_ReceiptCopy, CDefs_EjViewer.EPrintoutType.eSale_RCPT_COPY );
			this.AddControl( this.m_chkSale_ReceiptTraining, CDefs_EjViewer.EPrintoutType.eSale_RCPT_TRAINING );
			this.AddControl( this.m_chkSale_ReceiptTrainingCopy, CDefs_EjViewer.EPrintoutType.eSale_RCPT_TRAINING_COPY );

			//faktury
			this.AddControl( this.m_chkSale_Invoice, CDefs_EjViewer.EPrintoutType.eSale_INV );
			this.AddControl( this.m_chkSale_InvoiceVerify, CDefs_EjViewer.EPrintoutType.eSale_INV_VERIFY );

			//formatki
			this.AddControl( this.m_chkSale_Form, CDefs_EjViewer.EPrintoutType.eSale_FORM );

			//raporty
			this.AddControl( this.m_chkReport_Rep_SetHeader, CDefs_EjViewer.EPrintoutType.eReport_REP_SET_HEADER );
			// The report entries below cover all CPrintoutCheckBox controls placed in m_gbReports
			// except SetHeader, which is bound separately further down.
			this.AddControl( this.m_chkReport_SetDatetime, CDefs_EjViewer.EPrintoutType.eReport_SET_DATETIME );
			this.AddControl( this.m_chkReport_SetVat, CDefs_EjViewer.EPrintoutType.eReport_SET_VAT );
			this.AddControl( this.m_chkReport_All_Vat, CDefs_EjViewer.EPrintoutType.eReport_ALL_VAT );
			this.AddControl( this.m_chkReport_Current_Vat, CDefs_EjViewer.EPrintoutType.eReport_CURRENT_VAT );
			this.AddControl( this.m_chkReport_Tot, CDefs_EjViewer.EPrintoutType.eReport_TOT );
			this.AddControl( this.m_chkReport_Set_POSId, CDefs_EjViewer.EPrintoutType.eReport_SET_POSID );

			this.AddControl( this.m_chkReport_PowerOn, CDefs_EjViewer.EPrintoutType.eReport_POWER_ON );
			this.AddControl( this.m_chkReport_App, CDefs_EjViewer.EPrintoutType.eReport_APP );
			this.AddControl( this.m_chkReport_Operators, CDefs_EjViewer.EPrintoutType.eReport_OPERATORS );
			this.AddControl( this.m_chkReport_Departments, CDefs_EjViewer.EPrintoutType.eReport_DEPARTMENTS );
			this.AddControl( this.m_chkReport_Categories, CDefs_EjViewer.EPrintoutType.eReport_CATEGORIES );
			this.AddControl( this.m_chkReport_Payments, CDefs_EjViewer.EPrintoutType.eReport_PAYMENTS );
			this.AddControl( this.m_chkReport_Pay_Inout, CDefs_EjViewer.EPrintoutType.eReport_PAY_INOUT );
			this.AddControl( this.m_chkReport_Pay_Transfer, CDefs_EjViewer.EPrintoutType.eReport_PAY_TRANSFER );

			this.AddControl( this.m_chkReport_Inventory, CDefs_EjViewer.EPrintoutType.eReport_INVENTORY );
			this.AddControl( this.m_chkReport_InitFiscal, CDefs_EjViewer.EPrintoutType.eReport_INIT_FISCAL );
			this.AddControl( this.m_chkReport_InitSerial, CDefs_EjViewer.EPrintoutType.eReport_INIT_SERIAL );
			this.AddControl( this.m_chkReport_InitUnblockFm, CDefs_EjViewer.EPrintoutType.eReport_INIT_UNBLOCK_FM );
			this.AddControl( this.m_chkReport_InitUnblockRam, CDefs_EjViewer.EPrintoutType.eReport_INIT_UNBLOCK_RAM );
			this.AddControl( this.m_chkReport_Items, CDefs_EjViewer.EPrintoutType.eReport_ITEMS );
			this.AddControl( this.m_chkReport_Period, CDefs_EjViewer.EPrintoutType.eReport_PERIOD );
			this.AddControl( this.m_chkReport_Month, CDefs_EjViewer.EPrintoutType.eReport_MNT );
			this.AddControl( this.m_chkReport_DayClosure, CDefs_EjViewer.EPrintoutType.eReport_DAY );
			this.AddControl( this.m_chkReport_X, CDefs_EjViewer.EPrintoutType.eReport_X );
			this.AddControl( this.m_chkReport_Test, CDefs_EjViewer.EPrintoutType.eReport_TEST );
			this.AddControl( this.m_chkReport_Vat, CDefs_EjViewer.EPrintoutType.eReport_VAT );
			this.AddControl( this.m_chkReport_ServiceInfo, CDefs_EjViewer.EPrintoutType.eReport_SERV_INFO );
			this.AddControl( this.m_chkReport_ServiceStat, CDefs_EjViewer.EPrintoutType.eReport_SERV_STAT );
			this.AddControl( this.m_chkReport_ServiceFmstat, CDefs_EjViewer.EPrintoutType.eReport_SERV_FMSTAT );
			this.AddControl( this.m_chkReport_ServiceRecs, CDefs_EjViewer.EPrintoutType.eReport_SERV_RECS );
			this.AddControl( this.m_chkReport_ServiceBlock, CDefs_EjViewer.EPrintoutType.eReport_SERV_BLOCK );
			this.AddControl( this.m_chkReport_ServiceVersion, CDefs_EjViewer.EPrintoutType.eReport_SERV_VERSION );
			this.AddControl( this.m_chkReport_ServiceCodepage, CDefs_EjViewer.EPrintoutType.eReport_SERV_CODEPAGE );
			this.AddControl( this.m_chkReport_InitEuroMode, CDefs_EjViewer.EPrintoutType.eReport_INIT_EURO_MODE );
			this.AddControl( this.m_chkReport_CallService, CDefs_EjViewer.EPrintoutType.eReport_CALLSERVICE );

			//nagłówek
			this.AddControl( this.m_chkReport_SetHeader, CDefs_EjViewer.EPrintoutType.eReport_SET_HEADER );

			//inne
			this.AddControl( this.m_chkOther_Menu, CDefs_EjViewer.EPrintoutType.eOther_MENU );
			this.AddControl( this.m_chkOther_Login, CDefs_EjViewer.EPrintoutType.eOther_LOGIN );
			this.AddControl( this.m_chkOther_Cap, CDefs_EjViewer.EPrintoutType.eOther_CAP );
			this.AddControl( this.m_chkOther_Ej_Ack_Nak, CDefs_EjViewer.EPrintoutType.eOther_EJ_ACK_NAK );
			this.AddControl( this.m_chkOther_Cable_Disconnect, CDefs_EjViewer.EPrintoutType.eOther_CABLE_DISCONNECT );
			this.AddControl( this.m_chkOther_Ej_Fill, CDefs_EjViewer.EPrintoutType.eOther_EJ_FILL );
			this.AddControl( this.m_chkOther_Ej_Close_Carrier, CDefs_EjViewer.EPrintoutType.eOther_EJ_CLOSE_CARRIER );
			this.AddControl( this.m_chkOther_Other, CDefs_EjViewer.EPrintoutType.eOther_OTHER );
		} //CTorInitControlsData

		/// <summary>
		/// Inicjuje kontrolki
		/// </summary>
		private void CTorInitControls() {
			// Loads the initial state. A box registered after this loop would keep its designer
			// default (unchecked) until the user changes it.
			foreach(CPrintoutCheckBox l_oControl in this.m_lstControls) {
				l_oControl.Checked = this.m_oSelectedPrintouts.IsPrintoutEnabled( l_oControl.p_ePrintoutType );
			}

		} //CTorInitControls

		/// <summary>
		/// Zmienia wszystkim checkBoxom w grupcję i_oPrent stan checked
		/// </summary>
		/// <param name="i_oParent">Rodzic</param>
		/// <param name="i_bChecked">true oznacza, ze wszystkie kontrolki checkBox będą checked</param>
		private static void ChangeCheckedState( GroupBox i_oParent, bool i_bChecked ) {
			// Only direct children of the group box are visited. The as-cast yields null for the
			// radio buttons and any other control type, so those are left untouched.
			CPrintoutCheckBox l_oControl;
			foreach(Control l_oAnyControl in i_oParent.Controls) {
				l_oControl = l_oAnyControl as CPrintoutCheckBox;
				if( l_oControl != null ) {
					// Setting Checked here changes only the on-screen state; the filter itself is
					// updated only by UpdateFilter when OK is pressed.
					l_oControl.Checked = i_bChecked;
				}
			}

		} //ChangeCheckedState

		#endregion //Protected_Methods

		#region Event_Handlers

		/// <summary>
		/// Saves first and then closes with OK, so a caller reading the filter after ShowDialog
		/// returns OK sees the new selection.
		/// </summary>
		private void m_btnOK_Click( object sender, EventArgs e ) {
			this.UpdateFilter();

			this.DialogResult = DialogResult.OK;
			this.Close();
		} //m_btnOK_Click

		/// <summary>
		/// Skips UpdateFilter, so any toggling done in the dialog is discarded and the stored
		/// filter keeps its constructor-time state.
		/// </summary>
		private void m_btnCancel_Click( object sender, EventArgs e ) {
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		} //m_btnCancel_Click

		/// <summary>
		/// CheckedChanged fires both when this button becomes selected and when it is deselected.
		/// Selecting OFF deselects ON in the same group box, so the guard stops the deselection
		/// event from re-checking everything.
		/// </summary>
		private void m_rdoReportsON_CheckedChanged( object sender, EventArgs e ) {
			if( this.m_rdoReportsON.Checked ) {
				ChangeCheckedState( this.m_gbReports, true );
			}
		} //m_rdoReportsON_CheckedChanged

		/// <summary>
		/// Same guard as the ON handler: only the newly selected button acts. For example, picking
		/// OFF after ON runs exactly one ChangeCheckedState call, with false.
		/// </summary>
		private void m_rdoReportsOFF_CheckedChanged( object sender, EventArgs e ) {
			if( this.m_rdoReportsOFF.Checked ) {
				ChangeCheckedState( this.m_gbReports, false );
			}
		} //m_rdoReportsOFF_CheckedChanged

		/// <summary>
		/// Applies to the sale group only; the reports and other groups are separate group boxes,
		/// so their boxes are unaffected.
		/// </summary>
		private void m_rdoSaleON_CheckedChanged( object sender, EventArgs e ) {
			if( this.m_rdoSaleON.Checked ) {
				ChangeCheckedState( this.m_gbSale, true );
			}
		} //m_rdoSaleON_CheckedChanged

		/// <summary>
		/// Clears only the boxes inside m_gbSale. Their types become disabled only once OK triggers
		/// UpdateFilter.
		/// </summary>
		private void m_rdoSaleOFF_CheckedChanged( object sender, EventArgs e ) {
			if( this.m_rdoSaleOFF.Checked ) {
				ChangeCheckedState( this.m_gbSale, false );
			}
		} //m_rdoSaleOFF_CheckedChanged

		/// <summary>
		/// Acts on m_gbOther, which sits in the lower panel of m_scRight, separate from the sale
		/// group above it.
		/// </summary>
		private void m_rdoOtherON_CheckedChanged( object sender, EventArgs e ) {
			if( this.m_rdoOtherON.Checked ) {
				ChangeCheckedState( this.m_gbOther, true );
			}
		} //m_rdoOtherON_CheckedChanged

		/// <summary>
		/// Unchecks the other group's boxes when this radio button becomes selected; its
		/// deselection event is ignored by the guard.
		/// </summary>
		private void m_rdoOtherOFF_CheckedChanged( object sender, EventArgs e ) {
			if( this.m_rdoOtherOFF.Checked ) {
				ChangeCheckedState( this.m_gbOther, false );
			}
		} //m_rdoOtherOFF_CheckedChanged

		#endregion //Event_Handlers
	}
}
