#region Using

using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using System.Security.Cryptography;

using Telviro.Ej.EjViewer2.Defs_EjViewer;

using Telviro.Common.Base.CoreUtils;
using Telviro.Common.Base.Utils;

using Telviro.Ej.EjViewerCommon;
using Telviro.Ej.EjViewerCommon.Defs_EjCommon;
using Telviro.Ej.EjViewer2.Objects.Printouts.Reports;

#endregion Using

namespace Telviro.Ej.EjViewer2.Objects
{
    //------------------------------------------------------------------------------
    //! \brief		CEjUtils class
    //------------------------------------------------------------------------------
    public abstract class CEjUtils : CEjCommonUtils
    {
        #region Public methods

        //------------------------------------------------------------------------------
        //! \brief		Get items array.
        //! \param		i_nCount		Expected number of items.
        //! \param		i_sInputData	Input data.
        //! \param		o_sarrInputData	Parsed array (output).
        //! \returns	Result if succesful.
        //------------------------------------------------------------------------------
        public static bool GetItemsArray(int i_nCount, string i_sInputData, out string[] o_sarrInputData)
        {
            // No trimming is done, so "a/b/" gives three items with an empty last one, and a null
            // input throws.
            o_sarrInputData = i_sInputData.Split(new Char[]{'/'});
            if (o_sarrInputData.Length != i_nCount)
            {
                return false;
            }

            return true;
        }

        #region Compare printers

        //------------------------------------------------------------------------------
        //! \brief		Compare printers by serial number.
        //! \param		i_oPrinterA First printer.
        //! \param		i_oPrinterB Second printer.
        //! \returns	Compare results (-1, 0, 1).
        //------------------------------------------------------------------------------
        public static int ComparePrintersBySerial(CPrinter i_oPrinterA, CPrinter i_oPrinterB)
        {
            if (i_oPrinterA == null)
            {
                if (i_oPrinterB == null)
                {
                    return 0;
                }

                // Nulls sort before any printer, so a null-tolerant Sort keeps them at the front.
                return -1;
            }
            
            if (i_oPrinterB == null)
            {
                return 1;
            }

            return string.Compare(i_oPrinterA.p_sSerial, i_oPrinterB.p_sSerial);
        }

        //------------------------------------------------------------------------------
        //! \brief		Compare printers by model.
        //! \param		i_oPrinterA First printer.
        //! \param		i_oPrinterB Second printer.
        //! \returns	Compare results (-1, 0, 1).
        //------------------------------------------------------------------------------
        public static int ComparePrintersByModel(CPrinter i_oPrinterA, CPrinter i_oPrinterB)
        {
            if (i_oPrinterA == null)
            {
                if (i_oPrinterB == null)
                {
                    return 0;
                }
                
                return -1;
            }

            if (i_oPrinterB == null)
            {
                return 1;
            }

            string sModelA = i_oPrinterA.p_sModel;
            string sModelB = i_oPrinterB.p_sModel;

            bool bEmptyModelA = string.IsNullOrEmpty(sModelA);
            bool bEmptyModelB = string.IsNullOrEmpty(sModelB);

            // Printers without a model sort after those with one, the reverse of the null rule
            // above.
            if (bEmptyModelA  == true)
            {
                if (bEmptyModelB == true)
                {
                    return 0;
                }
            }

            if (bEmptyModelA == true && bEmptyModelB == false)
            {
                return 1;
            }

            if (bEmptyModelA == false)
            {
                if (bEmptyModelB == true)
                {
                    return -1;
                }
            }

            // Culture-sensitive compare; with both models present the result comes from the
            // current culture's ordering.
            return string.Compare(sModelA, sModelB);
        }

        //------------------------------------------------------------------------------
        //! \brief		Compare printers by model and serial number.
        //! \param		i_oPrinterA First printer.
        //! \param		i_oPrinterB Second printer.
        //! \returns	Compare results (-1, 0, 1).
        //------------------------------------------------------------------------------
        public static int ComparePrintersByModelAndSerial(CPrinter i_oPrinterA, CPrinter i_oPrinterB)
        {
            // Model is the primary key and serial only breaks ties.
            int nResult = CEjUtils.ComparePrintersByModel(i_oPrinterA, i_oPrinterB);
            if (nResult != 0)
            {
                return nResult;
            }

            nResult = CEjUtils.ComparePrintersBySerial(i_oPrinterA, i_oPrinterB);
            return nResult;
        }

        #endregion Compare printers

        #region CompareFileItems

        //------------------------------------------------------------------------------
        //! \brief		Compares file items by serial number and day number.
        //! \param		i_oFileItemA First file item.
        //! \param		i_oFileItemB Second file item.
        //! \returns	Compare results (-1, 0, 1).
        //------------------------------------------------------------------------------
        public static int CompareFileItems(Objects.CFileItem i_oFileItemA, Objects.CFileItem i_oFileItemB)
        {
            if (i_oFileItemA == null)
            {
                if (i_oFileItemB == null)
                {
                    return 0;
                }

                return -1;
            }

            if (i_oFileItemB == null)
            {
                return 1;
            }

            // Sorting is by serial first, then by day number as a number, so day 10 follows day 9.
            int nResult = string.Compare(i_oFileItemA.p_sSerial, i_oFileItemB.p_sSerial);
            if (nResult != 0)
            {
                return nResult;
            }

            return i_oFileItemA.p_nDayNumber.CompareTo(i_oFileItemB.p_nDayNumber);
        }

        #endregion CompareFileItems

        #region TryParse

        //------------------------------------------------------------------------------
        //! \brief		Perform parse int
        //! \param		i_sValue	value
        //! \param		o_nValue	parsed int value
        //! \returns	Result of operation
        //------------------------------------------------------------------------------
        public static bool ParseInt(string i_sValue, out int o_nValue)
        {
            if (string.IsNullOrEmpty(i_sValue) == true)
            {
                o_nValue = 0;
                return false;
            }

            string sUnsignedValue = i_sValue;
            // The sign is removed before TryParse and put back by multiplying. Any sign after the
            // first is left in the text, so "--5" becomes "-5" and then -5 * -1 = 5.
            bool bHasNegativeSign = CheckHasNegativeLeadingSign(ref sUnsignedValue);

            int nTemp;
            bool bRes = Int32.TryParse(sUnsignedValue, out nTemp);
            if (bRes == false)
            {
                o_nValue = 0;
                return false;
            }

            int nSignMultipier = bHasNegativeSign == true ? -1 : 1;
            // "-2147483648" fails, because 2147483648 does not fit in an int before the sign is
            // applied.
            o_nValue = nSignMultipier * nTemp;
            return true;
        }

        //------------------------------------------------------------------------------
        //! \brief		Perform parse long
        //! \param		i_sValue	value
        //! \param		o_lValue	parsed long value
        //! \returns	Result of operation
        //------------------------------------------------------------------------------
        public static bool ParseLong(string i_sValue, out long o_lValue)
        {
            if (string.IsNullOrEmpty(i_sValue) == true)
            {
                o_lValue = 0;
                return false;
            }

            string sUnsignedValue = i_sValue;
            bool bHasNegativeSign = CheckHasNegativeLeadingSign(ref sUnsignedValue);

            long lTemp;
            bool bRes = Int64.TryParse(sUnsignedValue, out lTemp);
            if (bRes == false)
            {
                o_lValue = 0;
                return false;
            }

            int nSignMultipier = bHasNegativeSign == true ? -1 : 1;
            // The multiplier is an int but the product is a long, so no precision is lost.
            o_lValue = nSignMultipier *  lTemp;
            return true;
        }

        //------------------------------------------------------------------------------
        //! \brief		Perform parse decimal.
        //! \param		i_sValue	value
        //! \param		o_nValue	parsed decimal value
        //! \returns	Result of operation
        //------------------------------------------------------------------------------
        public static bool ParseDecimal(string i_sValue, out decimal o_nValue)
        {
            if (string.IsNullOrEmpty(i_sValue) == true)
            {
                o_nValue = 0;
                return false;
            }

            string sNetDecimalSeparator = CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator;
            // The input uses '.' as decimal point; it is swapped to the current culture's
            // separator so TryParse accepts it, e.g. "12.50" becomes "12,50" under a comma
            // culture.
            string sTmpValue = i_sValue.Replace(@".", sNetDecimalSeparator);

            string sUnsignedValue = sTmpValue;
            bool bHasNegativeSign = CheckHasNegativeLeadingSign(ref sUnsignedValue);

            decimal nTemp;
            bool bRes = Decimal.TryParse(sUnsignedValue, out nTemp);
            if (bRes == false)
            {
                o_nValue = 0;
                return false;
            }

            int nSignMultipier = bHasNegativeSign == true ? -1 : 1;
            o_nValue = nSignMultipier * nTemp;
            return true;
        }

        #endregion TryParse


        #region GetFilterExp

        //------------------------------------------------------------------------------
        //! \brief		Get data range filter expression.
        //! \param		i_sFieldName		Field name.
        //! \param		i_tmDate_From	date from.
        //! \param		i_tmDate_To		date to.
        //! \returns	Expression.
        //------------------------------------------------------------------------------
        public static string GetDateRangeExp(string i_sFieldName, DateTime? i_tmDate_From, DateTime? i_tmDate_To)
        {
            return GetFilterRangeExp(i_sFieldName, i_tmDate_From, i_tmDate_To);
        }

        //------------------------------------------------------------------------------
        //! \brief		Get printout range	filter expression.
        //! \param		i_nPrintoutId_From	Printout Id from.
        //! \param		i_nPrintoutId_To	Printout Id to.
        //! \returns	Expression.
        //------------------------------------------------------------------------------
        public static string GetPrintoutRangeExp(int? i_nPrintoutId_From, int? i_nPrintoutId_To)
        {
            return GetFilterRangeExp(@"PrintoutId", i_nPrintoutId_From, i_nPrintoutId_To);
        }

        //------------------------------------------------------------------------------
        //! \brief		Get total range filter expression.
        //! \param		i_dTotal_From	total from.
        //! \param		i_dTotal_To		total to.
        //! \returns	Expression.
        //------------------------------------------------------------------------------
        public static string GetTotalRangeExp(decimal? i_dTotal_From, decimal? i_dTotal_To)
        {
            return GetFilterRangeExp(@"Total", i_dTotal_From, i_dTotal_To);
        }

        //------------------------------------------------------------------------------
        //! \brief		Get data range filter expression.
        //! \param		i_nDayNumber_From	Day number from.
        //! \param		i_nDayNumber_To		Day number to.
        //! \returns	Expression.
        //------------------------------------------------------------------------------
        public static string GetDayNumerRangeExp(int? i_nDayNumber_From, int? i_nDayNumber_To)
        {
            return GetFilterRangeExp(@"DayNumber", i_nDayNumber_From, i_nDayNumber_To);
        }

        //------------------------------------------------------------------------------
        //! \brief		Get printer filter expression.
        //! \param		i_lstPrinters	List of printers.
        //! \returns	Expression.
        //------------------------------------------------------------------------------
        public static string GetPrinterFilterExp(CPrinterList i_lstPrinters)
        {
            if (i_lstPrinters == null)
            {
                // The filter matches the literal serial "???" when there is no usable printer, so
                // the result set is empty instead of unfiltered.
                return " Serial = '???' ";
            }

            List<String> lstPrinterFilters = new List<String>();

            foreach (CPrinter oPrinter in i_lstPrinters)
            {
                if ((oPrinter != null) && (oPrinter.p_sSerial != null))
                {
                    // Quotes are doubled so a serial containing ' cannot break the IN list.
                    lstPrinterFilters.Add(oPrinter.p_sSerial.Replace("'", "''"));
                }
            }

            if (lstPrinterFilters.Count == 0)
            {
                return " Serial = '???' ";
            }

            // The join separator supplies the inner quotes and the format supplies the outer ones,
            // e.g. A and B give Serial IN ( 'A', 'B' ).
            return string.Format(" Serial IN ( '{0}' ) ", string.Join(@"', '", lstPrinterFilters.ToArray()));
        }

        #endregion GetFilterExp

        #region IsRunningFromCDROMDrive

        //------------------------------------------------------------------------------
        //! \brief		Determines whether application is running from CDROM drive.
        //! \returns	Result.
        //------------------------------------------------------------------------------
        public static bool IsRunningFromCDROMDrive()
        {
            DriveInfo[] lstDrives = DriveInfo.GetDrives();
            // Only the drive of the current working directory is checked, not the folder the
            // executable is in.
            string sCurrentDriveRootPath = Path.GetPathRoot(Environment.CurrentDirectory);

            foreach (DriveInfo oDrive in lstDrives)
            {
				//case unspecific
                if ((string.Compare(oDrive.RootDirectory.Name, sCurrentDriveRootPath, true) == 0) && 
                    (oDrive.DriveType == DriveType.CDRom))
                {
                    return true;
                }
            }

            return false;
        }

        #endregion IsRunningFromCDROMDrive

        #region SHA

        //------------------------------------------------------------------------------
        //! \brief		Converts a 40 character hex string to 20 bytes
        //! \param		i_sSign			ascii encoded SHA1 digest
        //! \param		o_btArrEncryptedSHA1	Array of SHA1 digest.
        //! \returns	Result if successful.
        //------------------------------------------------------------------------------
        public static bool GetSHABytes(string i_sSign, out byte[] o_btArrEncryptedSHA1)
        {
            // A hex SHA1 digest is exactly 40 characters; any other length is rejected before
            // parsing.
            if (i_sSign == null || i_sSign.Length != 40)
            {
                o_btArrEncryptedSHA1 = null;
                return false;
            }

            int nHalfBytesCount = i_sSign.Length / 2;
            o_btArrEncryptedSHA1 = new byte[nHalfBytesCount];
            for (Int32 nIndex = 0; nIndex < nHalfBytesCount; nIndex++)
            {
                string sHexNumber = i_sSign.Substring(2 * nIndex, 2);
                // A non-hex pair throws FormatException instead of returning false.
                byte btNumber = Convert.ToByte(sHexNumber, 16);

                o_btArrEncryptedSHA1[nIndex] = btNumber;
            }

            return true;
        }

        //------------------------------------------------------------------------------
        //! \brief		Compute SHA1 hash.
        //! \param		i_sInputValue	Input value.
        //! \returns	Computed hash.
        //------------------------------------------------------------------------------
        public static byte[] ComputeSHA1Hash(string i_sInputValue)
        {
            using (SHA1 oSha = new SHA1CryptoServiceProvider())
            {
                // The string is encoded the same way file data is encoded, so this hash can be
                // compared with hashes of file bytes.
                byte[] btInputBytes = CDefs_EjCommon.def_oFileDataEncoding.GetBytes(i_sInputValue);
                byte[] btHash = oSha.ComputeHash(btInputBytes);
                return btHash;
            }
        }

		#endregion SHA

		#region Get File items

		//------------------------------------------------------------------------------
		//! \brief		Gets file bytes.
		//! \param		i_sFileName	File name.
		//! \returns	File bytes.
		//------------------------------------------------------------------------------
		public static byte[] GetFileBytes(string i_sFileName)
		{	
			//File not found
			if (System.IO.File.Exists(i_sFileName) == false)
			{
				return null;
			}

			//Load file
			try
			{
				using (FileStream fs = new FileStream(i_sFileName, FileMode.Open, FileAccess.Read))
				{
					using (BinaryReader br = new BinaryReader(fs, CDefs_EjCommon.def_oFileDataEncoding))
					{
						// The length is cast to int, so files of 2 GB or more cannot be read in
						// one call.
						long nCount = (new FileInfo(i_sFileName)).Length;
						byte[] rBytes = br.ReadBytes((int)nCount);
						return rBytes;
					}
				}
			}
			catch (Exception oExc)
			{
				// Read errors are logged and reported as null, the same result as a missing file.
				CExceptionSink.LogException(oExc);
				return null;
			}
		}

		//------------------------------------------------------------------------------
		//! \brief		Get single printout	from related file.
		//! \param		drEJPrintout		Printout data row.
		//! \param		o_btarrSinglePrintout	Single printout bytes.
		//! \returns	Result if successful.
		//------------------------------------------------------------------------------
		private static bool GetSinglePrintoutBytes(dsPrintout.EJ_PrintoutRow drEJPrintout, out byte[] o_btarrSinglePrintout)
		{
			o_btarrSinglePrintout = drEJPrintout.p_oPrintout.GetPrintoutBytes();

			if (o_btarrSinglePrintout != null)
			{
				return true;
			}

			return false;
		}

		//------------------------------------------------------------------------------
		//! \brief		Gets all files with specified extension in folder.
		//! \param		i_sDirectory	Specified directory.
		//! \param		i_sExtension	File extension.
		//! \returns	collection of file names with specified extension in the folder.
		//------------------------------------------------------------------------------
		public static List<String> GetFiles(string i_sDirectory, string i_sExtension)
		{
			if (string.IsNullOrEmpty(i_sExtension) || i_sDirectory == null)
			{
				return null;
			}

			// The extension is accepted with or without a leading dot; ".xml" and "xml" both
			// become ".xml".
			string sExtClear = i_sExtension.TrimStart(new Char[]{'.'});
			sExtClear = @"." + sExtClear;

			string[] rsFileArr;
			// The wildcard search can also return longer extensions (*.ej can match .ejx), so each
			// name is checked again below without regard to case.
			rsFileArr = Directory.GetFiles(i_sDirectory, @"*" + sExtClear);

			if (rsFileArr.Length == 0)
			{
				// Null is returned for no match as well as for bad arguments, never an empty list.
				return null;
			}

			List<String> lstFiles = new List<String>(rsFileArr.Length);

			foreach (string sFile in rsFileArr)
			{
				//case unspecific
				string sExt = Path.GetExtension(sFile);
				if (string.Compare(sExt, sExtClear, true) != 0)
				{
					continue;
				}

				lstFiles.Add(sFile);
			}

			if (lstFiles.Count == 0)
			{
				return null;
			}

			return lstFiles;
		}

		#endregion Get File items

		#region ComputeSHA1

		//------------------------------------------------------------------------------
		//! \brief		Compute SHA1 for array of byte fragments.
		//! \param		i_lstBytesArrayList		List of array of bytes.
		//! \param		o_sSHA1					SHA1 (output).
		//! \returns	SHA1 computation result
		//------------------------------------------------------------------------------
		public static bool ComputeSHA1(List<byte[]> i_lstBytesArrayList, out string o_sSHA1)
		{
			if (i_lstBytesArrayList == null || i_lstBytesArrayList.Count == 0)
			{
				o_sSHA1 = null;
				return false;
			}

			if (i_lstBytesArrayList.Count == 1)
			{
				return ComputeSHA1(i_lstBytesArrayList[0], out o_sSHA1);
			}

			using (SHA1 sha1 = new SHA1CryptoServiceProvider())
			{
				for (int nArrayIdx = 0; nArrayIdx < i_lstBytesArrayList.Count; nArrayIdx++)
				{
					byte[] btBytes = i_lstBytesArrayList[nArrayIdx];
					// A null or empty fragment fails the whole hash, so an empty piece cannot be
					// silently skipped.
					if (btBytes == null || btBytes.Length == 0)
					{
						o_sSHA1 = null;
						return false;
					}

					// Fragments are hashed in list order as one stream; only the last one closes
					// the hash, so the result equals hashing the concatenated bytes.
					if (nArrayIdx < i_lstBytesArrayList.Count - 1)
					{
						sha1.TransformBlock(btBytes, 0, btBytes.Length, btBytes, 0);
					}
					else
					{
						sha1.TransformFinalBlock(btBytes, 0, btBytes.Length);
					}
				}

				o_sSHA1 = CEjCommonUtils.BytesToHexString(sha1.Hash, false); 
				return true;
			}
		}

		//------------------------------------------------------------------------------
		//! \brief		Compute SHA1 for array of bytes
		//! \param		i_btarrBytes	Array of bytes.
		//! \param		o_sSHA1			SHA1 (output).
		//! \returns	SHA1 computation result
		//------------------------------------------------------------------------------
		public static bool ComputeSHA1(byte[] i_btarrBytes, out string o_sSHA1)
		{
			if (i_btarrBytes == null || i_btarrBytes.Length == 0)
			{
				o_sSHA1 = null;
				return false;
			}

			using (SHA1 sha1 = new SHA1CryptoServiceProvider())
			{
				sha1.ComputeHash(i_btarrBytes);
				o_sSHA1 = CEjCommonUtils.BytesToHexString(sha1.Hash, false); 
				return true;
			}
		}

		#endregion ComputeSHA1

		#region Date helpers

		//------------------------------------------------------------------------------
		//! \brief		Chooses minimal date.
		//! \param		i_tmArg1	Date 1.
		//! \param		i_tmArg2	Date 2.
		//! \returns	Minimal date.
		//------------------------------------------------------------------------------
		public static DateTime DateTime_Min(DateTime i_tmArg1, DateTime i_tmArg2)
		{
			return (i_tmArg1 < i_tmArg2) ? i_tmArg1 : i_tmArg2;
		}

		//------------------------------------------------------------------------------
		//! \brief		Chooses maximal date.
		//! \param		i_tmArg1	Date 1.
		//! \param		i_tmArg2	Date 2.
		//! \returns	Maximal date.
		//------------------------------------------------------------------------------
		public static DateTime DateTime_Max(DateTime i_tmArg1, DateTime i_tmArg2)
		{
			return (i_tmArg1 > i_tmArg2) ? i_tmArg1 : i_tmArg2;
		}

		#endregion Date helpers

		#region ComputeMD5
		//------------------------------------------------------------------------------
		//! \brief		Compute MD5 for array of bytes
		//! \param		i_btarrBytes	Array of bytes.
		//! \param		o_sMD5			MD5 (output).
		//! \returns	MD5 computation result
		//------------------------------------------------------------------------------
		public static bool ComputeMD5(byte[] i_btarrBytes, out string o_sMD5)
		{
			if (i_btarrBytes == null || i_btarrBytes.Length == 0)
			{
				o_sMD5 = null;
				return false;
			}

			using (MD5 md5 = new MD5CryptoServiceProvider())
			{
				md5.ComputeHash(i_btarrBytes);
				o_sMD5 = CEjCommonUtils.BytesToHexString(md5.Hash, false); 
				return true;
			}
		}
		#endregion ComputeMD5

		#endregion Public methods

		#region Private methods
		//------------------------------------------------------------------------------
		//! \brief		Get filter value.
		//! \param		i_oValue	value.
		//! \returns	filter value enclosed by ' if necessary.
		//------------------------------------------------------------------------------
		public static string GetFilterValue(object i_oValue)
		{
			// A null value throws here; null bounds are filtered out earlier by GetFilterRangeExp.
			TypeCode eTypeCode = Type.GetTypeCode(i_oValue.GetType());
			switch (eTypeCode)
			{
				case TypeCode.DBNull: 
					return "NULL";

				case TypeCode.Boolean:
				case TypeCode.Char:
				case TypeCode.String:
				case TypeCode.DateTime:
					// The value is quoted with no escaping, and a DateTime is written in the
					// current culture's format.
					return string.Format("'{0}'", i_oValue);

				case TypeCode.SByte:        //sbyte
				case TypeCode.Byte:         //byte
				case TypeCode.Int16:        //short
				case TypeCode.UInt16:       //ushort
				case TypeCode.Int32:        //int
				case TypeCode.UInt32:       //uint
				case TypeCode.Int64:        //long
				case TypeCode.UInt64:       //ulong
				case TypeCode.Single:       //float
					// Single is not converted like Double, so its text keeps the culture
					// separator.
					return string.Format("{0}", i_oValue);

				case TypeCode.Double:       //double
				case TypeCode.Decimal:      //decimal
                {
                    string sFilterValue = string.Format("{0}", i_oValue);
                    // The DataTable expression syntax needs '.' as decimal point, so a culture
                    // separator such as ',' is swapped back.
                    sFilterValue = sFilterValue.Replace(CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator, @".");
                    return sFilterValue;    
                }

				default: 
					return string.Format("'{0}'", i_oValue);
			}
		}

		//------------------------------------------------------------------------------
		//! \brief		Check that day reports follow each other by day number.
		//! \param		i_oDayReportCollection	Day reports.
		//! \returns	true when no day number is missing, otherwise false.
		//------------------------------------------------------------------------------
		public static bool CheckDayReportsContinuity(IEnumerable<CPrintout_DayReport> i_oDayReportCollection)
		{
			if (i_oDayReportCollection == null)
			{
				return true;
			}

			CPrintout_DayReport oPreviousReport = null;

			foreach (CPrintout_DayReport oDayReport in i_oDayReportCollection)
			{
				// Only neighbouring reports are compared, so the input must already be ordered by
				// day number; duplicates and gaps both fail. Null or empty input counts as
				// continuous.
				if (oPreviousReport != null && oDayReport.p_nDayNumber - 1 != oPreviousReport.p_nDayNumber)
				{
					return false;
				}

				oPreviousReport = oDayReport;
			}

			return true;
		}

		//------------------------------------------------------------------------------
		//! \brief		Get filter range expression.
		//! \param		i_sFieldName	field name.
		//! \param		i_oFrom		from.
		//! \param		i_oTo		to.
		//! \returns	expression.
		//------------------------------------------------------------------------------
		private static string GetFilterRangeExp(string i_sFieldName, object i_oFrom, object i_oTo)
		{
			List<String> lstConditions = new List<String>();

			if (i_oFrom != null)
			{
				string sFrom = string.Format(" {0} >= {1} ", i_sFieldName, GetFilterValue(i_oFrom));
				lstConditions.Add(sFrom);
			}

			if (i_oTo != null)
			{
				string sTo = string.Format(" {0} <= {1} ", i_sFieldName, GetFilterValue(i_oTo));
				lstConditions.Add(sTo);
			}

			// With both bounds null this gives " (  ) ", an empty condition.
			return string.Format(" ( {0} ) ", string.Join(@" AND ", lstConditions.ToArray()));
		}

		//------------------------------------------------------------------------------
		//! \brief		Check whether value contains + / - sign and remove it.
		//! \param		io_sValue		Input/output value.
		//! \returns	true when negative, otherwise false.
		//------------------------------------------------------------------------------
		private static bool CheckHasNegativeLeadingSign(ref string io_sValue)
		{
			if (io_sValue.StartsWith(@"+"))
			{
				io_sValue = io_sValue.Substring(1);
				return false;
			}            

			if (io_sValue.StartsWith(@"-"))
			{
				io_sValue = io_sValue.Substring(1);
				return true;
			}            

			return false;
		}
		#endregion Private methods
    }
}
