/*
 * Holds a data file's bytes, read once by CreateInstance, and cuts printouts out of them by byte
 * offsets, decoding with the common file-data encoding.
 */
using Telviro.Ej.EjViewerCommon.Defs_EjCommon;

using Telviro.Interfaces.Common.Base.Utils;

namespace Telviro.Ej.EjViewer2.Objects
{
    public class CDataFileItem : CFileItemBase
    {
        protected CDataFileItem(IApplicationLogCore i_oApplicationLogCore, string i_sFileName, byte[] i_btArrFileContent, CPrinter i_oParentPrinter)
            : base (i_oApplicationLogCore, i_sFileName, i_btArrFileContent, i_oParentPrinter)
        {
        }

        /// <summary>
        /// Returns null when CEjUtils.GetFileBytes gives no content, so callers get either no item
        /// or one with its bytes loaded.
        /// </summary>
        public static CDataFileItem CreateInstance(IApplicationLogCore i_oApplicationLogCore, string i_sFilePath, CPrinter i_oParentPrinter)
        {
            byte[] btArrFileContent = CEjUtils.GetFileBytes(i_sFilePath);

            if (btArrFileContent == null)
                return null;

            return new CDataFileItem(i_oApplicationLogCore, i_sFilePath, btArrFileContent, i_oParentPrinter);
        }
        
        #region Public
        /// <summary>
        /// A null from GetPrintoutBytes passes through without decoding.
        /// </summary>
        public string GetPrintout(long i_lStartPosition, long i_lEndPosition)
        {
            byte[] btArrPrintout = GetPrintoutBytes(i_lStartPosition, i_lEndPosition);

            if (btArrPrintout == null)
                return null;

            return CDefs_EjCommon.def_oFileDataEncoding.GetString(btArrPrintout);
        }

        /// <summary>
        /// Both offsets are inclusive: start 10 and end 19 copy 10 bytes. Null comes back when
        /// there is no content, when start is not below end, so a one-byte range is refused, or
        /// when either offset is at or past the array length.
        /// </summary>
        public byte[] GetPrintoutBytes(long i_lStartPosition, long i_lEndPosition)
        {
            if (p_btArrFileContent == null)
                return null;

            bool bCorrectBounds = i_lStartPosition < i_lEndPosition;

            if (!bCorrectBounds)
                return null;

            if (i_lStartPosition >= p_btArrFileContent.LongLength)
                return null;

            if (i_lEndPosition >= p_btArrFileContent.LongLength)
                return null;

            long lLength = i_lEndPosition - i_lStartPosition + 1;
            byte[] btArrPrintout = new byte[lLength];

            System.Array.Copy(p_btArrFileContent, i_lStartPosition, btArrPrintout, 0, lLength);

            return btArrPrintout;
        }

        public string GetFullPrintout()
        {
            if (p_btArrFileContent == null)
                return null;

            return CDefs_EjCommon.def_oFileDataEncoding.GetString(p_btArrFileContent);
        }
        #endregion
    }
}
