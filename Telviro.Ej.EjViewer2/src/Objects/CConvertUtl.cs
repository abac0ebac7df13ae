/*
 * Static parsing helpers. The two date parsers differ only in the exact pattern they hand to
 * ConvertToDateTime, which joins date and time with an underscore and parses with
 * DateTime.TryParseExact. ConvertToVatRate maps a one-character string to an EVatRate. Each helper
 * returns false on failure and leaves its out value at the type's default.
 */
using System;
using Telviro.Ej.EjViewerCommon;
using Telviro.Ej.EjViewerCommon.Defs_EjCommon;

namespace Telviro.Ej.EjViewer2.Objects
{
    public abstract class CConvertUtl
    {
        //* "17.04.2006_17:11:54"
        private const string def_sDateTimeFormat_XML = "dd.MM.yyyy_HH:mm:ss";
        //* "20040601_161523"
        private const string def_sDateTimeFormat_File = "yyyyMMdd_HHmmss";

        //*-----------------------------------------------------------------------------------------------
        //
        public static bool ConvertToDateTime_XML(string i_sDate, string i_sTime, out DateTime o_tmDateTime)
        {
            return ConvertToDateTime(i_sDate, i_sTime, def_sDateTimeFormat_XML, out o_tmDateTime);
        }
        //*-----------------------------------------------------------------------------------------------
        //
        public static bool ConvertToDateTime_FileName(string i_sDate, string i_sTime, out DateTime o_tmDateTime)
        {
            return ConvertToDateTime(i_sDate, i_sTime, def_sDateTimeFormat_File, out o_tmDateTime);
        }
        //*-----------------------------------------------------------------------------------------------
        //
        public static bool ConvertToVatRate(string i_sValue, out CDefs_EjCommon.EVatRate o_eVatRate)
        {
            // Null, or any length other than one, is rejected.
            if ((i_sValue == null) || (i_sValue.Length != 1))
            {
                o_eVatRate = default(CDefs_EjCommon.EVatRate);
                return false;
            }
            // The character's code, not its digit value, becomes the enum value: "1" gives 49 and
            // "A" gives 65, and the result is accepted only if EVatRate defines that number.
            int nVatRateId = i_sValue[0];
            bool bResult = Enum.IsDefined(typeof(CDefs_EjCommon.EVatRate), nVatRateId);
            if (!bResult)
            {
                o_eVatRate = default(CDefs_EjCommon.EVatRate);
                return false;
            }
            o_eVatRate = (CDefs_EjCommon.EVatRate)nVatRateId;
            return true;
        }
        //*-----------------------------------------------------------------------------------------------
        //
        private static bool ConvertToDateTime(string i_sDate, string i_sTime, string i_sDateFormat, out DateTime o_tmDateTime)
        {
            if (i_sDate == null || i_sTime == null)
            {
                o_tmDateTime = new DateTime();
                return false;
            }
            // The underscore joins the pieces so the string fits both patterns, which expect an
            // underscore between date and time.
            string sFullDateTimeStr = string.Format("{0}_{1}", i_sDate, i_sTime);
            bool bResult = DateTime.TryParseExact(sFullDateTimeStr, i_sDateFormat,
                                null/*use invariant culture*/, System.Globalization.DateTimeStyles.None, out o_tmDateTime);
            return bResult;
        }
    }
}
