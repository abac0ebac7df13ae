/*
 * Maps printout groups to their type lists; CheckPrintoutGroup scans groups in dictionary order,
 * returns the first whose list contains the type, and eUnknown when none does.
 */
using System.Collections.Generic;

using Telviro.Ej.EjViewer2.Defs_EjViewer;

namespace Telviro.Ej.EjViewer2.Objects.Printouts
{
    public class CPrintoutGroupsMap : Dictionary<CDefs_EjViewer.EPrintoutGroup, CPrintoutTypesList>
    {
        public CDefs_EjViewer.EPrintoutGroup CheckPrintoutGroup(CDefs_EjViewer.EPrintoutType i_ePrintoutType)
        {
            foreach (KeyValuePair<CDefs_EjViewer.EPrintoutGroup, CPrintoutTypesList> oKeyValPrintoutGroup in this)
            {
                if (oKeyValPrintoutGroup.Value.Contains(i_ePrintoutType))
                    return oKeyValPrintoutGroup.Key;
            }

            return CDefs_EjViewer.EPrintoutGroup.eUnknown;
        }
    }
}
