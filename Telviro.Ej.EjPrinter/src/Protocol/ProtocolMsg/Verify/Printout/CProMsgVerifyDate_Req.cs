/*
 * Verifies a date by appending it as text in day-month-year form.
 */
using System;

namespace Telviro.Ej.EjPrinter.Protocol.ProtocolMsg.Verify.Printout
{
    public class CProMsgVerifyDate_Req : CProMsgBaseVerifyPrintoutProperty_Req
    {
        #region Member variables
        private readonly DateTime m_tmDate;
        #endregion

        #region CTor

        public CProMsgVerifyDate_Req(DateTime i_tmDate) : base("Date")
        {
            m_tmDate = i_tmDate;
        }
        #endregion
        #region Properties

        public DateTime p_tmDate
        {
            get { return m_tmDate; }
        }
        #endregion

        #region Abstract methods-realization
        protected override void ComposeFrame_AddParamValues()
        {
            // Day and month are zero-padded to two digits and the year has four, so the text is
            // always ten characters with hyphens.
            string sDateToSend = m_tmDate.ToString("dd-MM-yyyy");

            AddNextBytes(sDateToSend);
        }
        #endregion
    }
}
