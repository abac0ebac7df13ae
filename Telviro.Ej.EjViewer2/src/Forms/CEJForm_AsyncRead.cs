/*
 * Provides a base form for windows that load data on a background thread and show the load's
 * progress in a status strip with a text label and a progress bar. Derived forms store their
 * worker in m_thReadDataThread. The worker reports through SetProgressValue and SetControlsState,
 * which marshal onto the UI thread with Invoke before touching controls. Closing the form is
 * refused while that thread is alive unless the constructor allowed it, and OnClosed aborts a
 * thread that is still running. Each progress update is also written to the application log.
 */
using System;
using System.Threading;
using System.Drawing;
using System.Windows.Forms;
using System.Collections.Generic;

using Telviro.Common.Base.Utils;
using Telviro.Interfaces.Common.Base.Utils;
using Telviro.Interfaces.Common.Components.Messages;

using Telviro.Collections;
using Telviro.Ej.EjViewerCommon.Defs_EjCommon;
using Telviro.Ej.EjViewerCommon.Forms;


namespace Telviro.Ej.EjViewer2.Forms
{
    public class CEJForm_AsyncRead : CCommonEJForm
    {
        #region Delegates
        #region Public
        public delegate void DSimpleCallBack();
        #endregion // Public
        #region Private
        /// <summary>
        /// Lets SetControlsState pass itself to Invoke when it is called off the UI thread.
        /// </summary>
        private delegate void DSimpleCallBack_Bool(bool i_bActive);
        #endregion // Private
        #region Protected
        protected delegate void DSimpleCallBack_String(string i_sStr);
        protected delegate void DSimpleCallBack_String_Bool(string i_sStr, bool i_bPrintEnabled);
        #endregion // Protected
        #endregion // Delegates

        #region Members
        #region private
        //--------------------------------------
        private readonly CApplicationLog m_oAppLog;
        /// <summary>
        /// Derived forms reach this shared lock object through p_oLockThreadObject.
        /// </summary>
        private object m_oLockThreadObject = new Object();
        #endregion // private
        #region protected
        /// <summary>
        /// A null value means no read is in progress; p_bReadDataThread_IsAlive tests both null and
        /// IsAlive.
        /// </summary>
        protected System.Threading.Thread m_thReadDataThread = null;

        /// <summary>
        /// When false, OnClosing cancels every close request while the worker thread is alive.
        /// </summary>
        protected bool m_bAllowCloseOnThreadAction;
        #endregion // protected
        #endregion // Members

        #region Constructors
        /// <summary>
        /// Only the designer controls are built here; the application log stays unassigned and
        /// m_bAllowCloseOnThreadAction keeps its default of false.
        /// </summary>
        protected CEJForm_AsyncRead()
            : base()
        {
            InitializeComponent();
        }
        //--------------------------------------  
        protected CEJForm_AsyncRead(IExceptionFilter i_oExceptionFilter, IMessageChannel i_oMessageChannel, IApplicationLogCore i_oApplicationLogCore, bool i_bAllowCloseOnThreadAction)
            : base(i_oExceptionFilter, i_oMessageChannel)
        {
            InitializeComponent();

            CResourceManagerEx oResourceManager = new CCResourceManager_EjCommon();
            // SetProgressValue logs through this instance using the resource key IDS_LogProgress.
            m_oAppLog = new CApplicationLog(oResourceManager.p_oResourceManager, i_oApplicationLogCore, "EJViewer2", "LoadData");

            m_bAllowCloseOnThreadAction = i_bAllowCloseOnThreadAction;
        }
        #endregion // Constructors

        protected override void OnClosed(EventArgs i_oArgs)
        {
            // A close that got past OnClosing with the thread still running ends the thread here.
            // The reference is cleared so p_bReadDataThread_IsAlive reads false afterwards.
            if (p_bReadDataThread_IsAlive == true)
            {
                m_thReadDataThread.Abort();
                m_thReadDataThread = null;
            }

            base.OnClosed(i_oArgs);
        }
        //--------------------------------------
        protected override void OnClosing(System.ComponentModel.CancelEventArgs i_oArgs)
        {
            // When closing is allowed during a read, the close goes ahead, and OnClosed then
            // aborts the thread.
            if ((p_bReadDataThread_IsAlive == true) && (m_bAllowCloseOnThreadAction == false))
            {
                i_oArgs.Cancel = true;
                return;
            }

            base.OnClosing(i_oArgs);
        }
        #region Private & Protected Methods
        //--------------------------------------
        protected void SetControlsProperty(Int32 i_nStatusWidth, Int32 i_nProgressWidth)
        {
            p_nStatusLabelWidth = i_nStatusWidth;
            p_nProgressBarWidth = i_nProgressWidth;
        }
        //--------------------------------------
        protected String p_sStatus
        {
            get { return m_lblStatus.Text; }
            set { m_lblStatus.Text = value; }
        }
        //--------------------------------------
        protected System.Int32 p_nProgressValue
        {
            get { return m_oProgressBar.Value; }
            set { m_oProgressBar.Value = value; }
        }
        //--------------------------------------
        protected System.Int32 p_nProgressMaxValue
        {
            get { return m_oProgressBar.Maximum; }
            set { m_oProgressBar.Maximum = value; }
        }
        //--------------------------------------
        protected System.Int32 p_nProgressBarWidth
        {
            get { return m_oProgressBar.Size.Width; }
            // ToolStripProgressBar is resized by assigning a whole new Size, which keeps the
            // current height.
            set {m_oProgressBar.Size = new Size(value, m_oProgressBar.Size.Height); }
        }
        //--------------------------------------
        protected System.Int32 p_nStatusLabelWidth
        {
            get { return m_lblStatus.Width; }
            set { m_lblStatus.Width = value; }
        }
        //--------------------------------------
        protected System.Object p_oLockThreadObject
        {
            get { return m_oLockThreadObject; }
        }
        //--------------------------------------
        protected System.Boolean p_bReadDataThread_IsAlive
        {
            get { return ((m_thReadDataThread != null) && (m_thReadDataThread.IsAlive == true)); }
        }
        //--------------------------------------

        //--------------------------------------
        protected void SetProgressValue(String i_sMsg, Int32 i_nCurrent, Int32 i_nMax)
        {
            // The check is made on the status strip that owns both items. Invoke runs this method
            // again on the UI thread and blocks the calling worker until the update is done.
            if (m_oStatusStrip.InvokeRequired == true)
            {
                m_oStatusStrip.Invoke(new CDefs_EjCommon.DSetProgressCallBack(this.SetProgressValue), new Object[] { i_sMsg, i_nCurrent, i_nMax });
                return;
            }
            // The bar's range is fixed at 0..100, so it shows a percentage whatever i_nMax is.
            p_nProgressMaxValue = 100;
            // Integer math truncates: for current 3 of max 8, 300 / 8 gives 37.
            Int32 nPercent = (100 * i_nCurrent) / i_nMax;
            p_nProgressValue = nPercent;
            // For message "Reading", current 3 and max 8, this gives "Reading (3 / 8: 37%)".
            // PadLeft(2) turns 5 into " 5" so single-digit percentages line up.
            String sStatus = String.Format("{0} ({1} / {2}: {3}%)", i_sMsg, i_nCurrent, i_nMax, nPercent.ToString().PadLeft(2));
            p_sStatus = sStatus;

            m_oAppLog.LogMedium("IDS_LogProgress", sStatus);
        }
        //--------------------------------------
        protected virtual void SetControlsStatePrv(Boolean i_bEnable)
        {
        }
        //--------------------------------------
        protected void SetControlsState(Boolean i_bEnable)
        {
            // Uses the same Invoke pattern as SetProgressValue, but checks against the form
            // itself.
            if (InvokeRequired == true)
            {
                Invoke(new CEJForm_AsyncRead.DSimpleCallBack_Bool(SetControlsState), new Object[] { i_bEnable });
                return;
            }

            // The derived hook runs first, before the cursor and progress bar change.
            SetControlsStatePrv(i_bEnable);
            // Disabling shows the wait cursor and leaves the progress bar as it is. Enabling
            // restores the default cursor and resets the bar to 0 for the next read.
            if (i_bEnable == false)
            {
                Cursor = Cursors.WaitCursor;
                return;
            }

            Cursor = Cursors.Default;
            p_nProgressValue = 0;
        }
        #endregion // Private & Protected Methods

        #region Windows Forms Designer generated code
        //--------------------------------------
        protected override void Dispose(bool disposing)
        {
            if( disposing )
            {
                if( components != null )
                    components.Dispose();
            }
            base.Dispose( disposing );
        }
        //--------------------------------------
		private System.ComponentModel.IContainer components = null;
        private StatusStrip m_oStatusStrip;
        private ToolStripStatusLabel m_oStatusLabel;
        /// <summary>
        /// This item and m_oProgressBar are protected so derived forms can reach them directly. The
        /// zero-width m_oStatusLabel sits in front of them in the strip.
        /// </summary>
        protected ToolStripStatusLabel m_lblStatus;
        protected ToolStripProgressBar m_oProgressBar;

        
		//--------------------------------------
        private void InitializeComponent()
        {
            this.m_oStatusStrip = new System.Windows.Forms.StatusStrip();
            this.m_oStatusLabel = new System.Windows.Forms.ToolStripStatusLabel();
            this.m_lblStatus = new System.Windows.Forms.ToolStripStatusLabel();
            this.m_oProgressBar = new System.Windows.Forms.ToolStripProgressBar();
            this.m_oStatusStrip.SuspendLayout();
            this.SuspendLayout();
            // 
            // m_oStatusStrip
            // 
            this.m_oStatusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.m_oStatusLabel,
            this.m_lblStatus,
            this.m_oProgressBar});
            this.m_oStatusStrip.Location = new System.Drawing.Point(0, 271);
            this.m_oStatusStrip.Name = "m_oStatusStrip";
            this.m_oStatusStrip.Size = new System.Drawing.Size(429, 22);
            this.m_oStatusStrip.TabIndex = 1;
            // 
            // m_oStatusLabel
            // 
            this.m_oStatusLabel.Name = "m_oStatusLabel";
            this.m_oStatusLabel.Size = new System.Drawing.Size(0, 17);
            // 
            // m_lblStatus
            // 
            this.m_lblStatus.AutoSize = false;
            this.m_lblStatus.Name = "m_lblStatus";
            this.m_lblStatus.Size = new System.Drawing.Size(200, 17);
            this.m_lblStatus.Text = "Status";
            this.m_lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // m_oProgressBar
            // 
            this.m_oProgressBar.Name = "m_oProgressBar";
            this.m_oProgressBar.Size = new System.Drawing.Size(200, 16);
            // 
            // CEJForm_AsyncRead
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(429, 293);
            this.Controls.Add(this.m_oStatusStrip);
            this.Name = "CEJForm_AsyncRead";
            this.Text = "CEJForm_AsyncRead";
            this.m_oStatusStrip.ResumeLayout(false);
            this.m_oStatusStrip.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion // Windows Forms Designer generated code
    }
}
