// Stand-in that replaces the maker's framework library (not available), written from its callers:
// the resource manager that looks keys up in a part's embedded .resources and, when cascading,
// in the sets of the other registered parts. It never throws and never returns null.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Reflection;
using System.Resources;

using Telviro.Interfaces.Common.Base.Utils;

namespace Telviro.Common.Base.Utils
{
    public class CResourceManagerEx
    {
        #region Public
        public CResourceManagerEx(string i_sBaseName, Assembly i_oAssembly, ENoMessageAction i_eNoMessageAction)
        {
            m_oResourceManager = CCascadeResourceManager.Register(i_sBaseName, i_oAssembly);
            m_eNoMessageAction = i_eNoMessageAction;
        }

        /// <summary>
        /// Lets lookups fall through to the other registered sets; the flag belongs to the set of
        /// this base name.
        /// </summary>
        public bool p_bCascadeResource
        {
            get { return m_oResourceManager.p_bCascade; }
            set { m_oResourceManager.p_bCascade = value; }
        }

        public ResourceManager p_oResourceManager
        {
            get { return m_oResourceManager; }
        }

        /// <summary>
        /// The text for the current UI culture, or "" when no registered set has the key.
        /// </summary>
        public string GetResourceString(string i_sResourceId)
        {
            string sText = (i_sResourceId != null) ? m_oResourceManager.GetString(i_sResourceId) : null;

            if (sText != null)
                return sText;

            if (m_eNoMessageAction == ENoMessageAction.eWriteDebug)
                Debug.WriteLine("Missing resource: " + i_sResourceId);

            return "";
        }
        #endregion

        #region Private
        private readonly CCascadeResourceManager m_oResourceManager;
        private readonly ENoMessageAction m_eNoMessageAction;
        #endregion
    }

    /// <summary>
    /// One shared, thread-safe manager per base name, registered once; GetString returns null on a
    /// miss and swallows missing-manifest errors.
    /// </summary>
    internal class CCascadeResourceManager : ResourceManager
    {
        #region Internal
        internal static CCascadeResourceManager Register(string i_sBaseName, Assembly i_oAssembly)
        {
            lock (sm_lstSets)
            {
                foreach (CCascadeResourceManager oSet in sm_lstSets)
                {
                    if (oSet.BaseName == i_sBaseName)
                        return oSet;
                }

                CCascadeResourceManager oNew = new CCascadeResourceManager(i_sBaseName, i_oAssembly);

                sm_lstSets.Add(oNew);
                return oNew;
            }
        }

        internal bool p_bCascade
        {
            get { return m_bCascade; }
            set { m_bCascade = value; }
        }

        public override string GetString(string i_sName, CultureInfo i_oCulture)
        {
            string sText = GetOwnString(i_sName, i_oCulture);

            if (sText != null || !m_bCascade)
                return sText;

            CCascadeResourceManager[] arrSets;

            lock (sm_lstSets)
            {
                arrSets = sm_lstSets.ToArray();
            }

            foreach (CCascadeResourceManager oSet in arrSets)
            {
                if (oSet != this && (sText = oSet.GetOwnString(i_sName, i_oCulture)) != null)
                    return sText;
            }

            return null;
        }
        #endregion

        #region Private
        private CCascadeResourceManager(string i_sBaseName, Assembly i_oAssembly)
            : base(i_sBaseName, i_oAssembly)
        {
        }

        /// <summary>
        /// A set whose .resources is not embedded is marked missing after the first failed lookup.
        /// </summary>
        private string GetOwnString(string i_sName, CultureInfo i_oCulture)
        {
            if (m_bMissing)
                return null;

            try
            {
                return base.GetString(i_sName, i_oCulture);
            }
            catch (MissingManifestResourceException)
            {
                m_bMissing = true;
            }
            catch (Exception)
            {
            }

            return null;
        }

        private static readonly List<CCascadeResourceManager> sm_lstSets = new List<CCascadeResourceManager>();

        private volatile bool m_bCascade;
        private volatile bool m_bMissing;
        #endregion
    }
}
