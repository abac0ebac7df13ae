namespace Telviro.Ej.EjViewer2
{
    public partial class dsPrintout
    {
        partial class EJ_CDInfoDataTable
        {
            /// <summary>
            /// Return Empty CD info datarow.
            /// </summary>
            /// <returns></returns>
            public dsPrintout.EJ_CDInfoRow GetEmptyCDInfo()
            {
                // The row is found by label, so a row labelled def_sEmptyCdInfo must already
                // exist.
                return FindByLabel(def_sEmptyCdInfo);
            }
        }
    }
    
}
