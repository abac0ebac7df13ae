#region Using

using System;
using System.Collections.Generic;

using Telviro.Ej.EjViewer2.Defs_EjViewer;

#endregion Using

namespace Telviro.Ej.EjViewer2.Objects
{
	//------------------------------------------------------------------------------
	//! \brief		Printout filter definition.
	//------------------------------------------------------------------------------
	public class CPrintoutFilterDef
	{
		#region Member variables

		private Dictionary<CDefs_EjViewer.EPrintoutType, bool> m_dictPrintouts;

		#endregion Member variables

		#region Constructor

		//------------------------------------------------------------------------------
		//! \brief		Constructor.
		//! \param		i_bFull		Filter is full?.
		//------------------------------------------------------------------------------
		public CPrintoutFilterDef(bool i_bFull)
		{
			this.CTor_InitPrintoutsDict(i_bFull);
		}

		#endregion Constructor

		#region Privates methods

		//------------------------------------------------------------------------------
		//! \brief		Initializes Printouts dictionary.
		//! \param		i_bFull		Filter is full?.
		//------------------------------------------------------------------------------
		private void CTor_InitPrintoutsDict(bool i_bFull)
		{
			//Crete dictionary of types
			if (this.m_dictPrintouts == null)
			{
				// UnrecognizedPrintout is never added, so it always reads as disabled and cannot
				// be switched on.
				this.m_dictPrintouts = new Dictionary<CDefs_EjViewer.EPrintoutType, bool>(10);
			}
        
			//Initialize all printout types
			foreach (CDefs_EjViewer.EPrintoutType ePrintoutType in Enum.GetValues(typeof(CDefs_EjViewer.EPrintoutType)))
			{
				//Printout type was not already added
				if (this.m_dictPrintouts.ContainsKey(ePrintoutType) == false)
				{
					//Add type to the dictionary
					if (ePrintoutType != CDefs_EjViewer.EPrintoutType.eNONE)
					{
						this.m_dictPrintouts.Add(ePrintoutType, i_bFull);
					}
				}
				//printout type allready added to the dictionary
				else
				{
					//change state
					this.m_dictPrintouts[ePrintoutType] = i_bFull;
				}
			}
		}

		#endregion Privates methods
        
		#region Public methods

		#region IsPrintoutEnabled

		//------------------------------------------------------------------------------
		//! \brief		Check is specified printout type enabled.
		//! \param		i_ePrintoutType		Printout type.
		//! \returns	Is specified printout enabled.
		//------------------------------------------------------------------------------
		public bool IsPrintoutEnabled(CDefs_EjViewer.EPrintoutType i_ePrintoutType)
		{
			if (this.m_dictPrintouts.ContainsKey(i_ePrintoutType) == false)
			{
				return false;
			}

			return this.m_dictPrintouts[i_ePrintoutType];
		}

		#endregion IsPrintoutEnabled

		#region EnablePrintout

		//------------------------------------------------------------------------------
		//! \brief		Change state of specified printout type state.
		//! \param		i_ePrintoutType		Printout type.
		//! \param		i_bEnable		Required state.
		//------------------------------------------------------------------------------
		public void SetPrintoutEnabled(CDefs_EjViewer.EPrintoutType i_ePrintoutType, bool i_bEnable)
		{
			// Unknown types are ignored instead of being added, so the set of keys stays fixed
			// after construction.
			if (this.m_dictPrintouts.ContainsKey(i_ePrintoutType) == false)
			{
				return;
			}

			this.m_dictPrintouts[i_ePrintoutType] = i_bEnable;			
		}
		#endregion EnablePrintout

		#region GetPrintoutTypeFilter

		//------------------------------------------------------------------------------
		//! \brief		Get printout type filter.
		//! \returns	Filter expression.
		//------------------------------------------------------------------------------
		public string GetPrintoutTypeFilter()
		{
			List<string> lstTypes = new List<string>();
			foreach (KeyValuePair<CDefs_EjViewer.EPrintoutType, bool> kvp in this.m_dictPrintouts)
			{
				//not recognized printout type can't be used for filtering
				if (kvp.Value && kvp.Key != CDefs_EjViewer.EPrintoutType.eNONE)
				{
					lstTypes.Add(((int)kvp.Key).ToString());
				}
			}

			// -1 stands for no type, so with nothing enabled the filter matches no rows instead of
			// being empty syntax.
			string sEnabledTypes = @"-1";
			if (lstTypes.Count > 0)
			{
				sEnabledTypes = string.Join(@", ", lstTypes.ToArray());
			}

			return string.Format(@"PrintoutTypeId IN ({0})", sEnabledTypes);
		}
		
		#endregion GetPrintoutTypeFilter

		#endregion Public methods
	}
}
