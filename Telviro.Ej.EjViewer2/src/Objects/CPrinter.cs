/*
 * Represents one printer, keyed by serial, with its Nip, model, version and character width, and
 * registers it as an EJ_Printer row of the dataset that points back to this object. Its file items
 * live in a CFileItemListXML that LoadData fills, SortItems orders and GetFullPrintouts joins into
 * one text. Later UpdateDataIfRequired calls refresh model and version in both fields and row, and
 * reconcile the line width, logging when two known widths differ.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;

using Telviro.Ej.EjViewer2.Defs_EjViewer;
using Telviro.Ej.EjViewerCommon.Defs_EjCommon;

using Telviro.Common.Base.Utils;
using Telviro.Common.Components.Messages;

using Telviro.Interfaces.Common.Base.Utils;

namespace Telviro.Ej.EjViewer2.Objects
{
    public class CPrinter : ITreeElement, IEnumerable
    {
        public CPrinter(dsPrintout io_dsMainDataSet, string i_sSerial, string i_sNip, string i_sModel, string i_sVersion, CDefs_EjViewer.EFormatVersion i_eFormatVersion, IApplicationLogCore i_oAppLogCore)
        {
            m_dsMainDataSet = io_dsMainDataSet;

            m_eFormatVersion = i_eFormatVersion;
            m_sSerial = i_sSerial;
            m_sNip = i_sNip;
            m_sModel = i_sModel;
            m_sVersion = i_sVersion;

            m_oAppLog = new CApplicationLog(new CCResourceManager_EjCommon().p_oResourceManager, i_oAppLogCore, "EJViewer2", "Printer");

            m_bPrinterOK = CTor_LoadToEJ_Printer();
        }

        /// <summary>
        /// Widths of 0 or less count as unknown. If stored and new widths are both known and differ
        /// an error is logged, and a known new width then wins: stored 40 with new 48 logs and
        /// keeps 48; new 0 keeps 40.
        /// </summary>
        public void UpdateDataIfRequired(int i_nCharsPerLine)
        {
            if (m_nCharsPerLine > 0 && i_nCharsPerLine > 0 && m_nCharsPerLine != i_nCharsPerLine)
            {
                m_oAppLog.LogError("IDS_LOG_ERROR_CHARS_PER_LINE", m_sModel, m_sSerial, m_nCharsPerLine, i_nCharsPerLine);
            }

            if (i_nCharsPerLine > 0)
            {
                m_nCharsPerLine = i_nCharsPerLine;
            }
        }

        /// <summary>
        /// Acts only when model and version are both non-empty, then updates the fields, registers
        /// the model in EJ_PrinterModel and rewrites the row's model, version and description.
        /// </summary>
        public void UpdateDataIfRequired(string i_sModel, string i_sVersion)
        {
            if (!string.IsNullOrEmpty(i_sModel) && !string.IsNullOrEmpty(i_sVersion))
            {
                m_sModel = i_sModel;
                m_sVersion = i_sVersion;

                m_dsMainDataSet.EJ_PrinterModel.AddModelIfRequired(m_sModel);

                m_drDataRow.Model = m_sModel;
                m_drDataRow.Version = m_sVersion;

                m_drDataRow.Description = GetDescription();
            }
        }

        public void UpdateDataIfRequired(string i_sModel, string i_sVersion, int i_nCharsPerLine)
        {
            UpdateDataIfRequired(i_nCharsPerLine);
            UpdateDataIfRequired(i_sModel, i_sVersion);
        }

        public string p_sSerial { get { return m_sSerial; } }
        public string p_sNip { get { return m_sNip; } }
        public string p_sModel { get { return m_sModel; } }
        public string p_sVersion { get { return m_sVersion; } }
        public bool p_bPrinterOK { get { return m_bPrinterOK; } }
        public CDefs_EjViewer.EFormatVersion p_eFormatVersion { get { return m_eFormatVersion; } }
        public int p_nCharsPerLine { get { return m_nCharsPerLine; } }

        /// <summary>
        /// True as soon as one item is not loaded; an empty list needs no load.
        /// </summary>
        public bool IsLoadDataRequired()
        {
            foreach (CFileItem oFileItem in m_lstFileItems)
            {
                if (!oFileItem.p_bLoaded)
                    return true;
            }

            return false;
        }

        public CMessage LoadData(CDefs_EjCommon.DSetProgressCallBack i_delProgressCallback)
        {
            return m_lstFileItems.LoadFileItems(i_delProgressCallback);
        }

        public void SortItems()
        {
            m_lstFileItems.Sort();
        }

        /// <summary>
        /// Printing is enabled only with at least one item and every item allowing it; the width is
        /// the largest item width, or -1 with no items. Each full printout is followed by a line
        /// break.
        /// </summary>
        public string GetFullPrintouts(out bool o_bPrintEnabled, out int o_nCharsPerLine)
        {
            StringWriter oSWriter = new StringWriter();

            o_bPrintEnabled = m_lstFileItems.Count > 0;

            int nMaxCharsPerLine = -1;

            foreach (CFileItem oFileItem in m_lstFileItems)
            {
                oSWriter.WriteLine(oFileItem.GetFullPrintout());
                o_bPrintEnabled &= oFileItem.IsPrintoutEnabled();

                nMaxCharsPerLine = Math.Max(nMaxCharsPerLine, oFileItem.p_nCharsPerLine);
            }

            o_nCharsPerLine = nMaxCharsPerLine;

            return oSWriter.ToString();
        }

        /// <summary>
        /// An item the list already contains is removed first, so the new object replaces it and
        /// moves to the end.
        /// </summary>
        public void AddNewFileItem(CFileItem i_oFileItem)
        {
            if (m_lstFileItems.Contains(i_oFileItem))
            {
                m_lstFileItems.Remove(i_oFileItem);
            }

            m_lstFileItems.Add(i_oFileItem);
        }

        public string GetKey()
        {
            return m_sSerial;
        }

        /// <summary>
        /// NewLine is ", ", so WriteLine joins the parts: serial S, Nip N and model M give "S, N,
        /// M"; an empty model is replaced by a fixed placeholder text.
        /// </summary>
        public string GetDescription()
        {
            StringWriter oSWriter = new StringWriter();

            oSWriter.NewLine = ", ";

            oSWriter.WriteLine(m_sSerial);
            oSWriter.WriteLine(m_sNip);
            if (!string.IsNullOrEmpty(m_sModel))
            {
                oSWriter.Write(m_sModel);
            }
            else
                oSWriter.Write("BRAK DANYCH - DANE HISTORYCZNE");

            return oSWriter.ToString();
        }

        public IEnumerator GetEnumerator()
        {        
            return m_lstFileItems.GetEnumerator();
        }

        /// <summary>
        /// m_drDataRow is assigned before the row is added, so UpdateDataIfRequired can write to it
        /// whatever AddRow returns; that result becomes p_bPrinterOK.
        /// </summary>
        private bool CTor_LoadToEJ_Printer()
        {
            dsPrintout.EJ_PrinterRow drEj_Printer = m_dsMainDataSet.EJ_Printer.NewEJ_PrinterRow();

            drEj_Printer.Serial = m_sSerial;
            drEj_Printer.Model = m_sModel;
            drEj_Printer.Nip = m_sNip;
            drEj_Printer.Version = m_sVersion;
            drEj_Printer.Description = GetDescription();
            drEj_Printer.p_oPrinter = this;

            m_drDataRow = drEj_Printer;
            
            m_dsMainDataSet.EJ_PrinterModel.AddModelIfRequired(m_sModel);

            return m_dsMainDataSet.AddRow(m_dsMainDataSet.EJ_Printer, drEj_Printer, false);
        }

        private readonly dsPrintout m_dsMainDataSet;

        private readonly CFileItemListXML m_lstFileItems = new CFileItemListXML();

        private readonly string m_sSerial;
        private readonly string m_sNip;
        private string m_sModel;
        private string m_sVersion;
        private bool m_bPrinterOK;

        /// <summary>
        /// -1 marks a width not yet known.
        /// </summary>
        private int m_nCharsPerLine = -1;

        private CDefs_EjViewer.EFormatVersion m_eFormatVersion;
        private dsPrintout.EJ_PrinterRow m_drDataRow;

        private CApplicationLog m_oAppLog;
    }
}
