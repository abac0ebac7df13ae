/*
 * Holds shared EJ definitions: the text encoding for file data, VAT-rate and SHA-type enums, and
 * lookup tables that map serial-port Parity and StopBits values to text. GetPortConfig reads these
 * tables to build a port configuration string. The static constructor fills them in a fixed order:
 * the resource manager is created before the parity map because that map takes its texts from it.
 */
using System;

using System.IO.Ports;

using System.IO;

using System.Text;

using Telviro.Common.Base.CoreUtils;

using Telviro.Common.Base.Collections;



namespace Telviro.Ej.EjViewerCommon.Defs_EjCommon
{
    public abstract class CDefs_EjCommon
    {
        public delegate void DSetProgressCallBack(string i_sMsg, int i_nCurrent, int i_nMax);

        #region Enums

       /// <summary>
       /// eError is zero and each rate's value is the code of its letter, so eA is 65 and eG is 71.
       /// </summary>
       public enum EVatRate
        {
            eError = 0x00,
            eA = 'A',
            eB = 'B',
            eC = 'C',
            eD = 'D',
            eE = 'E',
            eF = 'F',
            eG = 'G',
        }

       public enum ESHAType
        {
	        /// <summary>
	        /// Later members count on from '1', so eIndexFile is '2', eFullCd is '3' and ePrintout
	        /// is '4'.
	        /// </summary>
	        eData = '1',
	        eIndexFile,
	        eFullCd,
	        ePrintout,
        }

        #endregion


        #region Constants

        /// <summary>
        /// CEjCommonUtils.NormalizePath replaces this character with the platform's directory
        /// separator.
        /// </summary>
        public const char   def_cDefaultSeparator = '\x2f';
        #endregion

        #region Fields

        /// <summary>
        /// BIN2ASCII64 uses this encoding to turn its input text into bytes.
        /// </summary>
        public static readonly Encoding     def_oFileDataEncoding;

        public static readonly CBrinemexDictionary<StopBits, string> def_dictStopBits;
        public static readonly CBrinemexDictionary<Parity, string>   def_dictParity;

        private static CCResourceManager_EjCommon sm_oResourceManager;

        #endregion


        #region Constructors

        static CDefs_EjCommon()
        {
            def_oFileDataEncoding = Encoding.GetEncoding("iso-8859-2");
            // Must be assigned before InitParityMap runs, since that method reads this field; if
            // the two lines were swapped it would still be null there.
            sm_oResourceManager = new CCResourceManager_EjCommon();
            
            def_dictParity = InitParityMap();
            // The stop-bits map uses fixed literal strings and does not depend on the resource
            // manager.
            def_dictStopBits = InitStopBitsMap();
        }

        #endregion


        #region Methods

        #region Public Methods

        /// <summary>
        /// Builds PortConfig string used in native SxW libraries.
        /// </summary>
        /// <param name="i_sPortName">Port name.</param>
        /// <param name="i_nBaudRate">Baud rate.</param>
        /// <param name="i_eParity">Parity.</param>
        /// <param name="i_nDataBits">Data bits number.</param>
        /// <param name="i_eStopBits">Number of stop bits.</param>
        /// <param name="i_eHandshake">Handshake.</param>
        /// <param name="i_nWriteTimeout">Write timeout.</param>
        /// <param name="i_nReadTimeout">Read timeout.</param>
        /// <returns>String representing port config</returns>
        public static string GetPortConfig(string i_sPortName, int i_nBaudRate, Parity i_eParity, int i_nDataBits, StopBits i_eStopBits, Handshake i_eHandshake, int i_nWriteTimeout, int i_nReadTimeout)
        {
            StringWriter    oWriter = new StringWriter();
            // Each WriteLine ends with "; " instead of a line break, and the last value uses
            // Write, so there is no trailing separator. Ports "COM1", 9600, 8 data bits,
            // StopBits.One, Handshake.None and timeouts 1000 and 500 give "COM1; 9600; <parity
            // text>; 8; 1; None; 1000; 500".
            oWriter.NewLine = "; ";

            oWriter.WriteLine(i_sPortName);
            oWriter.WriteLine(i_nBaudRate);
            // The parity text comes from resources, so it follows the resource set rather than a
            // fixed literal.
            oWriter.WriteLine(def_dictParity[i_eParity]);
            oWriter.WriteLine(i_nDataBits);
            oWriter.WriteLine(def_dictStopBits[i_eStopBits]);
            // The handshake is written using the enum's own name, not a mapped string.
            oWriter.WriteLine(i_eHandshake);
            oWriter.WriteLine(i_nWriteTimeout);
            oWriter.Write(i_nReadTimeout);

            return oWriter.ToString();
        }

        #endregion


        #region Private Methods

        private static CBrinemexDictionary<Parity, string> InitParityMap()
        {
            CBrinemexDictionary<Parity, string>  rv = new CBrinemexDictionary<Parity, string>(1);
            rv.Add(Parity.None, sm_oResourceManager.GetResourceString(@"IDS_Parity_None"));
            rv.Add(Parity.Even, sm_oResourceManager.GetResourceString(@"IDS_Parity_Even"));
            rv.Add(Parity.Odd, sm_oResourceManager.GetResourceString(@"IDS_Parity_Odd"));
            rv.Add(Parity.Mark, sm_oResourceManager.GetResourceString(@"IDS_Parity_Mark"));
            rv.Add(Parity.Space, sm_oResourceManager.GetResourceString(@"IDS_Parity_Space"));
            return rv;
        }

        /// <summary>
        /// Has entries only for One, OnePointFive and Two.
        /// </summary>
        private static CBrinemexDictionary<StopBits, string> InitStopBitsMap()
        {
            CBrinemexDictionary<StopBits, string>    rv = new CBrinemexDictionary<StopBits, string>(1);
            rv.Add(StopBits.One, @"1");
            rv.Add(StopBits.OnePointFive, @"0.5");
            rv.Add(StopBits.Two, @"2");
            return rv;
        }
        #endregion
        #endregion
    }
}
