/*
 * Keeps one CD's label, info text, current and loaded flags and its signatures, and mirrors them
 * into a new EJ_CDInfo row of the dataset that points back to this object. The row is built and
 * added in the constructor, whose result is exposed as p_bCDInfoOK. Afterwards p_bLoaded writes
 * through to the row, while AddSignature builds CSignatureInfo entries tied to this CD, which
 * enumeration returns in the order added.
 */
using System.Collections;
using System.Collections.Generic;

using Telviro.Ej.EjViewerCommon;
using Telviro.Ej.EjViewerCommon.Defs_EjCommon;

namespace Telviro.Ej.EjViewer2.Objects
{
    public class CCDInfo : IEnumerable<CSignatureInfo>
    {
        #region Public

        #region CTor
        /// <summary>
        /// p_bLoaded is set before the row exists, so here the setter stores only the field;
        /// CTor_LoadToEJ_CDInfo then copies it into the row.
        /// </summary>
        public CCDInfo(dsPrintout io_dsMainDataSet, string i_sLabel, string i_sInfo, bool i_bCurrentCd, bool i_bLoaded)
        {
            m_dsMainDataSet = io_dsMainDataSet;

            m_sLabel = i_sLabel;
            m_sInfo = i_sInfo;
            p_bLoaded = i_bLoaded;

            m_bCurrentCD = i_bCurrentCd;

            m_bCDInfoOK = CTor_LoadToEJ_CDInfo();
        }
        #endregion

        #region Properties
        public string p_sLabel { get { return m_sLabel; } }
        public string p_sInfo { get { return m_sInfo; } }
        public bool p_bCurrentCD { get { return m_bCurrentCD; } }
        public bool p_bLoaded
        {
            get { return m_bLoaded; }
            set
            {
                m_bLoaded = value;

                if (m_drCDInfoRow != null)
                {
                    m_drCDInfoRow.Loaded = value;
                }
            }
        }

        public dsPrintout.EJ_CDInfoRow p_drCDInfoRow { get { return m_drCDInfoRow; } }

        public bool p_bCDInfoOK { get { return m_bCDInfoOK; } }
        #endregion

        #region Methods
        /// <summary>
        /// Fills in the info text only when none is held yet and a non-empty one is given,
        /// returning true just in that case, so an existing text is never replaced.
        /// </summary>
        public bool UpdateDataIfRequired(string i_sCDInfo)
        {
            if (string.IsNullOrEmpty(m_sInfo) && !string.IsNullOrEmpty(i_sCDInfo))
            {
                m_sInfo = i_sCDInfo;
                return true;
            }

            return false;
        }

        #region IEnumerable<CSignatureInfo> Members
        public IEnumerator<CSignatureInfo> GetEnumerator()
        {
            return m_lstSignaturesInfo.GetEnumerator();
        }
        #endregion

        #region IEnumerable Members
        IEnumerator IEnumerable.GetEnumerator()
        {
            return m_lstSignaturesInfo.GetEnumerator();
        }
        #endregion

        /// <summary>
        /// Returns false and adds nothing for a null node or when CSignatureInfo.CreateInstance
        /// gives null.
        /// </summary>
        public bool AddSignature(CBrinemexXMLNode i_oXMLNode)
        {
            if (i_oXMLNode == null)
                return false;

            CSignatureInfo oSignatureInfo = CSignatureInfo.CreateInstance(m_dsMainDataSet, i_oXMLNode, this);

            if (oSignatureInfo == null)
                return false;

            m_lstSignaturesInfo.Add(oSignatureInfo);

            return true;
        }
        #endregion
        #endregion

        #region Private
        #region CTor
        private bool CTor_LoadToEJ_CDInfo()
        {
            dsPrintout.EJ_CDInfoRow drCDInfoRow = m_dsMainDataSet.EJ_CDInfo.NewEJ_CDInfoRow();
            drCDInfoRow.Label = m_sLabel;
            drCDInfoRow.Loaded = m_bLoaded;
            drCDInfoRow.CurrentCD = m_bCurrentCD;
            drCDInfoRow.Info = m_sInfo;
            drCDInfoRow.p_oCDInfo = this;

            m_drCDInfoRow = drCDInfoRow;

            // The row's back-reference and m_drCDInfoRow are set before adding, so p_drCDInfoRow
            // is non-null whatever AddRow reports.
            return m_dsMainDataSet.AddRow(m_dsMainDataSet.EJ_CDInfo, drCDInfoRow, false);
        }
        #endregion

        #endregion

        #region Variables
        private readonly dsPrintout m_dsMainDataSet;

        private readonly List<CSignatureInfo> m_lstSignaturesInfo = new List<CSignatureInfo>();

        private readonly string m_sLabel;
        private string m_sInfo;
        private readonly bool m_bCurrentCD;
        private bool m_bLoaded;

        private dsPrintout.EJ_CDInfoRow m_drCDInfoRow;

        private readonly bool m_bCDInfoOK;
        #endregion
    }
}
