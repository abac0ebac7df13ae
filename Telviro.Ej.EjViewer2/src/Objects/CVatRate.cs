/*
 * Parses a five-character record, made of a one-character PTU code and a four-character rate
 * field, into a rate object, or returns null when the record is rejected. CreateInstance is the
 * only public way to build one, and the protected constructors set the code, the state and the
 * value. A numeric rate field is divided by 100 and gets state bOK. The markers "????" and "===="
 * give bUndefined and bReleased, and leave the value at zero. Equality compares code, state and
 * value, and ToString renders one fixed-layout line per state.
 */
using System;
using Telviro.Ej.EjViewer2.Defs_EjViewer;
using Telviro.Ej.EjViewerCommon.Defs_EjCommon;
using System.Globalization;

namespace Telviro.Ej.EjViewer2.Objects
{
    /// <summary>
    /// １行分のPTUコードと税率のデータ構造
    /// </summary>
    public class CVatRate
    {
        private CDefs_EjCommon.EVatRate m_eVatRate;
        private CDefs_EjViewer.EVatRateState m_eState;
        private decimal m_nValue;

        /// <summary>
        /// Numeric-rate constructor: chains to the state constructor with bOK first, then stores
        /// the already scaled rate.
        /// </summary>
        protected CVatRate(CDefs_EjCommon.EVatRate i_eVatRate, decimal i_nValue)
            : this(i_eVatRate, CDefs_EjViewer.EVatRateState.bOK)
        {
            m_nValue = i_nValue;
            return;
        }

        /// <summary>
        /// m_nValue keeps its default of zero here, so two undefined or released rates are equal
        /// when their code and state match.
        /// </summary>
        protected CVatRate(CDefs_EjCommon.EVatRate i_eVatRate, CDefs_EjViewer.EVatRateState i_eState)
        {
            m_eVatRate = i_eVatRate;

            m_eState = i_eState;
            return;
        }

        protected CVatRate(CDefs_EjCommon.EVatRate i_eVatRate, CDefs_EjViewer.EVatRateState i_eState, decimal i_nValue)
            : this(i_eVatRate, i_eState)
        {
            m_nValue = i_nValue;
            return;
        }

        public static CVatRate CreateInstance(string i_sVatRateData)
        {
            if (string.IsNullOrEmpty(i_sVatRateData))
            {
                return null;
            }

            // The first character is the PTU code and the last four are the rate, so "A0311"
            // passes and a six-character record returns null.
            if (i_sVatRateData.Length != 5)
            {
                return null;
            }

            // PTU コードの解析
            string sVatRate = i_sVatRateData.Substring(0, 1);

            CDefs_EjCommon.EVatRate eVatRate;
            if (CConvertUtl.ConvertToVatRate(sVatRate, out eVatRate) == false)
            {
                // PTU コードのエラーはメソッドの戻り値でエラー通知
                return null;
            }


            // 税率の解析
            string sValue = i_sVatRateData.Substring(1, 4);

            decimal nValue;
            // ParseDecimal decides the outcome: a numeric field produces a bOK rate, and anything
            // else is only checked against the two marker strings below.
            if (CEjUtils.ParseDecimal(sValue, out nValue) == true)
            {
                // "0311"を3.11%に変換
                nValue = nValue / 100;
                
                return new CVatRate(eVatRate, nValue);
            }
            else
            {
                // Only these exact four-character markers are accepted; for example, "??.?" or
                // "0,31" falls to the default case.
                switch (sValue)
                {
                    case "????":
                        return new CVatRate(eVatRate, CDefs_EjViewer.EVatRateState.bUndefined);
                    case "====":
                        return new CVatRate(eVatRate, CDefs_EjViewer.EVatRateState.bReleased);
                    default:
                        // 数値以外の文字が含まれていた場合は変換エラー扱い
                        return null;
                }
            }
        }

        /// <summary>
        /// EqualsOverride
        /// </summary>
        /// <param name="i_oObject">比較対象</param>
        /// <returns>等しい場合はtrue、等しくない場合はfalse</returns>
        public override bool Equals(object i_oObject)
        {
            if (i_oObject == null)
            {
                return false;
            }

            CVatRate oExCVatRate = i_oObject as CVatRate;
            // The cast sends this comparison through the overloaded operator, whose null handling
            // makes it act as a plain null check.
            if (oExCVatRate == (CVatRate)null)
            {
                return false;
            }

            if (this.m_eVatRate != oExCVatRate.p_eVatRate)
            {
                return false;
            }

            if (this.m_eState != oExCVatRate.p_eState)
            {
                return false;
            }

            if (this.m_nValue != oExCVatRate.p_nValue)
            {
                return false;
            }

            return true;
        }

        public static bool operator == (CVatRate i_oArg1, CVatRate i_oArg2)
        {
            // Casting to object makes these reference comparisons, so the overloaded operator does
            // not call itself.
            if ((object)i_oArg1 == null && (object)i_oArg2 == null)
            {
                return true;
            }

            if ((object)i_oArg1 == null || (object)i_oArg2 == null)
            {
                return false;
            }

            return i_oArg1.Equals(i_oArg2);
        }

        public static bool operator != (CVatRate i_oArg1, CVatRate i_oArg2)
        {
            return !(i_oArg1 == i_oArg2);
        }
        public override int GetHashCode()
        {
            // Combines the same three fields that Equals compares, so instances that are equal
            // always produce equal hash codes.
            return m_eVatRate.GetHashCode() ^
                   m_eState.GetHashCode() ^
                   m_nValue.GetHashCode();
        }

        public CDefs_EjCommon.EVatRate p_eVatRate
        {
            get
            {
                return m_eVatRate;
            }
        }

        public decimal p_nValue
        {
            get
            {
                return m_nValue;
            }
            protected set
            {
                m_nValue = value;
            }
        }

        public CDefs_EjViewer.EVatRateState p_eState
        {
            get
            {
                return m_eState;
            }
            protected set
            {
                m_eState = value;
            }
        }

        public override string ToString()
        {
            switch (m_eState)
            {
                case CDefs_EjViewer.EVatRateState.bOK:
                    // The enum's underlying value is printed as a char, and the rate is
                    // right-aligned to five characters. For example, code 'A' with 3.11 gives "PTU
                    // A  3.11 %", using the current culture's decimal separator.
                    return string.Format("PTU {0} {1,5} %", (char)m_eVatRate, m_nValue.ToString("0.00"));
                case CDefs_EjViewer.EVatRateState.bUndefined:
                    // The character between the dashes follows the current culture's percent
                    // decimal separator.
                    return string.Format("PTU {0} --{1}-- %", (char)m_eVatRate, CultureInfo.CurrentCulture.NumberFormat.PercentDecimalSeparator);
                case CDefs_EjViewer.EVatRateState.bReleased:
                    return string.Format("{0}     SP.ZW", (char)m_eVatRate);
                // Any state other than the three handled above produces null instead of a line.
                default:
                    return null;
            }
        }

        public bool CheckStateFlag(CDefs_EjViewer.EVatRateState i_eState)
        {
            // Returns true only when every bit in i_eState is also set in p_eState; a zero
            // i_eState therefore always returns true.
            CDefs_EjViewer.EVatRateState eCheckState = p_eState & i_eState;
            if (i_eState == eCheckState)
            {
                return true;
            }

            return false;
        }
    }
}
