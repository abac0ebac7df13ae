/*
 * Adds type filtering to the file item list. GetFileItemsByType lazily yields each item that
 * converts to TFileType through an as cast, and returns the item itself.
 */
using System.Collections;
using System.Collections.Generic;
using Telviro.Ej.EjViewerCommon.Defs_EjCommon;
using Telviro.Common.Components.Messages;


namespace Telviro.Ej.EjViewer2.Objects
{
    public class CFileItemListXML : CFileItemList
    {

        public IEnumerable GetFileItemsByType<TFileType>() where TFileType : class
        {
            foreach (CFileItemBase oFileItem in this)
            {
                TFileType oItem = oFileItem as TFileType;

                if (oItem != null)
                {
                    yield return oFileItem;
                }
            }
        }
        

    }
}
