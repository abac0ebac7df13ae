/*
 * Provides a text box that accepts non-negative integers or, in decimal mode, numbers with the
 * current culture's single-character decimal separator. Filtering happens in two stages. KeyPress
 * stops most invalid keystrokes as they are typed. TextChanged then rebuilds any text, including
 * text set in code, from digits and at most one separator, and cuts the fraction to
 * p_nDecimalPrecision. Leading zeros are stripped when focus is lost. The constructors run
 * CTor_BeforeInitialize before CTorInit, so the separator is known before any handler is attached.
 * Values are read through p_nValue and p_dValue, which return sentinels when parsing fails.
 */
using System.Globalization;
using System.Text;
using System.Windows.Forms;



namespace Telviro.Ej.EjViewer2.Controls
{
    public partial class CNumericBox : TextBox
    {
        #region EDataType enum

        public enum EDataType : int
        {
            eInteger = 0,

            eDecimal = 1
        }
        #endregion


        #region Members

        private ushort m_nDecimalPrecision                      = 0;
        private EDataType m_eDataType                           = EDataType.eInteger;
        /// <summary>
        /// Stays '\0' when the culture's separator is not exactly one character, and then no typed
        /// character counts as a separator.
        /// </summary>
        private char m_cDecimalSeparator;

        #endregion


        #region Properties

        public bool p_bAllowDecimalSepatrator
        {
            get
            { return (m_eDataType == EDataType.eDecimal); }
        }

        /// <summary>
        /// Returns int.MinValue as the failure sentinel, for example for empty text. The setter
        /// ignores negative values and leaves Text unchanged.
        /// </summary>
        public int p_nValue
        {
            get
            {
                int nValue;
                if (int.TryParse(Text, out nValue) == true)
                {
                    return nValue;
                }

                return int.MinValue;
            }

            set
            {
                if (value >= 0)
                {
                    Text = value.ToString();
                }
            }
        }

        public bool p_bIsValidValue
        {
            get
            {
                switch (m_eDataType)
                {
                    case EDataType.eInteger:
                    {
                        // Typed text can never hold a minus sign, so int.MinValue can only mean
                        // the parse failed.
                        return (p_nValue != int.MinValue);
                    }

                    case EDataType.eDecimal:
                    {
                        // Uses -1 as the failure sentinel. Because a minus sign is always filtered
                        // out, typed text cannot parse to -1.
                        return (p_dValue != -1);
                    }

                    default:
                    {
                        return false;
                    }
                }
            }
        }

        public decimal p_dValue
        {
            get
            {
                decimal dValue;
                // Parses with the current culture, which is the same culture the separator was
                // taken from. For example, "3,5" in a culture whose separator is a comma gives
                // 3.5.
                if (decimal.TryParse(Text, out dValue) == true)
                {
                    return dValue;
                }

                return -1;
            }

            set
            {
                // Assigning Text raises TextChanged, so the value is filtered and cut to the
                // precision again. In decimal mode with precision 2, 1.2345 becomes "1.23".
                if (value >= 0)
                {
                    Text = value.ToString();
                }
            }
        }

        public ushort p_nDecimalPrecision
        {
            get
            { return m_nDecimalPrecision; }

            set
            { m_nDecimalPrecision = value; }
        }

        public EDataType p_eDataType
        {
            get
            { return m_eDataType; }

            set
            { m_eDataType = value; }
        }
        #endregion


        #region Private Methods

        private void CTor_BeforeInitialize()
        {
            CultureInfo oCulture = CultureInfo.CurrentCulture;
            string sDecimalSeparator = oCulture.NumberFormat.NumberDecimalSeparator;
            // Only a one-character separator can be matched against single typed characters.
            if (sDecimalSeparator != null && sDecimalSeparator.Length == 1)
            {
                m_cDecimalSeparator = sDecimalSeparator[0];
            }
        }

        private void CTorInit()
        {
            this.KeyPress += new KeyPressEventHandler(CNumericBox_KeyPress);
            this.ContextMenu = null;
            this.ContextMenuStrip = null;
            this.TextChanged += new System.EventHandler(this.OnTextChanged);
            this.LostFocus += new System.EventHandler(this.CNumericBox_LostFocus);
        }

        private void CNumericBox_LostFocus(object sender, System.EventArgs e)
        {
            string sOut;
            // TrimZeros returns false when the text should stay as it is, so Text is only
            // reassigned when something was trimmed.
            bool bOk = TrimZeros(Text, out sOut);
            if (bOk == true)
            {
                Text = sOut;
            }
        }

        /// <summary>
        /// String has valid format, otherwise dan NOT allow to change string
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnTextChanged(object sender, System.EventArgs e)
        {
            //if text is empty, do nothing
            string sInputText = Text;
            if (string.IsNullOrEmpty(sInputText) == true)
            {
                return;
            }

            // Keeps digits and backspace, plus only the first separator in decimal mode. For
            // example, "1.2.3" becomes "1.23" and "1a2" becomes "12".
            StringBuilder sbFilteredText = new StringBuilder();
            //Review all chars from input text
            foreach (char cChar in sInputText)
            {
                //If character is a digit, it is OK !
                if (IsValidChar(cChar) == true)
                {
                    sbFilteredText.Append(cChar);
                }
                else
                {
                    if (p_bAllowDecimalSepatrator == true && cChar == m_cDecimalSeparator)
                    {
                        string sFilteredSoFar = sbFilteredText.ToString();
                        if (sFilteredSoFar.IndexOf(m_cDecimalSeparator) == -1)
                        {
                            sbFilteredText.Append(cChar);
                        }
                    }
                }
            }

            string sFilteredText = sbFilteredText.ToString();

            if (p_bAllowDecimalSepatrator == true && m_nDecimalPrecision > 0)
            {
                int nIndex = sFilteredText.IndexOf(m_cDecimalSeparator);
                if (nIndex != -1)
                {
                    // The end index covers the separator plus the allowed number of fraction
                    // digits. For "12.3456" with precision 2, nIndex = 2 and nEndIndex = 5, which
                    // gives "12.34". A precision of 0 skips this cut entirely.
                    int nEndIndex = nIndex + m_nDecimalPrecision + 1;
                    if (sFilteredText.Length > nEndIndex)
                    {
                        sFilteredText = sFilteredText.Substring(0, nEndIndex);
                    }
                }
            }

            // The caret position is taken before Text is reassigned, because assigning Text moves
            // the caret.
            int nCaretPosition = this.SelectionStart;

            //Check if string != Integer or Decimal Part
            //If true, change string
            if (sFilteredText != sInputText)
            {
                //Correct enter character
                Text = sFilteredText;

                //Change caret position
                if (string.IsNullOrEmpty(Text) == false)
                {
                    // The caret is clamped because the filtered text can be shorter than the old
                    // caret position.
                    if (nCaretPosition >= Text.Length)
                    {
                        nCaretPosition = Text.Length;
                    }
                    SelectionStart = nCaretPosition;
                }
            }
        }

        /// <summary>
        /// Strips leading zeros while keeping a single zero before a separator. Empty text, "0",
        /// and text that already starts with zero-plus-separator are left alone. All zeros, as in
        /// "000", become "0". "007" becomes "7", and "00.5" becomes "0.5".
        /// </summary>
        private bool TrimZeros(string i_sInputText, out string o_sOutputText)
        {
            o_sOutputText = null;

            if (string.IsNullOrEmpty(i_sInputText) == true || i_sInputText == "0")
            {
                return false;
            }

            string sStartString = string.Format("0{0}", m_cDecimalSeparator);
            if (i_sInputText.StartsWith(sStartString) == true)
            {
                return false;
            }

            bool bNonZeroFound = false;
            int nZerosCount = 0;
            foreach (char cChar in i_sInputText)
            {
                // Counts leading zeros. Any other character, whether a separator or a digit, ends
                // the scan.
                if (cChar == '0')
                {
                    nZerosCount++;
                    continue;
                }

                if (cChar == m_cDecimalSeparator)
                {
                    bNonZeroFound = true;
                    break;
                }

                bNonZeroFound = true;
                break;
            }

            if (bNonZeroFound == false)
            {
                o_sOutputText = "0";
                return true;
            }

            if (nZerosCount == 0)
            {
                return false;
            }

            // When the separator directly follows the last counted zero, one zero is kept. For
            // "00.5", nZerosCount = 2 and "0." is found at index 1, so only one zero is removed.
            if (i_sInputText.IndexOf(sStartString) == nZerosCount - 1)
            {
                nZerosCount--;
            }

            if (nZerosCount <= 0 || nZerosCount >= i_sInputText.Length)
            {
                return false;
            }

            o_sOutputText = i_sInputText.Substring(nZerosCount);
            return true;
        }

        /// <summary>
        /// Setting e.Handled drops the keystroke. Other non-digit characters that pass here in
        /// decimal mode are later removed by OnTextChanged.
        /// </summary>
        private void CNumericBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            //Character is valid, nothing to do
            if (IsValidChar(e.KeyChar) == true)
            {
                return;
            }

            //Input kind: Integer
            if (p_bAllowDecimalSepatrator == false)
            {
                // In integer mode, every character other than a digit or backspace is dropped.
                e.Handled = true;
                return;
            }

            //Input kind: Decimal, check if character is '.'
            if (e.KeyChar == m_cDecimalSeparator)
            {
                string sInputText = this.Text;

                //Disable to enter '.' char at first position
                if (string.IsNullOrEmpty(sInputText) == true)
                {
                    // A separator cannot be typed into empty text.
                    e.Handled = true;
                    return;
                }

                //If input string has already a dot character, disable to enter anouther dot.
                if (sInputText.IndexOf(m_cDecimalSeparator) != -1)
                {
                    // A second separator is dropped if the text already holds one.
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// 0x08 is backspace. It must pass, or deleting would be blocked in integer mode.
        /// </summary>
        private static bool IsValidChar(char i_cInputChar)
        {
            //Enable to enter character, if is a digit or is a backspace character
            if (char.IsDigit(i_cInputChar) == true || i_cInputChar == 0x08)
            {
                return true;
            }

            return false;
        }
        #endregion
    }
}
