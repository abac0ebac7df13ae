using Telviro.Ej.EjViewer2.Defs_EjViewer;

namespace Telviro.Ej.EjViewer2.Objects.PeriodReports
{
    /// <summary>
    /// Vat rate summary report representation
    /// </summary>
    public class CVatRate_SummaryReport : CVatRate
    {
        /// <summary>
        /// Change flag
        /// </summary>
        private bool m_bVatRateChanged;

        #region Initialization

        /// <summary>
        /// Starts from a copy of the given rate's id, state and value, with the change flag false
        /// until UpdateData finds a difference.
        /// </summary>
        public CVatRate_SummaryReport(CVatRate i_oVatRate)
            : base(i_oVatRate.p_eVatRate, i_oVatRate.p_eState, i_oVatRate.p_nValue)
        { }

        #endregion

        #region Public Operations

        /// <summary>
        /// Updates data from ejournal log
        /// </summary>
        /// <param name="i_oVatRate"></param>
        /// <returns></returns>
        public bool UpdateData(CVatRate i_oVatRate)
        {
            // A null entry or one for another rate id leaves the summary untouched and reports
            // false.
            if (i_oVatRate == null) { return false; }

            // vat rates with state UnDefine are only created when x00 errors are raised
            // so these kind of vat rate data will not be included to log and we can ignore them, they will be handled while comparison

            // only update vat rate info if id's match
            if (p_eVatRate != i_oVatRate.p_eVatRate) { return false; }

            // The check runs before the state and value are overwritten, because it compares
            // against the previous ones; the OR keeps the flag set once any entry changed the
            // rate.
            m_bVatRateChanged |= CheckVatRateChanged(i_oVatRate);

            // should be same as the index value, no need to check
            p_eState |= i_oVatRate.p_eState;

            // No need to save the last value since we give the current value to readonly x, 
            // because the current value will be in the Error range
            // or state value will be suspend or disabled so no need to deal with it.
            p_nValue = i_oVatRate.p_nValue; // displayed in the table in summary report

            // True means the entry belonged to this rate and was merged, whether or not anything
            // changed.
            return true;
        }

        #endregion


        #region Public Accessors

        /// <summary>
        /// Change flags
        /// </summary>
        public bool p_bVatRateChanged
        {
            get { return m_bVatRateChanged; }
        }

        #endregion

        #region Private Operations

        /// <summary>
        /// Reason: EJ stream always show all status bits so if particular status is not change, there will no traces in the journal and
        /// we always check the last exiting state.
        /// 
        /// Part of CheckVatRateChanged
        /// Vat rate state is string as OK|Disabled
        /// We compare and check if there is a change
        /// </summary>
        /// <param name="i_eState"></param>
        /// <returns></returns>
        private bool CheckStateChanged(CDefs_EjViewer.EVatRateState i_eState)
        {
            // A change is reported when the incoming state does not pass CheckStateFlag against
            // the current state.
            return !CheckStateFlag(i_eState);
        }

        private bool CheckVatRateChanged(CVatRate i_oVatRate)
        {
            // Going from an undefined state to OK counts as no change, but only while no earlier
            // change was seen.
            if (!m_bVatRateChanged && p_eState == CDefs_EjViewer.EVatRateState.bUndefined && i_oVatRate.p_eState == CDefs_EjViewer.EVatRateState.bOK) { return false; }

            if (CheckStateChanged(i_oVatRate.p_eState)) { return true; } // state flag changed
            // With equal states, a different value alone marks the rate as changed.
            return p_nValue != i_oVatRate.p_nValue; // check index changed
        }

        #endregion
    }
}
