/*
 * Represents a printout kind that has no content parsing of its own. CreateInstance ignores the
 * XML node and passes all metadata straight to CPrintoutBase.
 */
using System;
using System.Xml;
using Telviro.Ej.EjViewer2.Defs_EjViewer;



namespace Telviro.Ej.EjViewer2.Objects.Printouts
{
    /// <summary>
    /// Summary description for CPrintout_other.
    /// </summary>
    public class CPrintout_Other : CPrintoutBase
    {
        #region Constructor

        /// <summary>
        /// The constructor is protected, so instances come from CreateInstance or from subclasses.
        /// </summary>
        protected CPrintout_Other(CFileItem i_oParentFile, dsPrintout io_dsMainDataSet, CDefs_EjViewer.EPrintoutType i_ePrintoutType, long i_lBeginPosition, long i_lEndPosition, 
                                                            bool i_bCanceled, DateTime i_tmPrintoutDateTime, int i_nPrintoutId, string i_sDES_SHA) : 
                                    base(i_oParentFile, io_dsMainDataSet, i_ePrintoutType, i_lBeginPosition, i_lEndPosition, i_bCanceled, i_tmPrintoutDateTime, i_nPrintoutId, i_sDES_SHA)
        {
            
        }
        #endregion


        #region Static Methods

        /// <summary>
        /// The node parameter is not read. It keeps the same signature as the other printout
        /// factories.
        /// </summary>
        public static CPrintout_Other CreateInstance(XmlNode i_oNode, CFileItem i_oParentFile, dsPrintout io_dsMainDataSet, CDefs_EjViewer.EPrintoutType i_ePrintoutType, long i_lBeginPosition, 
                                                                        long i_lEndPosition, bool i_bCanceled, DateTime i_tmPrintoutDateTime, int i_nPrintoutId, string i_sDES_SHA)
        {
            return new CPrintout_Other(i_oParentFile, io_dsMainDataSet, i_ePrintoutType, i_lBeginPosition, i_lEndPosition, i_bCanceled, i_tmPrintoutDateTime, i_nPrintoutId, i_sDES_SHA);
        }
        #endregion
    }
}
