/*
 * A typed list of CCloseCarrierData items that adds no members of its own.
 */
using System.Collections.Generic;

namespace Telviro.Ej.EjViewer2.Objects.Printouts.Reports
{
    public class CCloseCarrierList
           : List<CCloseCarrierData>
    {
        public CCloseCarrierList()
        {
        }
    }
}
