/*
 * Holds two texts for a RAM clear entry: a description and a combined number-and-time string. Both
 * are set once in the constructor and read back through properties. Nothing is parsed or checked,
 * so null or empty values pass through unchanged.
 */
#region Using

using Telviro.Ej.EjViewer2.Defs_EjViewer;

#endregion Using

namespace Telviro.Ej.EjViewer2.Objects.Printouts.Reports
{
	//------------------------------------------------------------------------------
	//! \brief		RAM Clear data class.
	//------------------------------------------------------------------------------
	public class CRamClearData
	{
		#region Private members

		/// <summary>
		/// Readonly, so neither text can change after construction.
		/// </summary>
		private readonly string m_sDescription;
		private readonly string m_sNumberAndTime;

		#endregion Private members

		#region Constructor

		//------------------------------------------------------------------------------
		//! \brief		Constructor.
		//------------------------------------------------------------------------------
		public CRamClearData(string i_sDescription, string i_sNumberAndTime)
		{
            m_sDescription = i_sDescription;
            // Number and time stay one string here and are not split or validated.
            m_sNumberAndTime = i_sNumberAndTime;
		}

		#endregion Constructor

		#region Public properties

		#region Description

		//------------------------------------------------------------------------------
		//! \brief Description
		//------------------------------------------------------------------------------
		public string p_oDescription
		{
			get { return this.m_sDescription; }
		}
		#endregion Description

		#region NumberAndTime

		//------------------------------------------------------------------------------
		//! \brief NumberAndTime
		//------------------------------------------------------------------------------
		public string p_oNumberAndTime
		{
			// Returns the stored text unchanged, so a caller needing the number or the time
			// separately has to split it.
			get { return this.m_sNumberAndTime; }
		}
		#endregion NumberAndTime
		#endregion Public properties
	}
}
