/*
 * Builds a file-not-found error. Its caption and message template are loaded from resources once
 * per type, and the given file name is formatted into the template. The second constructor also
 * looks up a details text by resource key.
 */
#region Using

using System;
using Telviro.Common.Components.Messages;
using Telviro.Ej.EjViewer2.Defs_EjViewer;

#endregion Using

namespace Telviro.Ej.EjViewer2
{
	public class CMessage_Error_FileNotFound : CMessage_Error
	{
		#region Private members

		private static readonly string sm_sCaption;
		private static readonly string sm_sMessage;
		private static readonly CResouceManager_EjViewer sm_oResourceManager;

		#endregion Private members

		#region Constructor
		/// <summary>
		/// Runs once before first use, so both strings and the manager are shared by every
		/// instance.
		/// </summary>
		static CMessage_Error_FileNotFound()
		{
			sm_oResourceManager = new CResouceManager_EjViewer();
			sm_sCaption = sm_oResourceManager.GetResourceString("IDS_CAP_EJViewerMsg");			
			sm_sMessage = sm_oResourceManager.GetResourceString("IDS_CAP_ERROR_FILENOTFOUND");
		}
		
		public CMessage_Error_FileNotFound(string i_sFileName)
			: base(sm_sCaption, String.Format(CMessage_Error_FileNotFound.sm_sMessage, i_sFileName), null, true)
		{
		}

		/// <summary>
		/// i_sFileName is placed into the text as given, but i_sDetails is a resource key whose
		/// looked-up text becomes the base's third argument.
		/// </summary>
		public CMessage_Error_FileNotFound(string i_sFileName, string i_sDetails)
			: base(sm_sCaption, String.Format(CMessage_Error_FileNotFound.sm_sMessage, i_sFileName), CMessage_Error_FileNotFound.sm_oResourceManager.GetResourceString(i_sDetails), true)
		{
		}
		#endregion Constructor
	}
}
