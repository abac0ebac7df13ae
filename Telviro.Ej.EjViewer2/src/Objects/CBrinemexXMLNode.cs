/*
 * Wraps one XmlNode and reads typed values from its attributes and child elements, reporting
 * problems to an application log instead of throwing. Each public getter returns true only when a
 * value was found and accepted, and otherwise fills its out value with a fallback, so callers
 * branch on the result. Attribute and child reads go through private helpers that catch every
 * exception, pass it to CExceptionSink and write an IDS_BrinemexXML_ReadError entry. Child
 * wrappers made by GetFirstChild share the same log core, so a whole tree reports into one sink.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.Xml.XPath;
using Telviro.Common.Base.CoreUtils;
using Telviro.Common.Base.Utils;
using Telviro.Ej.EjViewer2.Defs_EjViewer;
using Telviro.Interfaces.Common.Base.Utils;

namespace Telviro.Ej.EjViewer2.Objects
{
    public class CBrinemexXMLNode : System.Collections.IEnumerable
    {
        private readonly XmlNode m_oXmlNode;
        private readonly IApplicationLogCore m_oApplicationLogCore;
        private CApplicationLog m_oAppLog;
        private readonly CResouceManager_EjViewer m_oResourceManager = new CResouceManager_EjViewer();

        public CBrinemexXMLNode(XmlNode i_oXmlNode, IApplicationLogCore i_oApplicationLogCore)
        {
            m_oXmlNode = i_oXmlNode;
            m_oApplicationLogCore = i_oApplicationLogCore;
            m_oAppLog = new CApplicationLog(m_oResourceManager.p_oResourceManager, i_oApplicationLogCore, "EJViewer2", "BrinemexXMLNode");
        }

        protected XmlNode p_oXmlNode
        {
            get { return m_oXmlNode; }
        }

        public CApplicationLog p_oAppLog
        {
            get { return m_oAppLog; }
        }

        /// <summary>
        /// An absent attribute makes the Attributes indexer return null, so the InnerText access
        /// throws; the catch logs it and yields 0 and false. Text that CEjUtils.ParseInt rejects is
        /// not logged here.
        /// </summary>
        public bool GetAttribute_Int(string i_sName, out int o_nValue)
        {
            try
            {
                return CEjUtils.ParseInt(p_oXmlNode.Attributes[i_sName].InnerText, out o_nValue);
            }
            catch(Exception e)
            {
                CExceptionSink.LogException(e);
                LogReadError(i_sName, e);
                o_nValue = 0;
                return false;
            }
        }

        private void LogReadError(string i_sName, Exception i_oException)
        {
            // The log arguments are the requested name, the document's base URI, the node name and
            // the exception message, so an entry can be traced to its file and element.
            m_oAppLog.LogError("IDS_BrinemexXML_ReadError", new object[] { i_sName, m_oXmlNode.BaseURI, m_oXmlNode.Name, i_oException.Message });
        }

        public bool GetAttribute_Decimal(string i_sName, out decimal o_nValue)
        {
            try
            {
                return CEjUtils.ParseDecimal(p_oXmlNode.Attributes[i_sName].InnerText, out o_nValue);
            }
            catch (Exception e)
            {
                CExceptionSink.LogException(e);
                LogReadError(i_sName, e);
                o_nValue = 0;
                return false;
            }
        }

        public bool GetAttribute_Long(string i_sName, out long o_lValue)
        {
            try
            {
                return CEjUtils.ParseLong(p_oXmlNode.Attributes[i_sName].InnerText, out o_lValue);
            }
            catch (Exception e)
            {
                CExceptionSink.LogException(e);
                LogReadError(i_sName, e);
                o_lValue = 0;
                return false;
            }
        }

        /// <summary>
        /// Boolean.TryParse accepts only "true" or "false" in any case, so "1" or "yes" return
        /// false without a log entry.
        /// </summary>
        public bool GetAttribute_Bool(string i_sName, out bool o_bValue)
        {
            try
            {
                return Boolean.TryParse(p_oXmlNode.Attributes[i_sName].InnerText, out o_bValue);
            }
            catch (Exception e)
            {
                CExceptionSink.LogException(e);
                LogReadError(i_sName, e);
                o_bValue = false;
                return false;
            }
        }

        /// <summary>
        /// Names are tried in order and the first attribute present wins. For example, with names
        /// ("id", "ID") and only ID present, the text of ID is returned, but the miss on "id" is
        /// still logged because the helper logs every absent attribute.
        /// </summary>
        public bool GetAttribute_String(out string o_sValue, params string[] i_sarrNames)
        {
            if (i_sarrNames == null || i_sarrNames.Length == 0)
            {
                o_sValue = "";
                return false;
            }
            foreach (string sName in i_sarrNames)
            {
                if (this.GetAttribute_StringPrv(out o_sValue, sName))
                    return true;
            }

            o_sValue = "";
            return false;
        }

        /// <summary>
        /// Returns true only when the attribute exists and passes the length test in
        /// GetEncryptedStringValue; o_sValue then holds the text without a leading '#'.
        /// </summary>
        public bool GetAttribute_EncryptedString(string i_sName, out string o_sValue)
        {
            bool bRetVal = GetAttribute_String(out o_sValue, i_sName);
            if (!bRetVal)
                return false;

            return GetEncryptedStringValue(ref o_sValue);
        }

        /// <summary>
        /// Unlike attribute reads, a missing child element returns false without logging, so trying
        /// several names only logs real failures such as an invalid XPath.
        /// </summary>
        public bool GetChildNodeValue_String(out string o_sValue, params string[] i_sarrNames)
        {
            if (i_sarrNames == null || i_sarrNames.Length == 0)
            {
                o_sValue = "";
                return false;
            }
            foreach (string sName in i_sarrNames)
            {
                if (this.GetChildNodeValuePrv(sName, out o_sValue))
                    return true;
            }

            o_sValue = "";
            return false;
        }

        public bool GetChildNodeValue_EncryptedString(out string o_sValue, params string[] i_sarrNames)
        {
            bool bRetVal = GetChildNodeValue_String(out o_sValue, i_sarrNames);
            if (!bRetVal)
                return false;

            return GetEncryptedStringValue(ref o_sValue);
        }

        /// <summary>
        /// A missing child gives -1, while present text that int.TryParse rejects gives 0, so
        /// callers must rely on the return value and not on the number.
        /// </summary>
        public bool GetChildNodeValue_Int(string i_sName, out int o_nValue)
        {
            string sValue;

            bool bRetVal = GetChildNodeValuePrv(i_sName, out sValue);
            if (!bRetVal)
            {
                o_nValue = -1;
                return false;
            }

            return int.TryParse(sValue, out o_nValue);
        }

        public bool GetChildNodeValue_Decimal(string i_sName, out decimal o_nValue)
        {
            string sValue;

            bool bRetVal = GetChildNodeValuePrv(i_sName, out sValue);
            if (!bRetVal)
            {
                o_nValue = -1;
                return false;
            }

            return CEjUtils.ParseDecimal(sValue, out o_nValue);
        }

        /// <summary>
        /// Enumerates the wrapped node's children as raw XmlNode objects, not as wrappers, and
        /// returns null when no node is wrapped.
        /// </summary>
        public System.Collections.IEnumerator GetEnumerator()
        {
            if (p_oXmlNode == null)
                return null;
            
            return p_oXmlNode.GetEnumerator();
        }

        /// <summary>
        /// FirstChild can be any kind of node, text or comment included, so the wrapper need not
        /// hold an element; returns null when there are no children.
        /// </summary>
        public CBrinemexXMLNode GetFirstChild()
        {
            XmlNode node = p_oXmlNode.FirstChild;
            if (node == null)
                return null;

            return new CBrinemexXMLNode(node, m_oApplicationLogCore);
        }

        public bool HasChildNodes()
        {
            return p_oXmlNode.HasChildNodes;
        }

        /// <summary>
        /// Changes the value in place: one leading '#' is removed even when the result then fails
        /// the length test. For example, '#' followed by 40 characters becomes 40 characters and
        /// returns true, while 41 characters without '#' return false.
        /// </summary>
        private bool GetEncryptedStringValue(ref string io_sValue)
        {
            if (string.IsNullOrEmpty(io_sValue))
                return false;

            //if there is # at the start of the string, remove it. SHA-1 and MD5 hashes have specific length for sure, so it should not be problem
            if (io_sValue.StartsWith("#"))
                io_sValue = io_sValue.Substring(1);

            //we expect SHA-1(40) or MD5(32) hex string
            return io_sValue.Length == 40 || io_sValue.Length == 32;
        }

        /// <summary>
        /// The name is put into a relative XPath, so it may also be a path such as "a/b", and a
        /// name that is not valid XPath makes Select throw, which is logged. Only the first match
        /// is read, and its Value is the joined text of that element and all its descendants.
        /// </summary>
        private bool GetChildNodeValuePrv(string i_sNodeName, out string o_sValue)
        {
            try
            {
                XPathNavigator oNavigator = p_oXmlNode.CreateNavigator();
                string sPath = string.Format("./{0}", i_sNodeName);
                XPathNodeIterator oNodeIterator = oNavigator.Select(sPath);

                if (oNodeIterator.Count == 0)
                {
                    o_sValue = "";
                    return false;
                }

                if (!oNodeIterator.MoveNext())
                {
                    o_sValue = "";
                    return false;
                }

                o_sValue = oNodeIterator.Current.Value;
                return true;
            }
            catch (Exception e)
            {
                CExceptionSink.LogException(e);
                LogReadError(i_sNodeName, e);
                o_sValue = "";
                return false;
            }
        }

        /// <summary>
        /// Every attribute lookup ends here; an absent attribute or a node with no attributes
        /// throws inside the try and comes back as a logged false with "".
        /// </summary>
        private bool GetAttribute_StringPrv(out string o_sValue, string i_sName)
        {
            try
            {
                o_sValue = p_oXmlNode.Attributes[i_sName].InnerText;
                return true;
            }
            catch (Exception e)
            {
                CExceptionSink.LogException(e);
                LogReadError(i_sName, e);
                o_sValue = "";
                return false;
            }
        }
    }
}
