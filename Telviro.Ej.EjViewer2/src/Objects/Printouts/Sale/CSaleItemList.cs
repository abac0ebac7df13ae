/*
 * A typed list of CSaleItem with no members of its own.
 */
using System.Collections.Generic;

namespace Telviro.Ej.EjViewer2.Objects.Printouts.Sale
{
    public class CSaleItemList : List<CSaleItem>
    {
        public CSaleItemList()
            : base()
        {
        }
    }
}
