/*
 * Builds informational messages with the shared viewer caption. The text is looked up by resource
 * key each time an instance is made, and the second constructor formats it with the given
 * arguments.
 */
#region Using

using System;
using Telviro.Common.Components.Messages;
using Telviro.Ej.EjViewer2.Defs_EjViewer;

#endregion Using

namespace Telviro.Ej.EjViewer2
{
	public class CMessage_Info_Common : CMessage_Info
	{
		#region Private members
		private static readonly string sm_sCommonCaption;
		private static readonly CResouceManager_EjViewer m_oResourceManager;
		#endregion Private members

		#region Constructor
		static CMessage_Info_Common()
		{
			m_oResourceManager = new CResouceManager_EjViewer();
			sm_sCommonCaption = m_oResourceManager.GetResourceString("IDS_CAP_EJViewerMsg");
		}
		
		public CMessage_Info_Common(string i_sMessage) : base(sm_sCommonCaption, m_oResourceManager.GetResourceString(i_sMessage), null, true)
		{
		}

		/// <summary>
		/// Example: a resource text containing {0}, with the single argument "A", gives that text
		/// with "A" in place of {0}.
		/// </summary>
		public CMessage_Info_Common(string i_sMessage, params object[] i_oParams) : base(sm_sCommonCaption, String.Format(m_oResourceManager.GetResourceString(i_sMessage), i_oParams), null, true)
		{
		}
		#endregion Constructor
	}
}
