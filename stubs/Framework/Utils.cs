// Stand-in that replaces the maker's framework library (not available), written from its callers:
// the XML configuration wrapper, the wildcard search and the dictionary helper.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Xml;

namespace Telviro.Common.Base.Utils
{
    /// <summary>
    /// XPath access to a node of the loaded XML configuration.
    /// </summary>
    public class CXMLConfigEx
    {
        #region Public
        /// <summary>
        /// The node at the XPath, or null when there is none.
        /// </summary>
        public CXMLConfigEx GetChildNode(string i_sXPath)
        {
            XmlNode oNode = m_oNode.SelectSingleNode(i_sXPath);

            return (oNode != null) ? new CXMLConfigEx(oNode) : null;
        }

        /// <summary>
        /// The integer at the XPath, or the default when it is absent; a value that is not an
        /// integer throws FormatException.
        /// </summary>
        public int GetInt_Optional(string i_sXPath, int i_nDefault)
        {
            XmlNode oNode = m_oNode.SelectSingleNode(i_sXPath);

            if (oNode == null)
                return i_nDefault;

            return int.Parse(oNode.InnerText.Trim(), NumberStyles.Integer, CultureInfo.InvariantCulture);
        }
        #endregion

        #region Internal
        internal CXMLConfigEx(XmlNode i_oNode)
        {
            m_oNode = i_oNode;
        }

        private readonly XmlNode m_oNode;
        #endregion
    }

    /// <summary>
    /// Wildcard pattern matched against the whole text: '*' any sequence, '?' one character.
    /// </summary>
    public class CWildcardSearch : Regex
    {
        public CWildcardSearch(string i_sWildcardPattern, RegexOptions i_eOptions)
            : base("^" + Regex.Escape(i_sWildcardPattern).Replace(@"\*", ".*").Replace(@"\?", ".") + "$", i_eOptions)
        {
        }
    }
}

namespace Telviro.Common.Base.Collections
{
    public class CBrinemexDictionary<TKey, TValue> : Dictionary<TKey, TValue>
    {
        public delegate TValue DCreateValue();

        public CBrinemexDictionary(int i_nCapacity)
            : base(i_nCapacity)
        {
        }

        /// <summary>
        /// The value of the key, or default(TValue) when absent.
        /// </summary>
        public TValue Find(TKey i_oKey)
        {
            TValue oValue;

            TryGetValue(i_oKey, out oValue);
            return oValue;
        }

        /// <summary>
        /// The value of the key; when absent one is created through the delegate and added.
        /// </summary>
        public TValue FindOrCreateNew(TKey i_oKey, DCreateValue i_delCreateValue)
        {
            TValue oValue;

            if (!TryGetValue(i_oKey, out oValue))
            {
                oValue = i_delCreateValue();
                Add(i_oKey, oValue);
            }

            return oValue;
        }
    }
}

namespace Telviro.Collections
{
    /// <summary>
    /// Marks the namespace, which the program only imports.
    /// </summary>
    internal static class CNamespaceMarker
    {
    }
}

namespace Telviro.Common.Base.Xml
{
    /// <summary>Marks the namespace, which the program only imports.</summary>
    internal static class CNamespaceMarker
    {
    }
}

namespace Telviro.Common.Utils.Exceptions
{
    /// <summary>Marks the namespace, which the program only imports.</summary>
    internal static class CNamespaceMarker
    {
    }
}

namespace Telviro.Common.Utils.ExceptionFilter.Exceptions
{
    /// <summary>Marks the namespace, which the program only imports.</summary>
    internal static class CNamespaceMarker
    {
    }
}
