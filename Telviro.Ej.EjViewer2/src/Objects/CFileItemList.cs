/*
 * Holds the file items of one load and loads them in list order. LoadFileItems calls LoadData on
 * each item and reports progress through an optional callback. It stops at the first message an
 * item returns. UnloadedItems lazily yields the items whose loaded flag is still false. Sort
 * orders the list with CEjUtils.CompareFileItems.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Telviro.Ej.EjViewerCommon.Defs_EjCommon;
using Telviro.Common.Components.Messages;

namespace Telviro.Ej.EjViewer2.Objects
{
    public class CFileItemList : List<CFileItem>
    {

        public IEnumerable UnloadedItems()
        {
            foreach (CFileItem oFileItem in this)
            {
                if (! oFileItem.p_bLoaded)
                {
                    yield return oFileItem;
                }
            }
        }

        public CMessage LoadFileItems(CDefs_EjCommon.DSetProgressCallBack i_delProgressCallback)
        {
            int nCount = this.Count;
            int nIndex = 0;

            // Progress is reported before each item loads, with a zero-based index. With three
            // items the callback sees 0, 1 and 2 of 3, then 3 of 3 at the end.
            foreach (CFileItem oFileItem in this)
            {
                if (i_delProgressCallback != null)
                {
                    string sTxt = string.Format("{0} - Trwa ładowanie plików sprzedaży...", oFileItem.p_sSerial);
                    i_delProgressCallback.Invoke(sTxt, nIndex, nCount);
                }


                CMessage oMessage;
                oMessage = oFileItem.LoadData();
                // A non-null message ends the method at once. Later items stay unloaded and the
                // closing callback is not sent.
                if (oMessage != null)
                {
                    return oMessage;
                }

                nIndex++;
            }

            if (i_delProgressCallback != null)
            {
                i_delProgressCallback.Invoke("Zakończono ładowanie plików sprzedaży...", nIndex, nCount);
            }

            return null;
        }
        
            
            
        #region Methods - Tools

        public void Sort()
        {
            Comparison<CFileItem> delCompareFileItems = CEjUtils.CompareFileItems;
            base.Sort(delCompareFileItems);
        }

        #endregion

    }
}
