/*
 * Parses the data section of a detection reply into five semicolon-separated text fields. Header
 * checks and the length come from the read-response base, so this runs only on a complete frame.
 * Any other field count rejects the response, and all fields stay null.
 */
using System;
using Telviro.Ej.EjPrinter.Protocol.Utils;

namespace Telviro.Ej.EjPrinter.Protocol.ProtocolMsg
{
    //-----------------------------------------------------------------------------
    //---------Diagnostic messages only----------
    //----------Read Response Messages-----------
    public class CProMsgPrinterDetect_Resp : CProMsgBaseRead_Resp
    {
        #region Member variables

        private string m_sCodeName;
        private string m_sCountry;
        private string m_sVersionId;
        private string m_sVersionName;
        private string m_sInternalState;
        #endregion

        #region CTor

        public CProMsgPrinterDetect_Resp(CProtocolBytesList i_lstBytes)
            : base("\xA0v", i_lstBytes)
        { 
        }

        #endregion

        #region Properties

        public string p_sCodeName
        {
            get { return m_sCodeName; }
        }

        public string p_sCountry
        {
            get { return m_sCountry; }
        }

        public string p_sVersionId
        {
            get { return m_sVersionId; }
        }

        public string p_sVersionName
        {
            get { return m_sVersionName; }
        }

        public string p_sInternalState 
        {
            get { return m_sInternalState; }
        } 

        #endregion

        protected override bool CTor_ValidateAndInit_ReadResponse(CProtocolBytesList i_lstBytes)
        {
            string sData = GetData_String();
            // "A;B;C;D;E" gives five items and is accepted. Empty data gives one item and fails.
            // So do four or six items, and so does a semicolon inside a field.
            string[] sResultItems = sData.Split(';');

            if (sResultItems.Length != 5)
            {
                return false;
            }

            // The fields map by position: code name, country, version id, version name, internal
            // state.
            m_sCodeName = sResultItems[0];
            m_sCountry = sResultItems[1];
            m_sVersionId = sResultItems[2];
            m_sVersionName = sResultItems[3];
            m_sInternalState = sResultItems[4];

            return true;
        }
    }
}
