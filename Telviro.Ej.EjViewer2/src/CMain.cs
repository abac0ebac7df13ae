/*
 * Application entry point: MainInternal creates a CMain and returns the result of its Run. The two
 * factory overrides give the base class a Windows message channel and a CAppConsole built on that
 * channel.
 */
using System;
using System.Windows.Forms;
using System.Security;
using System.Security.Permissions;
using System.IO;

using Telviro.Common.Base.CoreUtils.Exceptions;
using Telviro.Common.AppFramework.Applications;
using Telviro.Common.AppFramework.WinFormApplications;
using Telviro.Common.Base.Utils;
using Telviro.Common.Base.CoreUtils;
using Telviro.Common.Components.Messages;
using Telviro.Common.Components.WinFormsCore;

namespace Telviro.Ej.EjViewer2
{
	public class CMain : CWinFormEntryPoint
	{
        //*---------------------------------------------------------------------------------------
        //
		public static int MainInternal (string[] i_sarrArgs)
		{
		    try 
		    {
				CMain oMain = new CMain ();
				return oMain.Run (i_sarrArgs);
            }
            catch (FileLoadException exc)
            { 
                // Both handlers log through CExceptionSink and return -1, so an assembly load
                // failure and any other failure give the caller the same exit code.
                CExceptionSink.LogException (exc);
				return -1;
            }
			catch (Exception exc)	
			{
                CExceptionSink.LogException (exc);
				return -1;
			}
		}
        //*---------------------------------------------------------------------------------------
        //
        protected override CMessageChannel CreateMessageChannel ()
        {
            return new CMessageChannel_Win ();
        }

        protected override CApplicationCore CreateApplication (CMessageChannel i_oMessageChannel)
        {
            return new CAppConsole (i_oMessageChannel);
        }

		public CMain ()
		{
		}
	}
}
