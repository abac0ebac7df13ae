/*
 * Shows the serial port settings held by the logic in a small dialog and lets the user change
 * them. The constructor fills the parity and stop-bit lists from shared dictionaries, the
 * handshake list from the enum, and then selects or sets each control from the current settings.
 * OK writes every control back into that settings object and closes with DialogResult.OK. Cancel
 * closes with DialogResult.Cancel and writes nothing.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;
using Telviro.Ej.EjViewer2.Objects;
using Telviro.Ej.EjViewerCommon.Defs_EjCommon;
using Telviro.Ej.EjViewerCommon.Forms;
using Telviro.Interfaces.Common.Components.Messages;

namespace Telviro.Ej.EjViewer2.Forms
{
    /// <summary>
    /// Edits the logic's serial port settings; they are used at the next connect.
    /// </summary>
    public partial class CPortConfigForm : CCommonEJForm
    {
        #region Fields

        /// <summary>
        /// The settings object read in the constructor; the OK handler writes every field back into
        /// it.
        /// </summary>
        private readonly CSerialPortConfig m_oSerialPortConfig;

        #endregion

        #region Constructors

        /// <summary>
        /// The controls show the current settings; only OK writes them back.
        /// </summary>
        public CPortConfigForm(IExceptionFilter i_oExceptionFilter, IMessageChannel i_oMessageChannel, CLogic i_oLogic)
            : base(i_oExceptionFilter, i_oMessageChannel)
        {
            m_oSerialPortConfig = i_oLogic.p_oSerialPortConfig;

            // The controls only exist after this call, so data sources and values are set after
            // it.
            InitializeComponent();

            // The dictionary pairs are copied into a list for binding; Key holds the enum and
            // Value the display text, so SelectedValue yields the enum that OK casts back.
            m_cbParity.DataSource = new List<KeyValuePair<Parity, string>>(CDefs_EjCommon.def_dictParity);
            m_cbParity.DisplayMember = "Value";
            m_cbParity.ValueMember = "Key";
            m_cbStopBits.DataSource = new List<KeyValuePair<StopBits, string>>(CDefs_EjCommon.def_dictStopBits);
            m_cbStopBits.DisplayMember = "Value";
            m_cbStopBits.ValueMember = "Key";
            // The handshake list holds the raw enum values, so it is read and set through
            // SelectedItem, not SelectedValue.
            m_cbHandshake.DataSource = Enum.GetValues(typeof(Handshake));

            // The items are strings, so the rate is matched by its text, e.g. 9600 selects "9600".
            m_cbBaudRate.SelectedItem = m_oSerialPortConfig.p_nBaudRate.ToString();
            m_cbParity.SelectedValue = m_oSerialPortConfig.p_eParity;
            // NumericUpDown rejects values outside Minimum..Maximum with
            // ArgumentOutOfRangeException: 5..8 for data bits and 1..60000 for both timeouts.
            m_nudDataBits.Value = m_oSerialPortConfig.p_nDataBits;
            m_cbStopBits.SelectedValue = m_oSerialPortConfig.p_eStopBits;
            m_cbHandshake.SelectedItem = m_oSerialPortConfig.p_eHandshake;
            m_nudWriteTimeout.Value = m_oSerialPortConfig.p_nWriteTimeout;
            m_nudReadTimeout.Value = m_oSerialPortConfig.p_nReadTimeout;
        }

        #endregion

        #region Event Handlers

        private void m_btnOK_Click(object sender, EventArgs e)
        {
            // Turns the selected text back into a number, e.g. "19200" becomes 19200.
            m_oSerialPortConfig.p_nBaudRate = int.Parse((string)m_cbBaudRate.SelectedItem);
            m_oSerialPortConfig.p_eParity = (Parity)m_cbParity.SelectedValue;
            m_oSerialPortConfig.p_nDataBits = (int)m_nudDataBits.Value;
            m_oSerialPortConfig.p_eStopBits = (StopBits)m_cbStopBits.SelectedValue;
            m_oSerialPortConfig.p_eHandshake = (Handshake)m_cbHandshake.SelectedItem;
            m_oSerialPortConfig.p_nWriteTimeout = (int)m_nudWriteTimeout.Value;
            m_oSerialPortConfig.p_nReadTimeout = (int)m_nudReadTimeout.Value;

            // ShowDialog returns this value to the caller.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void m_btnCancel_Click(object sender, EventArgs e)
        {
            // The settings are left untouched.
            DialogResult = DialogResult.Cancel;
            Close();
        }

        #endregion
    }
}
