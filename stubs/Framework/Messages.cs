// Stand-in that replaces the maker's framework library (not available), written from its callers:
// the messages, the message channels, the exception filter and the form base.
using System;
using System.Linq;
using System.Windows.Forms;

using Telviro.Common.Base.CoreUtils;
using Telviro.Common.Base.Utils;
using Telviro.Common.Components.Messages;
using Telviro.Interfaces.Common.Base.Utils;
using Telviro.Interfaces.Common.Components.Messages;

// The tests read a recorded message's text.
[assembly: System.Runtime.CompilerServices.InternalsVisibleTo("EjViewer2.Tests")]

namespace Telviro.Common.Components.Messages
{
    /// <summary>
    /// A message for the user. The meaning of the last constructor flag is not known (callers
    /// always pass true); it is kept only.
    /// </summary>
    public class CMessage
    {
        public CMessage(string i_sCaption, string i_sMessage, string i_sDetails, bool i_bFlag)
        {
            m_sCaption = i_sCaption;
            m_sMessage = i_sMessage;
            m_sDetails = i_sDetails;
            m_bFlag = i_bFlag;
        }

        internal string p_sCaption
        {
            get { return m_sCaption; }
        }

        internal string p_sText
        {
            get { return string.IsNullOrEmpty(m_sDetails) ? m_sMessage : m_sMessage + Environment.NewLine + Environment.NewLine + m_sDetails; }
        }

        private readonly string m_sCaption;
        private readonly string m_sMessage;
        private readonly string m_sDetails;
        private readonly bool m_bFlag;
    }

    /// <summary>Error: OK button.</summary>
    public class CMessage_Error : CMessage
    {
        public CMessage_Error(string i_sCaption, string i_sMessage, string i_sDetails, bool i_bFlag)
            : base(i_sCaption, i_sMessage, i_sDetails, i_bFlag)
        {
        }
    }

    /// <summary>Information: OK button.</summary>
    public class CMessage_Info : CMessage
    {
        public CMessage_Info(string i_sCaption, string i_sMessage, string i_sDetails, bool i_bFlag)
            : base(i_sCaption, i_sMessage, i_sDetails, i_bFlag)
        {
        }
    }

    /// <summary>Question: Yes/No buttons.</summary>
    public class CMessage_Question : CMessage
    {
        public CMessage_Question(string i_sCaption, string i_sMessage, string i_sDetails, bool i_bFlag)
            : base(i_sCaption, i_sMessage, i_sDetails, i_bFlag)
        {
        }
    }

    /// <summary>Warning question: Retry/Cancel buttons.</summary>
    public class CMessage_WarningQuestion : CMessage
    {
        public CMessage_WarningQuestion(string i_sCaption, string i_sMessage, string i_sDetails, bool i_bFlag)
            : base(i_sCaption, i_sMessage, i_sDetails, i_bFlag)
        {
        }
    }

    public abstract class CMessageChannel : IMessageChannel
    {
        public abstract EMessageResponse ShowMessage(CMessage i_oMessage);
    }

    /// <summary>
    /// Writes the exceptions it is given into the log core (a null core only drops them).
    /// </summary>
    public class CExceptionFilter : IExceptionFilter
    {
        public CExceptionFilter(IApplicationLogCore i_oLogCore, string i_sApplication, string i_sModule)
        {
            m_oLogCore = i_oLogCore;
            m_sApplication = i_sApplication;
            m_sModule = i_sModule;
        }

        public bool HandleException(Exception i_oException)
        {
            try
            {
                if (m_oLogCore != null)
                    m_oLogCore.Write(CApplicationLog.def_nLevel_Error, m_sApplication, m_sModule, Convert.ToString(i_oException));
            }
            catch (Exception)
            {
            }

            return true;
        }

        private readonly IApplicationLogCore m_oLogCore;
        private readonly string m_sApplication;
        private readonly string m_sModule;
    }
}

namespace Telviro.Common.Components.WinFormsCore
{
    /// <summary>
    /// Shows messages in a MessageBox. From a worker thread the box is shown on the UI thread of
    /// the newest open form (its owner); without one it is shown owner-less on the calling thread.
    /// </summary>
    public class CMessageChannel_Win : CMessageChannel
    {
        public override EMessageResponse ShowMessage(CMessage i_oMessage)
        {
            if (i_oMessage == null)
                return EMessageResponse.eNONE;

            Form oOwner = GetOwnerForm();

            if (oOwner != null && oOwner.InvokeRequired)
            {
                bool bShown = false;

                try
                {
                    return (EMessageResponse)oOwner.Invoke(new Func<EMessageResponse>(delegate
                    {
                        bShown = true;
                        return ShowMessagePrv(i_oMessage, oOwner);
                    }));
                }
                catch (Exception oExc)
                {
                    CExceptionSink.LogException(oExc);

                    if (bShown)
                        return EMessageResponse.eNONE;

                    // The owner closed before the box was shown.
                    oOwner = null;
                }
            }

            return ShowMessagePrv(i_oMessage, oOwner);
        }

        #region Private

        private static Form GetOwnerForm()
        {
            try
            {
                FormCollection oForms = Application.OpenForms;

                for (int nIdx = oForms.Count - 1; nIdx >= 0; nIdx--)
                {
                    Form oForm = oForms[nIdx];

                    if (oForm.IsHandleCreated && !oForm.IsDisposed && oForm.Visible)
                        return oForm;
                }
            }
            catch (Exception)
            {
                // The collection changed while being read.
            }

            return null;
        }

        private static EMessageResponse ShowMessagePrv(CMessage i_oMessage, Form i_oOwner)
        {
            MessageBoxButtons eButtons = MessageBoxButtons.OK;
            MessageBoxIcon eIcon = MessageBoxIcon.None;

            if (i_oMessage is CMessage_Error)
                eIcon = MessageBoxIcon.Error;
            else if (i_oMessage is CMessage_Info)
                eIcon = MessageBoxIcon.Information;
            else if (i_oMessage is CMessage_Question)
            {
                eButtons = MessageBoxButtons.YesNo;
                eIcon = MessageBoxIcon.Question;
            }
            else if (i_oMessage is CMessage_WarningQuestion)
            {
                eButtons = MessageBoxButtons.RetryCancel;
                eIcon = MessageBoxIcon.Warning;
            }

            DialogResult eResult = (i_oOwner != null)
                ? MessageBox.Show(i_oOwner, i_oMessage.p_sText ?? "", i_oMessage.p_sCaption ?? "", eButtons, eIcon)
                : MessageBox.Show(i_oMessage.p_sText ?? "", i_oMessage.p_sCaption ?? "", eButtons, eIcon);

            switch (eResult)
            {
                case DialogResult.OK: return EMessageResponse.eOK;
                case DialogResult.Cancel: return EMessageResponse.eCANCEL;
                case DialogResult.Yes: return EMessageResponse.eYES;
                case DialogResult.No: return EMessageResponse.eNO;
                case DialogResult.Retry: return EMessageResponse.RETRY;
                case DialogResult.Abort: return EMessageResponse.eABORT;
                case DialogResult.Ignore: return EMessageResponse.eIGNORE;
                default: return EMessageResponse.eNONE;
            }
        }
        #endregion
    }

    /// <summary>
    /// Base of the program's forms: carries the exception filter and the message channel.
    /// </summary>
    public class CFormCore : Form
    {
        public CFormCore()
        {
        }

        public CFormCore(IExceptionFilter i_oExceptionFilter, IMessageChannel i_oMessageChannel)
        {
            m_oExceptionFilter = i_oExceptionFilter;
            m_oMessageChannel = i_oMessageChannel;
        }

        /// <summary>
        /// Mono's Application.Exit closes the open forms one by one until one cancels; .NET first asks
        /// every form and closes none if one cancels. So the form asked first asks the others too.
        /// </summary>
        protected override void OnFormClosing(FormClosingEventArgs i_oArgs)
        {
            if (i_oArgs.CloseReason == CloseReason.ApplicationExitCall)
                foreach (CFormCore oForm in Application.OpenForms.OfType<CFormCore>().Where(f => f != this).ToArray())
                {
                    System.ComponentModel.CancelEventArgs oArgs = new System.ComponentModel.CancelEventArgs(i_oArgs.Cancel);
                    oForm.OnClosing(oArgs);
                    i_oArgs.Cancel = oArgs.Cancel;
                }
            base.OnFormClosing(i_oArgs);
        }

        public IExceptionFilter p_oExceptionFilter
        {
            get { return m_oExceptionFilter; }
        }

        public IMessageChannel p_oMessageChannel
        {
            get { return m_oMessageChannel; }
        }

        private readonly IExceptionFilter m_oExceptionFilter;
        private readonly IMessageChannel m_oMessageChannel;
    }
}

namespace Telviro.Common.Components.ProgramSecurity
{
    /// <summary>
    /// Program-security data; the program passes none (no licence check).
    /// </summary>
    public class CProgramSecurityData
    {
    }
}

namespace Telviro.Common.Base.WinFormsCore
{
    /// <summary>Marks the namespace, which the program only imports.</summary>
    internal static class CNamespaceMarker
    {
    }
}

namespace Telviro.Common.WinFormsCore.Utils
{
    /// <summary>Marks the namespace, which the program only imports.</summary>
    internal static class CNamespaceMarker
    {
    }
}
