/*
 * Represents one read file: it keeps the file's path, raw bytes and owning printer, and parses the
 * file name into an end date-time and a day number. The constructor stores its inputs first and
 * then checks the name against the printer's serial. The result goes into p_bFileNameOK, so a bad
 * name never throws from construction. Serial and chars-per-line are not copied; they are read
 * from the parent printer on each access.
 */
using System;
using System.IO;
using Telviro.Common.Base.Collections;
using Telviro.Common.Base.Core;
using Telviro.Common.Base.Utils;
using Telviro.Ej.EjViewer2.Defs_EjViewer;
using Telviro.Ej.EjViewer2.Objects.Printouts;
using Telviro.Ej.EjViewer2.Objects.Printouts.Reports;
using Telviro.Ej.EjViewer2.Properties;
using Telviro.Interfaces.Common.Base.Utils;

namespace Telviro.Ej.EjViewer2.Objects
{
#pragma warning disable 1591       // Disable missing XML comment warning

    public abstract class CFileItemBase
    {
        /// <summary>
        /// Splits the name without its extension into serial, date part, time part and day number.
        /// </summary>
        protected const  char   def_cFileNameSeparator = '_';
        ////////////////////////
        private readonly CResouceManager_EjViewer       m_oResourceManager = new CResouceManager_EjViewer();
        /// <summary>
        /// Built in the constructor before anything is logged, under the "ReadFile" context.
        /// </summary>
        private readonly CApplicationLog                m_oAppLog;
        ////////////////////////
        private readonly String                         m_sFilePath;

        /// <summary>
        /// Held as passed in and returned by p_btArrFileContent.
        /// </summary>
        private readonly byte[]                         m_btArrFileContent;
        private readonly CPrinter                       m_oParentPrinter;

        /// <summary>
        /// Set by CTorParseFileName; protected, so derived classes can also write it.
        /// </summary>
        protected int                                   m_nDayNumber;
        protected DateTime                              m_tmEndDateTime;

        private readonly bool                           m_bFileNameOK;

        ////////////////////////
        protected CFileItemBase( IApplicationLogCore  i_oApplicationLogCore,
                                 String               i_sFileName,
                                 byte[]               i_btArrFileContent,
                                 CPrinter             i_oParentPrinter )
        {
            // The log must exist before the log call at the end of the constructor.
            m_oAppLog = new CApplicationLog( m_oResourceManager.p_oResourceManager, i_oApplicationLogCore, "EJViewer2", "ReadFile" );

            m_sFilePath        = i_sFileName;
            m_btArrFileContent = i_btArrFileContent;
            m_oParentPrinter   = i_oParentPrinter;

            // Runs only after the three fields above are set, because parsing reads p_sFileName
            // from m_sFilePath and p_sSerial through m_oParentPrinter. The parent printer must
            // therefore be non-null here.
            m_bFileNameOK = CTorParseFileName();
            m_oAppLog.LogMedium( "IDS_ReadFile_ObjectCreated", i_sFileName );
        }

        /// <summary>
        /// Gives the runtime type name and path, e.g. "CFileItem: C:\\ej\\X_Y_Z_12.dat".
        /// </summary>
        public override string ToString()
        {
            return String.Format( "{0}: {1}",
                                  GetType().Name,
                                  m_sFilePath );
        }
        ///////////////////////
        public String p_sFilePath
        {
            get { return m_sFilePath; }
        }

        public String p_sDirectoryName
        {
            get { return Path.GetDirectoryName( m_sFilePath ); }
        }

        public String p_sFileName
        {
            get { return Path.GetFileName( m_sFilePath ); }
        }

        public String p_sSerial
        {
            get { return p_oParentPrinter.p_sSerial; }
        }

        public int p_nCharsPerLine
        {
            get { return p_oParentPrinter.p_nCharsPerLine; }
        }

        public int p_nDayNumber
        {
            get { return m_nDayNumber; }
        }

        public DateTime p_tmEndDateTime
        {
            get { return m_tmEndDateTime; }
        }

        public bool p_bFileNameOK
        {
            get { return m_bFileNameOK; }
        }

        public CPrinter p_oParentPrinter
        {
            get { return m_oParentPrinter; }
        }

        public byte[] p_btArrFileContent
        {
            get { return m_btArrFileContent; }
        }
        ///////////////////////
        private bool CTorParseFileName()
        {
            String sFileName = p_sFileName;
            // The cut is at the first dot, so "A_B.C_D.txt" keeps only "A_B", which splits into
            // two parts and fails the check below.
            int nExtensionIndex = sFileName.IndexOf( '.' );
            if( nExtensionIndex == -1 )
            {
                return false;
            }

            /////////////////////
            sFileName = sFileName.Substring( 0, nExtensionIndex ); // remove extension
            String[] arr = sFileName.Split( def_cFileNameSeparator );
            // Exactly four parts are required. "X_Y_Z_12" passes, while "X_Y_12" or "X_Y_Z_W_12"
            // return false.
            bool bOk = arr.Length == 4;
            if( !bOk )
            {
                return false;
            }

            /////////////////////
            String sSerial = arr[0];
            // The name must carry the same serial as the owning printer, compared ordinally and
            // case-sensitively.
            if( sSerial != p_sSerial )
            {
                return false;
            }

            String    sNameMonthDay    = arr[1];
            String    sHourMinuteSecMs = arr[2];
            // Writes m_tmEndDateTime directly through the out parameter. It therefore keeps the
            // converted value even if the day-number parse below fails.
            bOk = CConvertUtl.ConvertToDateTime_FileName( sNameMonthDay, sHourMinuteSecMs, out m_tmEndDateTime );
            if( !bOk )
            {
                return false;
            }

            // On failure TryParse sets m_nDayNumber to 0 and the method returns false.
            return Int32.TryParse( arr[3], out m_nDayNumber );
        }
    }
}
