/*
 * Prints one or more text printouts through the print dialog. Each page is laid out as
 * side-by-side columns of lines under a header and a page-of-total caption. Every Print overload
 * ends in the list form, which sets up the PrintDocument and, on OK, resets the counters and hands
 * the list to OnPrintPage. OnPrintPage runs once per page. It reads the first item's text through
 * a StringReader kept across pages and removes the item when the text runs out, so each item
 * starts on a new page. Column layout is measured per item, while the total page count is
 * estimated once for the whole list.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using Telviro.Ej.EjViewer2.Objects.Printouts;
using System.IO;
using Telviro.Common.Base.Utils;
using System.Diagnostics;


namespace Telviro.Ej.EjViewer2.Objects
{
    public class CPrintControler : IDisposable
    {
        //---------------------------------------------------------------------------
        // CONST
        //---------------------------------------------------------------------------
        /// <summary>
        /// Numer linii na ktorej rozpoczynana jest część dokumentu z danymi
        /// </summary>
        private const int def_nBodyDocStart = 2;

        /// <summary>
        /// Minimalna ilość spacji pomiędzy kolumnami
        /// </summary>
        private const float def_nMinColumnSpace = 30;

        /// <summary>
        /// Margines górny
        /// </summary>
        private const int def_nMargins_Top = 50;

        /// <summary>
        /// Margines dolny
        /// </summary>
        private const int def_nMargins_Bottom = 50;

        /// <summary>
        /// Margines lewy
        /// </summary>
        private const int def_nMargins_Left = 50;

        /// <summary>
        /// Margines prawy
        /// </summary>
        private const int def_nMargins_Right = 50;
        

        /// <summary>
        /// Czcionka używana do drukowania zawartości
        /// </summary>
        private readonly Font def_oContentFont = new Font("Courier", 6.5F);

        /// <summary>
        /// Czcionka używana do drukowania nagłówka i fotera
        /// </summary>
        private readonly Font def_oHeaderFont = new Font("Courier", 9F);


        //---------------------------------------------------------------------------
        // FIELDS
        //---------------------------------------------------------------------------

        /// <summary>
        /// Numer strony drukowanego dokumentu
        /// </summary>
        private int m_nPageCount = 1;

        private string m_sCurrentHeader;

        /// <summary>
        /// Starting value only. UpdatePrintParams sets the real count from the measured line width,
        /// and DrawNextLine ends a page when this many columns are filled.
        /// </summary>
        private int m_nMaxColumnNumber = 3;


        /// <summary>
        /// Reader over the current item's text. It is kept between pages so the next page resumes
        /// where the last one stopped. It is set to null when that item finishes, so the next page
        /// opens the next item.
        /// </summary>
        private StringReader m_oPrintReader;


        /// <summary>
        /// -1 means not yet set. CheckCharsPerLineChanged fills it, and the value then carries over
        /// to later items and later Print calls.
        /// </summary>
        private int m_nCharsPerLine = -1;


        /// <summary>
        /// Items still to print, with the head being the one in progress. During printing it is the
        /// caller's list, from which finished items are removed.
        /// </summary>
        private CPrintoutItemList m_lstPrintoutData;

        private bool m_bNewPageRequired;

        /// <summary>
        /// Total shown in the page caption. 0 makes the next OnPrintPage recompute it.
        /// </summary>
        private int m_nMaxPageCount;

        /// <summary>
        /// Rendered width of one body line, measured in UpdatePrintParams and used to place
        /// columns.
        /// </summary>
        private int m_nLineWidth = -1;

        /// <summary>
        /// Gap between columns, from UpdatePrintParams.
        /// </summary>
        private float m_nColumnSpace;

        //---------------------------------------------------------------------------
        // METHODS - PUBLIC
        //---------------------------------------------------------------------------

        public void Print(string i_sHeader, CPrintoutItemList.CPrintoutItem i_oPrintoutData)
        {
            CPrintoutItemList lstPrintoutData = new CPrintoutItemList();

            // A null item leaves the list empty, so the dialog still appears but OnPrintPage ends
            // at once.
            if (i_oPrintoutData != null)
            {
                lstPrintoutData.Add(i_oPrintoutData.p_nCharsPerLine, i_oPrintoutData.p_sPrintoutData);
            }

            this.Print(i_sHeader, lstPrintoutData);
        }

        public void Print(string i_sHeader, int i_nCharsPerLine, string i_sPrintoutData)
        {
            CPrintoutItemList.CPrintoutItem oPrintData = new CPrintoutItemList.CPrintoutItem(i_nCharsPerLine, i_sPrintoutData);

            this.Print(i_sHeader, oPrintData);
        }
        

        public void Print(string i_sHeader, CPrintoutItemList i_lstPrintoutData)
        {
            using (PrintDialog printOptions = new PrintDialog())
            {
                m_sCurrentHeader = i_sHeader;

                PrintDocument oPrint = new PrintDocument();
                // PrintDocument margins are in hundredths of an inch, so 50 means half an inch on
                // every side.
                oPrint.DefaultPageSettings.Margins.Top = def_nMargins_Top;
                oPrint.DefaultPageSettings.Margins.Bottom = def_nMargins_Bottom;
                oPrint.DefaultPageSettings.Margins.Left = def_nMargins_Left;
                oPrint.DefaultPageSettings.Margins.Right = def_nMargins_Right;
                oPrint.PrintPage += new PrintPageEventHandler(OnPrintPage);

                printOptions.UseEXDialog = true;
                oPrint.DocumentName = m_sCurrentHeader;
                printOptions.Document = oPrint;

                DialogResult result = printOptions.ShowDialog();
                if (result == DialogResult.OK)
                {
                    // Reset before Print so the first page recomputes the total and pages are
                    // numbered from 1.
                    m_nMaxPageCount = 0;
                    m_nPageCount = 1;

                    m_lstPrintoutData = i_lstPrintoutData;

                    // Print raises PrintPage for each page before it returns, so the list can be
                    // released right after.
                    oPrint.Print();
                }

                // Cleared whether or not the dialog was confirmed.
                m_lstPrintoutData = null;
            }
        }
        
        /// <summary>
        /// Releases the two fonts created with the controller. Printing afterwards would draw with
        /// disposed fonts.
        /// </summary>
        public void Dispose()
        {
            if (def_oContentFont != null)
            {
                def_oContentFont.Dispose();
            }

            if (def_oHeaderFont != null)
            {
                def_oHeaderFont.Dispose();
            }
        }

        //---------------------------------------------------------------------------
        // PRIVATE METHODS - PRINT
        //---------------------------------------------------------------------------
        private void OnPrintPage(object i_oSender, PrintPageEventArgs i_oArgs)
        {
            // Mono's print surface takes a unit as a point, not as the 1/100 inch of the bounds.
            if (Type.GetType("Mono.Runtime") != null) i_oArgs.Graphics.ScaleTransform(0.72F, 0.72F);
            if (m_bNewPageRequired)
            {
                m_bNewPageRequired = false;
                i_oArgs.HasMorePages = true;
                m_nPageCount++;
                return;
            }

            // An empty list returns with HasMorePages left false, which ends the job.
            CPrintoutItemList.CPrintoutItem oPrintoutItem = m_lstPrintoutData.GetFirst();

            if (oPrintoutItem == null)
            {
                return;
            }

            // Runs on the first page of a job, while the whole list is still present.
            if (m_nMaxPageCount <= 0)
            {
                UpdateMaxPageCount(m_lstPrintoutData, def_oContentFont, i_oArgs);
            }
            
            // A null reader means a new item starts on this page. Its text is opened and the
            // column layout is measured for its line length.
            if (m_oPrintReader == null)
            {
                m_oPrintReader = new StringReader(oPrintoutItem.p_sPrintoutData);
                UpdatePrintParams(oPrintoutItem, def_oContentFont, i_oArgs);
            }

            PrintHeaderAndPageCount(i_oArgs);

            // Rozpoczynanie drukowania zawartosci dla danego dnia
            int nLine = def_nBodyDocStart;
            int nColumn = 0;

            string sPrintData;
            while ((sPrintData = m_oPrintReader.ReadLine()) != null)
            {
                bool bPageHasRoom = DrawNextLine(sPrintData, true, def_oContentFont, i_oArgs, ref nLine, ref nColumn);
                if (!bPageHasRoom)
                {
                    break;
                }
            }


            // Breaking out leaves sPrintData non-null, which keeps the current item for another
            // page. Only when ReadLine returned null is the item removed, and more pages follow
            // only while items remain.
            bool bHasMorePages = (sPrintData != null);
            if (! bHasMorePages)
            {
                m_lstPrintoutData.Remove(oPrintoutItem);
                m_oPrintReader = null;

                bHasMorePages = (m_lstPrintoutData.p_nCount > 0);
            }

            i_oArgs.HasMorePages = bHasMorePages;
            m_nPageCount++;
        }

        private void PrintHeaderAndPageCount(PrintPageEventArgs i_oArgs)
        {
            //Wydrukowanie nagłówka
            int nLinePtr = 0;
            int nColumnCount = 0;
            bool bPrintHeader = !string.IsNullOrEmpty(m_sCurrentHeader);
            if (bPrintHeader)
            {
                DrawNextLine(m_sCurrentHeader, false, def_oHeaderFont, i_oArgs, ref nLinePtr, ref nColumnCount);
            }


            // Wydrukowanie numeru strony
            string sText = string.Format("Strona {0} z {1}", m_nPageCount, m_nMaxPageCount);
            // The caption is measured in the header font so it can end exactly at the right
            // margin, on the top line.
            Size oTextSize = TextRenderer.MeasureText(sText, def_oHeaderFont);
            float nYPos;
            float nXPos;

            nYPos = i_oArgs.MarginBounds.Top;
            nXPos = i_oArgs.MarginBounds.Right - oTextSize.Width;

            i_oArgs.Graphics.DrawString(sText, def_oHeaderFont, Brushes.Black, nXPos, nYPos);
        }

        private bool DrawNextLine(
            string i_sLine, 
            bool i_bColumnFitData, 
            Font i_oFont, 
            PrintPageEventArgs i_oArgs, 
            ref int io_nLinesCount, 
            ref int io_nColumnCount)
        {
            float nLineHeight = i_oFont.GetHeight(i_oArgs.Graphics);
            float nHeaderHeight = i_oFont.GetHeight(i_oArgs.Graphics);
           
            int nMaxLinesPerColumn = (int)(i_oArgs.MarginBounds.Height / nLineHeight);
            Debug.Assert(nMaxLinesPerColumn > 0);

            float nTop = i_oArgs.MarginBounds.Top;
            float nLeft = i_oArgs.MarginBounds.Left;

            float nYPos = nTop;
            if (io_nColumnCount <= 2)
            {
                nYPos += (io_nLinesCount * nHeaderHeight);
            }
            else
            {
                nYPos += (2 * nHeaderHeight) + (io_nLinesCount - 2) * nLineHeight;
            }

            float nXPos = nLeft + io_nColumnCount * (m_nLineWidth + m_nColumnSpace);

            // Rysowanie linii
            i_oArgs.Graphics.DrawString(i_sLine, i_oFont, Brushes.Black, nXPos, nYPos);

            //Przygotowywanie na wydrukowanie kolejnej linii
            io_nLinesCount++;

            bool bColumnFull = (io_nLinesCount >= nMaxLinesPerColumn);
            if (! bColumnFull)
            {
                return true;
            }

            io_nLinesCount = def_nBodyDocStart;
            io_nColumnCount++;

            if (io_nColumnCount == m_nMaxColumnNumber)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Estimates the pages one text needs. The margin height minus two header lines, divided by
        /// the body line height and rounded, gives lines per column. The line count from splitting
        /// on '\n' is divided by lines per column times columns and rounded up. Example: 500 lines,
        /// 96 per column and 3 columns give 288 per page, so 2 pages.
        /// </summary>
        private int GetMaxPageCount(string i_sDataToPrint, int i_nMaxColumnNumber, PrintPageEventArgs i_oArgs)
        {

            float nLineHeight = def_oContentFont.GetHeight(i_oArgs.Graphics);
            float nHeaderHeight = def_oHeaderFont.GetHeight(i_oArgs.Graphics);
            float nTextHeight = i_oArgs.MarginBounds.Height - 2 * nHeaderHeight;

            int nLinesPerColumn = (int)Math.Round(nTextHeight / nLineHeight, 0);
            string[] aLines = i_sDataToPrint.Split(new char[] { '\n' });


            int nMaxPrintPages = (int)Math.Ceiling((double)aLines.Length / (double)(nLinesPerColumn * i_nMaxColumnNumber));
            return nMaxPrintPages;
        }

        /// <summary>
        /// Updates m_nCharsPerLine from an item's value. A positive value is adopted, and counts as
        /// a change only when it replaces a different earlier value. Zero or negative keeps the
        /// current value, or falls back to the default when none is set yet.
        /// </summary>
        private bool CheckCharsPerLineChanged(int i_nCharsPerLine)
        {
            if (i_nCharsPerLine > 0)
            {
                if (m_nCharsPerLine <= 0)
                {
                    m_nCharsPerLine = i_nCharsPerLine;
                    return false;
                }
                else if (m_nCharsPerLine != i_nCharsPerLine)
                {
                    m_nCharsPerLine = i_nCharsPerLine;
                    return true;
                }
            }
            else
            {
                if (m_nCharsPerLine <= 0)
                {
                    m_nCharsPerLine = Defs_EjViewer.CDefs_EjViewer.def_nCharsPerLine; // Wartość domyślna
                }
            }

            return false;
        }

        private void UpdatePrintParams(CPrintoutItemList.CPrintoutItem i_oPrintoutItem, Font i_oFont, PrintPageEventArgs i_oArgs)
        {
            CheckCharsPerLineChanged(i_oPrintoutItem.p_nCharsPerLine);
            
            // Line width is taken as the rendered width of m_nCharsPerLine 'W' characters in the
            // given font.
            Size oCommonTextSize = TextRenderer.MeasureText("".PadLeft(m_nCharsPerLine, 'W'), i_oFont);
            m_nLineWidth = oCommonTextSize.Width;


            float nWidth = i_oArgs.MarginBounds.Right - i_oArgs.MarginBounds.Left;
            // Every column but the last needs its width plus the minimum gap, hence one gap is
            // added to the available width. Example: width 750 and line width 220 give 780 / 250,
            // so 3 columns. The remaining 90 then becomes two gaps of 45.
            m_nMaxColumnNumber = Math.Max(1, (int)((nWidth + def_nMinColumnSpace) / (m_nLineWidth + def_nMinColumnSpace)));
            // Spreads the leftover width evenly between columns; a single column keeps the minimum
            // gap.
            m_nColumnSpace = (m_nMaxColumnNumber > 1) ? (nWidth - m_nLineWidth * m_nMaxColumnNumber) / (m_nMaxColumnNumber - 1) : def_nMinColumnSpace;
        }

        /// <summary>
        /// Sums GetMaxPageCount over every item in the list, using the same column formula as
        /// UpdatePrintParams. An item without a positive characters-per-line value reuses the
        /// previous item's value. The first such value is m_nCharsPerLine, or the default if that
        /// is unset.
        /// </summary>
        private void UpdateMaxPageCount(CPrintoutItemList i_lstPrintoutItems, Font i_oFont, PrintPageEventArgs i_oArgs)
        {
            m_nMaxPageCount = 0;
            int nCharsPerLine = m_nCharsPerLine;
            foreach (CPrintoutItemList.CPrintoutItem oPrintItem in i_lstPrintoutItems)
            {
                if (oPrintItem.p_nCharsPerLine > 0)
                {
                    nCharsPerLine = oPrintItem.p_nCharsPerLine;
                }
                else if (nCharsPerLine <= 0)
                {
                    nCharsPerLine = Defs_EjViewer.CDefs_EjViewer.def_nCharsPerLine; // Wartość domyślna
                }

                Size oCommonTextSize = TextRenderer.MeasureText("".PadLeft(nCharsPerLine, 'W'), i_oFont);
                int nLineWidth = oCommonTextSize.Width;
                
                float nTotalWidth = i_oArgs.MarginBounds.Right - i_oArgs.MarginBounds.Left;
                int nMaxColumnNumber = Math.Max(1, (int)((nTotalWidth + def_nMinColumnSpace) / (nLineWidth + def_nMinColumnSpace)));

                m_nMaxPageCount += this.GetMaxPageCount(oPrintItem.p_sPrintoutData, nMaxColumnNumber, i_oArgs);
            }
        }
    }

    
}
