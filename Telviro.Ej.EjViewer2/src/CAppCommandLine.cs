/*
 * Reads the application's command line and keeps the value of a "path" argument, which callers
 * read back through p_sPath. Every argument goes to the base handler first, and then its name is
 * matched case-insensitively.
 */
using System;
using Telviro.Common.AppFramework.Applications;
using Telviro.Common.Base.CoreUtils;
using Telviro.Common.Base.Utils;




namespace Telviro.Ej.EjViewer2
{
    public class CAppCommandLine : CCommandLineCore
    {
        #region Members

        private string m_sPath;

        #endregion


        #region	Constructor

        public CAppCommandLine(bool i_bAllowEmptyCommandLine) : base(i_bAllowEmptyCommandLine)
        {

        }
        #endregion


        #region Properties

        public string p_sPath
        {
            get
            { return m_sPath; }
        }
        #endregion Properties


        #region Overriden Methods

        protected override bool HandleArgument(CCommandParser.CArgument i_oArgument, out string o_sErrorMsg)
        {
            // The base handler sees every argument. The message it sets is always overwritten
            // below, so this override returns true with a null message for every argument.
            base.HandleArgument(i_oArgument, out o_sErrorMsg);

            //Handle 'path' argument
            switch (i_oArgument.p_sName.ToLower())
            {
                case "path":
                {
                    o_sErrorMsg = HandleArgumentPrv_Path(i_oArgument);
                    return true;
                }
            }
            
            o_sErrorMsg = null;
            return true;
        }

        #endregion
        

        #region Private Methods



        private string HandleArgumentPrv_Path(CCommandParser.CArgument i_oArgument)
        {
            // A "path" argument with no value leaves m_sPath as it was, which is null if it was
            // never set.
            if (i_oArgument.IsValue() == false)
            {
                return null;
            }
            m_sPath = i_oArgument.p_sValue;
            return null;
        }
        #endregion Private Methods

    }
}
