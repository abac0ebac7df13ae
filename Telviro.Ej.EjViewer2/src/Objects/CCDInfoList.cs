/*
 * Keeps a list of CCDInfo entries that are looked up by label and created on demand through a
 * delegate.
 */
using System.Collections.Generic;




namespace Telviro.Ej.EjViewer2.Objects
{
    public class CCDInfoList : List<CCDInfo>
    {
        /// <summary>
        /// Searches linearly by p_sLabel and calls the delegate only when no label matches. A new
        /// entry whose p_bCDInfoOK is false is not stored and null is returned, so a later call
        /// with that label runs the delegate again.
        /// </summary>
        public CCDInfo FindOrCreateNew(string i_sLabel, DCreateValue i_delCreate)
        {
            foreach (CCDInfo oCDInfo in this)
            {
                if (oCDInfo.p_sLabel == i_sLabel)
                {
                    return oCDInfo;
                }
            }
            CCDInfo oNewCDInfo = i_delCreate();
            if (oNewCDInfo.p_bCDInfoOK == false)
            {
                return null;
            }
            Add(oNewCDInfo);
            return oNewCDInfo;
        }


        #region CreateValue Delegate

        public delegate CCDInfo DCreateValue();
        #endregion
    }
}
