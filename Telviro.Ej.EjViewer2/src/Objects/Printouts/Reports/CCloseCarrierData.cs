namespace Telviro.Ej.EjViewer2.Objects.Printouts.Reports
{
    /// <summary>
    /// Carrier closing / unsealing report data
    /// </summary>
    public class CCloseCarrierData
    {
        /// <summary>
        /// Date
        /// </summary>
        private readonly string m_sDate;

        /// <summary>
        /// Time
        /// </summary>
        private readonly string m_sTime;

        /// <summary>
        /// Carrier number
        /// </summary>
        private readonly string m_sNumber;

        /// <summary>
        /// Carrier label
        /// </summary>
        private readonly string m_sLabel;

        /// <summary>
        /// Carrier type
        /// </summary>
        private readonly string m_sCarrierType;

        /// <summary>
        /// Sealing / Unsealing Hash Algorithm
        /// </summary>
        private readonly string m_sSHA;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="i_sDate"></param>
        /// <param name="i_sTime"></param>
        /// <param name="i_sNumber"></param>
        /// <param name="i_sLabel"></param>
        /// <param name="i_sCarrierType"></param>
        /// <param name="i_sSHA"></param>
        public CCloseCarrierData(
            string i_sDate,
            string i_sTime,
            string i_sNumber,
            string i_sLabel,
            string i_sCarrierType,
            string i_sSHA)
        {
            // All six values are kept as given, with no parsing or null checks, so the printout
            // shows exactly the text that was passed in.
            m_sDate = i_sDate;
            m_sTime = i_sTime;
            m_sNumber = i_sNumber;
            m_sLabel = i_sLabel;
            m_sCarrierType = i_sCarrierType;
            // Every field is readonly and set only here, so an instance never changes after
            // construction and can be shared between printouts.
            m_sSHA = i_sSHA;
        }

        /// <summary>
        /// Date
        /// </summary>
        public string p_sDate
        {
            // Returns the stored string unchanged, which may be null or empty if the caller passed
            // one.
            get { return m_sDate; }
        }

        /// <summary>
        /// Time
        /// </summary>
        public string p_sTime
        {
            get { return m_sTime; }
        }

        /// <summary>
        /// Carrier number
        /// </summary>
        public string p_sNumber
        {
            get { return m_sNumber; }
        }

        /// <summary>
        /// Carrier label
        /// </summary>
        public string p_sLabel
        {
            get { return m_sLabel; }
        }
        
        /// <summary>
        /// Carrier type
        /// </summary>
        public string p_sCarrierType
        {
            get { return m_sCarrierType; }
        }

        /// <summary>
        /// Sealing / Unsealing Hash Algorithm
        /// </summary>
        public string p_sSHA
        {
            // The hash algorithm text is only stored and returned here; nothing in this class
            // computes or checks a hash.
            get { return m_sSHA; }
        }
    }
}
