using System.Collections.Generic;

using System.Text;

using System.IO;

using Telviro.Ej.EjViewerCommon.Defs_EjCommon;

using Telviro.Common.Base.CoreUtils;



namespace Telviro.Ej.EjViewerCommon
{
    /// <summary>
    /// Utilizades commomn for EJ directory.
    /// </summary>
    public abstract class CEjCommonUtils
    {
        #region Constants

        /// <summary>
        /// Digit table for the 64-character encoding: index 0 is '0', index 63 is '!'. The position
        /// of a character is its six-bit value, so the order must stay the same in both directions.
        /// </summary>
        private const string        def_sConv_ASCII64_BIN = @"0123456789ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz?!";

        #endregion        

        #region Methods

        #region Public Methods

        /// <summary>
        /// Converts bytes to string
        /// </summary>
        /// <param name="i_btCollection">Bytes to convert.</param>
        /// <param name="i_sFormat">String format.</param>
        /// <param name="i_bSplitBytes">true if proper bytes should be separated by spaces.</param>
        /// <returns>Characters representing bytes.</returns>
        public static string BytesToString(IEnumerable<byte> i_btCollection, string i_sFormat, bool i_bSplitBytes)
        {
            // The assert only reports a null collection; the check below still returns null
            // instead of throwing.
            CBrinemexAssert.IsNotNull(i_btCollection);
            if (i_btCollection == null)
                return null;

            StringBuilder oOutput = new StringBuilder();
            // Each value is right-aligned to a width of two, so a single-digit result such as 7
            // under format "X" becomes " 7".
            string sFormat = "{0,2}";

            if (i_bSplitBytes)
                sFormat += " ";

            foreach (byte btSign in i_btCollection)
                oOutput.AppendFormat(sFormat, btSign.ToString(i_sFormat));

            return oOutput.ToString();
        }

        /// <summary>
        /// Converts bytes to hexadecimal string.
        /// </summary>
        /// <param name="i_btCollection">Bytes to convert.</param>
        /// <param name="i_bSplitBytes">true if proper bytes should be separated by spaces.</param>
        /// <returns>Hexadecimal string representing bytes.</returns>
        public static string BytesToHexString(IEnumerable<byte> i_btCollection, bool i_bSplitBytes)
        {
            // "X2" gives two uppercase hex digits per byte, e.g. bytes 10 and 255 become "0AFF",
            // or "0A FF " when split.
            return BytesToString(i_btCollection, "X2", i_bSplitBytes);
        }

        /// <summary>
        /// Converts bytes to string.
        /// </summary>
        /// <param name="i_btCollection">Bytes to convert.</param>
        /// <returns>String representing bytes.</returns>
        public static string BytesToCharString(IEnumerable<byte> i_btCollection)
        {
            CBrinemexAssert.IsNotNull(i_btCollection);

            if (i_btCollection == null)
                return null;

            StringBuilder oOutput = new StringBuilder();
            
            foreach (byte btSign in i_btCollection)
            {
                // Each byte is widened directly to the char with the same code, with no encoding
                // applied; bytes above 127 map to Latin-1 code points.
                char cSign = (char)btSign;
                oOutput.Append(cSign);
            }

            return oOutput.ToString();
        }

        /// <summary>
        /// Join directory names with path separator.
        /// </summary>
        /// <param name="i_sPathA">Directory of path.</param>
        /// <param name="i_sPathB">Sub directory.</param>
        /// <returns>Joined directories.</returns>
        public static string PathCombine(string i_sPathA, string i_sPathB)
        {
            // Both parts are normalized first so that '/' separators from the data become the
            // platform separator before combining.
            string sPathA = NormalizePath(i_sPathA);
            string sPathB = NormalizePath(i_sPathB);
            return Path.Combine(sPathA, sPathB);
        }

        /// <summary>
        /// Encodes the text's ISO-8859-2 bytes as a big-endian number in base 64, with leading zero
        /// digits removed. Returns null if the input does not fit the 100-character buffer.
        /// </summary>
        public static string  BIN2ASCII64(string i_sInput)
        {
            byte[]  btBIN = CDefs_EjCommon.def_oFileDataEncoding.GetBytes(i_sInput);

            int     nBINLength = btBIN.Length;
            char[]  cASCII64 = new char[100];
            int     nASCIILength = cASCII64.Length;  //because max put data gets may be greatest than 16 and lower than 32) 

            int     nBase64Length = nBINLength;

            // The byte count is padded up to a multiple of three, so every group of three bytes
            // yields four characters, e.g. 4 bytes pad to 6 and give 8 characters.
            while (nBase64Length % 3 != 0)
                ++nBase64Length;

            // The limit is computed from the buffer length, so long inputs return null.
            if (nASCIILength < (nBase64Length / 3 * 4 + 1)) //+1 for coding distnace from end to begin as making inverse conversion we've got sthg like 0 10 0 0 0 0 (asci64 to bin) 
               return null;

            // init arrays positions
            nASCIILength = nBase64Length / 3 * 4;

            long    l = 0;
            int     nLength = 0;
            byte    btByteCnt = 0;

            // Bytes are taken from the end of the input, least significant first; once real bytes
            // run out, the padding positions contribute zeros.
            for (; nBase64Length > 0; )
            {
                --nBase64Length;

                if (0 != nBINLength)
                {
                    long    i = btBIN[nBINLength - 1];
                    i <<= btByteCnt * 8;
                    l |= i;
                    --nBINLength;
                }

                // After every three bytes, the 24 bits collected so far are emitted as four
                // six-bit digits, filling the output from the right.
                if (3 == (++btByteCnt))
                {
                    btByteCnt = 0;

                    for (byte j = 0; j < 4; ++j)
                    {
                        byte    btSixBits = (byte)l;
                        btSixBits &= 63;                    // zerujemy wszystko a lewo
                        l >>= 6;

                        if (0 == nASCIILength)
                            return null;

                        cASCII64[nASCIILength - 1] = def_sConv_ASCII64_BIN[btSixBits];
                        --nASCIILength;
                        ++nLength;
                    }
                    l = 0;
                }
            }

            // The digits were written right-aligned, so when the buffer had room to spare they are
            // moved to the start of the array.
            if (0 != nASCIILength)
                System.Array.Copy(cASCII64, 0, cASCII64, nASCIILength, nLength);

            // Leading '0' digits are dropped one at a time but never the last one, so a zero value
            // still produces one digit.
            while (cASCII64[0] == def_sConv_ASCII64_BIN[0] && 0 != cASCII64[1])     // przesuwamy znak po znaku az bedzie pierszy rzeczywisty znak w odwrotnej kolejnosci
            {
                System.Array.Copy(cASCII64, 1, cASCII64, 0, cASCII64.Length - 1);    // na lewo
                --nLength;
            }

            // The result holds only the nLength digits that are still in use.
            string  sASCII64 = new string(cASCII64, 0, nLength);

            return sASCII64;
        }

         /// <summary>
         /// Decodes into a 1024-byte scratch buffer and returns only the significant bytes, or null
         /// when decoding reports no length.
         /// </summary>
         public static byte[] ASCII64ToBIN(string i_sInputData)
        {
            const int   def_nArraySize = 1024;

            byte[]      btarrOut = new byte[def_nArraySize];

            int         nLength = ASCII64ToBIN_Prv(btarrOut, i_sInputData);
            if (0 >= nLength)
                return null;

            // Copies the whole buffer before trimming it to the reported length.
            List<byte>      oBytes = new List<byte>(btarrOut);

	        return oBytes.GetRange(0, nLength).ToArray(); 
        }
         
         /// <summary>
         /// Converts the entire 1024-byte buffer to ASCII without using the returned length, so the
         /// text includes trailing NUL characters.
         /// </summary>
         public static string ASCII64ToBIN_Str(string i_sInputData)
         {
             const int def_nArraySize = 1024;

             byte[] btarrOut = new byte[def_nArraySize];

             int nLength = ASCII64ToBIN_Prv(btarrOut, i_sInputData);
             string oString = System.Text.Encoding.ASCII.GetString(btarrOut);

             return oString; 
         }

         /// <summary>
         /// Reverse of BIN2ASCII64: reads digits from the end, packs four six-bit values into three
         /// bytes written right-aligned, then shifts out leading zero bytes. Returns the count of
         /// bytes kept, or 0 if the buffer is too small.
         /// </summary>
         private static int ASCII64ToBIN_Prv(byte[] io_btarrOut, string i_sInputData)
        {
            int     nBINLength = io_btarrOut.Length;
            int     nInputLength = i_sInputData.Length;
            int     nBase64Length = nInputLength;
            
            // The character count is padded up to a multiple of four, e.g. 6 characters pad to 8
            // and decode to 6 bytes.
            while (nBase64Length % 4 != 0)
                ++nBase64Length;

            if (nBINLength < (nBase64Length / 4 * 3))
                return 0;

            // init arrays positions
            nBINLength = nBase64Length / 4 * 3;
            int     nLength = nBINLength;

            long    l = 0;
            byte    btByteCnt = 0;

            for (; nBase64Length > 0; )
            {
                --nBase64Length;

                if (0 != nInputLength)
                {
                    byte    j;
                    // A character not found in the table leaves j at 63, the same value as '!'.
                    for (j = 0; j < def_sConv_ASCII64_BIN.Length - 1; ++j)
                        if (i_sInputData[nInputLength - 1] == def_sConv_ASCII64_BIN[j])
                            break;

                    long    i = j;
                    i <<= btByteCnt * 6;
                    l |= i;
                    --nInputLength;
                }

                if (4 == (++btByteCnt))
                {
                    btByteCnt = 0;

                    for (byte j = 0; j < 3; ++j)
                    {
                        if (0 == nBINLength)
                            break;

                        io_btarrOut[nBINLength - 1] = (byte)(l);
                        --nBINLength;
                        l >>= 8;
                    }
                    l = 0;
                }
            }

           // Leading zero bytes are shifted out one at a time, keeping at least one byte so a zero
           // value returns length 1.
           for(; io_btarrOut[0] == 0 && nLength > 1; --nLength)
           {
               for (int i = 1; i < nLength; ++i)
               {
                   io_btarrOut[i - 1] = io_btarrOut[i];
                   io_btarrOut[i] = 0;
               }
           }

           return nLength;
        }
        



        #endregion

        #region Private Methods

        /// <summary>
        /// Replace bad separators with proper ones.
        /// </summary>
        /// <param name="i_sPath">Path to normalize.</param>
        /// <returns>Normalized path.</returns>
        private static string NormalizePath(string i_sPath)
        {
            if (null == i_sPath)
                return null;

            return i_sPath.Replace(CDefs_EjCommon.def_cDefaultSeparator, Path.DirectorySeparatorChar);
        }

        #endregion

        #endregion
    }
}
