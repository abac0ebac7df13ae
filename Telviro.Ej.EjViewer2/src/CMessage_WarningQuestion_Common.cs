/*
 * Builds warning-question messages with the shared viewer caption. The caption and manager are
 * loaded once per type. Each instance turns a resource key into its text, and the second
 * constructor also formats that text with the supplied arguments.
 */
#region Using


using System;
using Telviro.Common.Components.Messages;
using Telviro.Ej.EjViewer2.Defs_EjViewer;

#endregion Using

namespace Telviro.Ej.EjViewer2
{
	public class CMessage_WarningQuestion_Common : CMessage_WarningQuestion
	{
		#region Private members
		private static readonly string sm_sCommonCaption;
		private static readonly CResouceManager_EjViewer m_oResourceManager;
		#endregion Private members

		#region Constructor
		static CMessage_WarningQuestion_Common()
		{
			m_oResourceManager = new CResouceManager_EjViewer();
			sm_sCommonCaption = m_oResourceManager.GetResourceString("IDS_CAP_EJViewerMsg");
		}
		
		public CMessage_WarningQuestion_Common(string i_sMessage) : base(sm_sCommonCaption, m_oResourceManager.GetResourceString(i_sMessage), null, true)
		{
		}

		/// <summary>
		/// The key is looked up before formatting, so the arguments fill placeholders in the
		/// resource text, not in the key.
		/// </summary>
		public CMessage_WarningQuestion_Common(string i_sMessage, params object[] i_oParams) : base(sm_sCommonCaption, String.Format(m_oResourceManager.GetResourceString(i_sMessage), i_oParams), null, true)
		{
		}
		#endregion Constructor
	}
}
