/*
 * Lets the user pick a verification level (model or serial) and a type (full CD or all data
 * files), and runs the matching verification on a background thread. The Verify button is enabled
 * only while one radio in each group box is checked. Checking full CD disables the serial radio,
 * and any radio that becomes disabled is unchecked, so the unsupported serial-plus-full-CD pair
 * cannot be started. A verification run holds the shared lock object. During the run it disables
 * the controls, unbinds the data source and shows the result message, then rebinds if the logic
 * asks and re-enables the controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Telviro.Common.Components.Messages;
using Telviro.Ej.EjViewer2.Defs_EjViewer;
using Telviro.Ej.EjViewer2.Objects;
using Telviro.Ej.EjViewerCommon.Defs_EjCommon;
using Telviro.Interfaces.Common.Components.Messages;

namespace Telviro.Ej.EjViewer2.Forms
{
    public class CCDVerifyForm : CEJForm_AsyncRead
    {
        /// <summary>
        /// The logic object provides the signature check, the three verification calls and
        /// data-source unbinding and rebinding; label, model and serial are fixed at construction
        /// and handed to it unchanged.
        /// </summary>
        private readonly CLogic m_oLogic;
        private readonly string m_sLabel;
        private readonly string m_sModel;
        private readonly string m_sSerial;
        /// <summary>
        /// Passed unchanged to every verification call.
        /// </summary>
        private readonly WaitHandle m_oStopEvent;

        private IContainer components;
        private Button m_btnVerify;
        private GroupBox m_gbLevel;
        private RadioButton m_rdoModel;
        private RadioButton m_rdoSerial;
        private GroupBox m_gbType;
        private RadioButton m_rdoFullCD;
        private RadioButton m_rdoAllData;

        //---------------------------------------------------------------------------------------------------------------
        public CCDVerifyForm(IExceptionFilter i_oExceptionFilter, IMessageChannel i_oMessageChannel, CLogic i_oLogic, string i_sLabel, string i_sModel, string i_sSerial, WaitHandle i_oStopEvent)
            : base(i_oExceptionFilter, i_oMessageChannel, i_oLogic.p_oApplicationLogCore, false)
        {
            m_oLogic = i_oLogic;
            m_oStopEvent = i_oStopEvent;
            m_sLabel = i_sLabel;
            m_sModel = i_sModel;
            m_sSerial = i_sSerial;

            // Controls must exist before BrinemexInitControls reads them and attaches handlers.
            InitializeComponent();
            BrinemexInitControls();
        }

        //---------------------------------------------------------------------------------------------------------------
        protected override void SetControlsStatePrv(bool i_bEnable)
        {
            m_btnVerify.Enabled = i_bEnable;
            m_gbLevel.Enabled = i_bEnable;
            m_gbType.Enabled = i_bEnable;
        }

        //---------------------------------------------------------------------------------------------------------------
        private void BrinemexInitControls()
        {
            // Full-CD verification needs signatures for the model, so without them that radio
            // stays disabled; handlers are attached only afterwards, so this change runs no
            // handler.
            bool bHasSignatures = m_oLogic.HasSignaturesForModel(m_sLabel, m_sModel);
            m_rdoFullCD.Enabled = bHasSignatures;

            BrinemexInitControl_AddCommonHandlers(m_rdoModel);
            BrinemexInitControl_AddCommonHandlers(m_rdoSerial);
            BrinemexInitControl_AddCommonHandlers(m_rdoFullCD);
            BrinemexInitControl_AddCommonHandlers(m_rdoAllData);

            // No radio is checked after InitializeComponent, so the button starts disabled.
            m_btnVerify.Enabled = VerifyEnabled();
            SetControlsProperty(330, 140);
        }

        //---------------------------------------------------------------------------------------------------------------
        private void BrinemexInitControl_AddCommonHandlers(RadioButton i_rdoControl)
        {
            i_rdoControl.CheckedChanged += new EventHandler(Radio_CheckedChanged);
            i_rdoControl.EnabledChanged += new EventHandler(Radio_EnabledChanged);
        }

        //---------------------------------------------------------------------------------------------------------------
        private bool VerifyEnabled()
        {
            // Radios in separate group boxes check independently, so one choice from each group is
            // required.
            if (!m_rdoModel.Checked && !m_rdoSerial.Checked)
            {
                return false;
            }
            if (!m_rdoFullCD.Checked && !m_rdoAllData.Checked)
            {
                return false;
            }
            return true;
        }

        //---------------------------------------------------------------------------------------------------------------
        private void OnVerify(object i_oSender, EventArgs i_oArgs)
        {
            // Only one verification thread runs at a time; clicks while it is alive are ignored.
            if (p_bReadDataThread_IsAlive)
            {
                return;
            }

            m_thReadDataThread = new Thread(new ThreadStart(OnVerifyTask));
            m_thReadDataThread.Start();
        }

        //---------------------------------------------------------------------------------------------------------------
        private void OnVerifyTask()
        {
            CMessage oMessage;
            // The whole run holds the shared lock object, so it cannot overlap other work guarded
            // by the same lock; the data source is unbound before verifying and rebound only when
            // the logic flags it.
            lock (p_oLockThreadObject)
            {
                SetControlsState(false);
                m_oLogic.UnbindDataSourceFromControls();

                oMessage = LoadAndVerifyData(new CDefs_EjCommon.DSetProgressCallBack(SetProgressValue));
                p_oMessageChannel.ShowMessage(oMessage);

                if (m_oLogic.p_bBindDataSourceRequired)
                {
                    m_oLogic.BindDataSource();
                }

                // Controls come back only after the result message is shown, and clearing the
                // thread field lets the next click start a new run.
                SetControlsState(true);
                m_thReadDataThread = null;
            }
        }

        //---------------------------------------------------------------------------------------------------------------
        private CMessage LoadAndVerifyData(CDefs_EjCommon.DSetProgressCallBack i_delProgressCallback)
        {
            // Both data and index signatures are checked; a null result from the logic means no
            // error and is turned into the success message.
            CMessage oMessage = VerifyCDPrv(CDefs_EjViewer.ESignVerifyType.bDataSign | CDefs_EjViewer.ESignVerifyType.bIndexSign, i_delProgressCallback);
            if (oMessage == null)
            {
                oMessage = new CMessage_Info_Common("IDS_CDVerify_Sucsess");
            }
            return oMessage;
        }

        //---------------------------------------------------------------------------------------------------------------
        private CMessage VerifyCDPrv(CDefs_EjViewer.ESignVerifyType i_eSignVerifyType, CDefs_EjCommon.DSetProgressCallBack i_delProgressCallback)
        {
            // Routing: model with full CD calls Verify_FullCD, model with all data verifies by
            // model, serial with all data verifies by serial; serial with full CD, or any
            // incomplete selection, yields the unsupported-action error.
            if (m_rdoModel.Checked)
            {
                if (m_rdoFullCD.Checked)
                {
                    return m_oLogic.Verify_FullCD(m_sLabel, m_sModel, i_eSignVerifyType, i_delProgressCallback, m_oStopEvent);
                }
                if (m_rdoAllData.Checked)
                {
                    return m_oLogic.Verify_DataFiles_ByModel(m_sLabel, m_sModel, i_eSignVerifyType, i_delProgressCallback, m_oStopEvent);
                }
            }

            if (m_rdoSerial.Checked)
            {
                if (m_rdoFullCD.Checked)
                {
                    return new CMessage_Error_Common("IDS_UnsupportedVerifyAction");
                }
                if (m_rdoAllData.Checked)
                {
                    return m_oLogic.Verify_DataFiles_BySerial(m_sLabel, m_sSerial, i_eSignVerifyType, i_delProgressCallback, m_oStopEvent);
                }
            }

            return new CMessage_Error_Common("IDS_UnsupportedVerifyAction");
        }

        //---------------------------------------------------------------------------------------------------------------
        private void Radio_CheckedChanged(object i_oSender, EventArgs i_oArgs)
        {
            // Checking full CD disables the serial radio, and its EnabledChanged handler then
            // unchecks it. Example: with Serial and then Full CD checked, the button goes disabled
            // until Model is chosen.
            m_btnVerify.Enabled = VerifyEnabled();
            m_rdoSerial.Enabled = !m_rdoFullCD.Checked;
        }

        //---------------------------------------------------------------------------------------------------------------
        private void Radio_EnabledChanged(object i_oSender, EventArgs i_oArgs)
        {
            // During verification the group boxes are disabled, which can raise EnabledChanged on
            // the radios; returning here keeps the user's selection from being cleared.
            if (p_bReadDataThread_IsAlive)
            {
                return;
            }

            RadioButton rdoControl = i_oSender as RadioButton;
            if (rdoControl == null)
            {
                return;
            }

            // A radio that becomes disabled is unchecked, so the button state reflects only
            // choices that can still be changed.
            if (!rdoControl.Enabled)
            {
                rdoControl.Checked = false;
                m_btnVerify.Enabled = VerifyEnabled();
            }
        }

        //---------------------------------------------------------------------------------------------------------------
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        //---------------------------------------------------------------------------------------------------------------
        private void InitializeComponent()
        {
            this.m_btnVerify = new Button();
            this.m_gbLevel = new GroupBox();
            this.m_rdoModel = new RadioButton();
            this.m_rdoSerial = new RadioButton();
            this.m_gbType = new GroupBox();
            this.m_rdoFullCD = new RadioButton();
            this.m_rdoAllData = new RadioButton();
            this.m_gbLevel.SuspendLayout();
            this.m_gbType.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_btnVerify
            // 
            this.m_btnVerify.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.m_btnVerify.Location = new Point(402, 207);
            this.m_btnVerify.Name = "m_btnVerify";
            this.m_btnVerify.Size = new Size(75, 23);
            this.m_btnVerify.TabIndex = 0;
            this.m_btnVerify.Text = "Weryfikuj";
            this.m_btnVerify.UseVisualStyleBackColor = true;
            this.m_btnVerify.Click += new EventHandler(this.OnVerify);
            // 
            // m_gbLevel
            // 
            this.m_gbLevel.Controls.Add(this.m_rdoModel);
            this.m_gbLevel.Controls.Add(this.m_rdoSerial);
            this.m_gbLevel.Location = new Point(12, 105);
            this.m_gbLevel.Name = "m_gbLevel";
            this.m_gbLevel.Size = new Size(466, 91);
            this.m_gbLevel.TabIndex = 5;
            this.m_gbLevel.TabStop = false;
            this.m_gbLevel.Text = "Poziom weryfikacji:";
            // 
            // m_rdoModel
            // 
            this.m_rdoModel.AutoSize = true;
            this.m_rdoModel.Location = new Point(22, 30);
            this.m_rdoModel.Name = "m_rdoModel";
            this.m_rdoModel.Size = new Size(282, 17);
            this.m_rdoModel.TabIndex = 2;
            this.m_rdoModel.Text = "weryfikacja z dowolnym egzemplarzem danego modelu";
            this.m_rdoModel.UseVisualStyleBackColor = true;
            // 
            // m_rdoSerial
            // 
            this.m_rdoSerial.AutoSize = true;
            this.m_rdoSerial.Location = new Point(22, 53);
            this.m_rdoSerial.Name = "m_rdoSerial";
            this.m_rdoSerial.Size = new Size(314, 17);
            this.m_rdoSerial.TabIndex = 3;
            this.m_rdoSerial.Text = "weryfikacja z drukarką na której zostały wygenerowane dane";
            this.m_rdoSerial.UseVisualStyleBackColor = true;
            // 
            // m_gbType
            // 
            this.m_gbType.Controls.Add(this.m_rdoFullCD);
            this.m_gbType.Controls.Add(this.m_rdoAllData);
            this.m_gbType.Location = new Point(12, 12);
            this.m_gbType.Name = "m_gbType";
            this.m_gbType.Size = new Size(466, 87);
            this.m_gbType.TabIndex = 4;
            this.m_gbType.TabStop = false;
            this.m_gbType.Text = "Typ weryfikacji:";
            // 
            // m_rdoFullCD
            // 
            this.m_rdoFullCD.AutoSize = true;
            this.m_rdoFullCD.Location = new Point(21, 29);
            this.m_rdoFullCD.Name = "m_rdoFullCD";
            this.m_rdoFullCD.Size = new Size(228, 17);
            this.m_rdoFullCD.TabIndex = 0;
            this.m_rdoFullCD.Text = "weryfikacja wszystkich raportów dobowych";
            this.m_rdoFullCD.UseVisualStyleBackColor = true;
            // 
            // m_rdoAllData
            // 
            this.m_rdoAllData.AutoSize = true;
            this.m_rdoAllData.Location = new Point(21, 52);
            this.m_rdoAllData.Name = "m_rdoAllData";
            this.m_rdoAllData.Size = new Size(165, 17);
            this.m_rdoAllData.TabIndex = 1;
            this.m_rdoAllData.Text = "weryfikacja wszystkich plików";
            this.m_rdoAllData.UseVisualStyleBackColor = true;
            // 
            // CCDVerifyForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(489, 259);
            this.Controls.Add(this.m_gbType);
            this.Controls.Add(this.m_btnVerify);
            this.Controls.Add(this.m_gbLevel);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.Name = "CCDVerifyForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Weryfikacja nośnika";
            this.Controls.SetChildIndex(this.m_gbLevel, 0);
            this.Controls.SetChildIndex(this.m_btnVerify, 0);
            this.Controls.SetChildIndex(this.m_gbType, 0);
            this.m_gbLevel.ResumeLayout(false);
            this.m_gbLevel.PerformLayout();
            this.m_gbType.ResumeLayout(false);
            this.m_gbType.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        //---------------------------------------------------------------------------------------------------------------
    }
}
