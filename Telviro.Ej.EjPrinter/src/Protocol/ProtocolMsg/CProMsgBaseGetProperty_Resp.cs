/*
 * Base for responses to property read requests: fixes the message type to the property code, keeps
 * the requested property name, and reads the response payload as a string before handing
 * validation to the subclass.
 */
namespace Telviro.Ej.EjPrinter.Protocol.ProtocolMsg
{
    using UtilsAlias = Telviro.Ej.EjPrinter.Protocol.Utils;

    public abstract class CProMsgBaseGetProperty_Resp
        : CProMsgBaseRead_Resp
    {
        private string m_sPropertyData;
        private readonly string m_sProperty;

        protected CProMsgBaseGetProperty_Resp(string i_sProperty, UtilsAlias::CProtocolBytesList i_lstBytes)
            : base(CDefs_Protocol.CMessageType.def_sProperty, i_lstBytes)
        {
            // Assigned only after the base constructor returns, so code that runs inside that
            // constructor sees p_sProperty as null.
            this.m_sProperty = i_sProperty;
        }

        public string p_sPropertyData { get { return m_sPropertyData; } }
        public string p_sProperty { get { return m_sProperty; } }

        protected override bool CTor_ValidateAndInit_ReadResponse(UtilsAlias::CProtocolBytesList i_lstBytes)
        {
            // The payload is stored first so CTor_ValidateAndInit_ReadPropertyData can read
            // p_sPropertyData; the returned flag is the subclass's verdict.
            m_sPropertyData = GetData_String();
            return CTor_ValidateAndInit_ReadPropertyData();
        }

        protected abstract bool CTor_ValidateAndInit_ReadPropertyData();
    }
}
