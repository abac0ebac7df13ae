/*
 * Wraps an XmlDocument that is loaded from a file and then queried by tag name. A load failure is
 * logged and reported as false instead of being thrown to the caller.
 */
using System;
using System.Xml;
using Telviro.Common.Base.CoreUtils;
using Telviro.Common.Base.Utils;




namespace Telviro.Ej.EjViewer2.Objects
{
    public class CBrinemexXMLDoc
    {
        #region	Members

        private XmlDocument   m_oXmlDocument = new XmlDocument();
        private CApplicationLog   m_oAppLog = null;

        #endregion


        #region	Constructors

        public CBrinemexXMLDoc(CApplicationLog i_oAppLog)
        {
            m_oAppLog = i_oAppLog;
        }

        #endregion


        #region	Methods

        public bool Load(string i_sFilePath)
	    {
		    try
		    {
                // With a null resolver, the parser does not fetch external resources that the file
                // refers to, such as a DTD.
                m_oXmlDocument.XmlResolver = null;
			    m_oXmlDocument.Load(i_sFilePath);
			    return true;
		    }
			catch(Exception e)
		    {
                // The failure goes both to the application log, with the resource id, path and
                // message, and to the exception sink. The caller only sees false.
                m_oAppLog.LogError("IDS_Error_LoadXML", i_sFilePath, e.Message);
                CExceptionSink.LogException(e);
                return false;
            }
        }

        public XmlNodeList GetElementsByTagName(string i_sName)
	    {
		    return m_oXmlDocument.GetElementsByTagName(i_sName);
	    }

        #endregion
    }
}
