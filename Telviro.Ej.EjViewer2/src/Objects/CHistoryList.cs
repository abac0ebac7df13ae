/*
 * A plain List of CHistory entries with no added members or behaviour.
 */
using System.Collections.Generic;
using Telviro.Ej.EjViewer2.Objects.Printouts;

namespace Telviro.Ej.EjViewer2.Objects
{
    public class CHistoryList : List<CHistory>
    {
        public CHistoryList()
            : base()
        {
        }
    }
}
