/*
 * Builds one fixed informational message. Its caption and text are loaded from resources once, so
 * every instance shows the same pair.
 */
#region Using

using Telviro.Common.Components.Messages;
using Telviro.Ej.EjViewer2.Defs_EjViewer;

#endregion Using


namespace Telviro.Ej.EjViewer2
{
	public class CMessage_Info_CDROM : CMessage_Info
	{
		#region Private members

		private static readonly string sm_sCaption;
		private static readonly string sm_sMessage;

		#endregion Private members

		#region Constructor

		static CMessage_Info_CDROM()
		{
			// The manager is kept local, since no instance constructor needs it after these two
			// lookups.
			CResouceManager_EjViewer oResourceManager = new CResouceManager_EjViewer();
			sm_sCaption = oResourceManager.GetResourceString("IDS_CAP_EJViewerMsg");			
			sm_sMessage = oResourceManager.GetResourceString("IDS_CAP_INFO_NOT_CDROM");
		}
		
		public CMessage_Info_CDROM() : base(sm_sCaption, sm_sMessage, null, true)
		{
		}

		#endregion Constructor
	}
}
