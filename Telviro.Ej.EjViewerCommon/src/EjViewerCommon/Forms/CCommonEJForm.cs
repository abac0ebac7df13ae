/*
 * Base form for EJ windows. The constructor that takes a filter and a channel turns on key
 * preview, sets the icon and closes the form with a Cancel result when Escape is pressed; the
 * parameterless constructor does none of this. The static constructor starts one timer, shared by
 * the whole process, that forces a garbage collection every minute.
 */
using Telviro.Common.Components.WinFormsCore;

using Telviro.Interfaces.Common.Components.Messages;

using Telviro.Ej.EjViewerCommon.Defs_EjCommon;

using System.Windows.Forms;

using System;

using System.Timers;



namespace Telviro.Ej.EjViewerCommon.Forms
{
    public class CCommonEJForm : CFormCore
    {
        #region Fields

        /// <summary>
        /// Static, so every form shares this one timer; it is created on first use of the type.
        /// </summary>
        private static System.Timers.Timer    m_oTimer;

        #endregion

        #region Constructors

        
        protected CCommonEJForm() { }
        
        static CCommonEJForm()
        {
            if (m_oTimer == null)
            {
                m_oTimer = new System.Timers.Timer();
                m_oTimer.Elapsed += new System.Timers.ElapsedEventHandler(m_oTimer_Elapsed);
                // The interval is in milliseconds, so 60000 is one minute.
                m_oTimer.Interval = 60000;
                m_oTimer.Start();
            }
        }
        
        protected CCommonEJForm(IExceptionFilter i_oExceptionFilter, IMessageChannel i_oMessageChannel)
            : base(i_oExceptionFilter, i_oMessageChannel)
        {
            // Without key preview, the form's KeyDown would not fire while a child control has
            // focus.
            KeyPreview = true;
            Icon = EJCommon.App;
            KeyDown += new KeyEventHandler(CCommonEJForm_KeyDown);
        }

        #endregion

        #region Implemenatation


        private void CCommonEJForm_KeyDown(object i_oSender, KeyEventArgs i_oArgs)
        {
            if (i_oArgs.KeyCode == Keys.Escape)
            {
                Close();
                DialogResult = DialogResult.Cancel;
            }
        }

        /// <summary>
        /// A System.Timers.Timer with no synchronizing object raises this on a thread-pool thread,
        /// not the UI thread.
        /// </summary>
        private static void m_oTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            GC.Collect();
        }

        #endregion
    }
}
