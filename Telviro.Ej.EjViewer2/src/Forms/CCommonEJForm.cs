/*
 * Base form for the viewer's windows that, when built with an exception filter and message
 * channel, sets the application icon and lets Escape close the form with a Cancel result.
 */
using System;using System.IO;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

using Telviro.Common.Components.WinFormsCore;
using Telviro.Interfaces.Common.Components.Messages;

namespace Telviro.Ej.EjViewer2.Forms
{
	/////////////////////////////////////////////////////////////////////////////
	public class CCommonEJForm : CFormCore
	{
		#region 生成
		//---------------------------------------------------------------------
		protected CCommonEJForm()
		{
		}
		/////////////////////////////////////////////////////////////////////////
		//---------------------------------------------------------------------
		protected CCommonEJForm(IExceptionFilter i_oExceptionFilter,
				IMessageChannel i_oMessageChannel)
			: base(i_oExceptionFilter, i_oMessageChannel)
		{
			// Lets the form see key presses before the focused child control, so Escape works
			// wherever focus is.
			KeyPreview = true;
			Icon = Defs_EjViewer.EjViewer.App;

			KeyDown += new KeyEventHandler(CCommonEJForm_KeyDown);
		}
		#endregion

		/////////////////////////////////////////////////////////////////////////
		//---------------------------------------------------------------------
		private void CCommonEJForm_KeyDown(object i_oSender, KeyEventArgs i_oArgs)
		{
			if (i_oArgs.KeyCode == Keys.Escape)
			{
				Close();
				// A caller that shows the form with ShowDialog gets Cancel back as its result.
				DialogResult = DialogResult.Cancel;
			}
		}
	}
}
