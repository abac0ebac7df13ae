namespace Telviro.Ej.EjViewer2
{
    public partial class dsPrintout
    {
        partial class EJ_PrinterModelDataTable
        {
            /// <summary>
            /// Add required Model if it is missing.
            /// </summary>
            /// <param name="i_sModelName"></param>
            /// <returns>true if a row has been added</returns>
            public bool AddModelIfRequired(string i_sModelName)
            {
                string sName = i_sModelName;
                // Null maps to "" because Model is a non-null key, so null and empty share one
                // row.
                if (string.IsNullOrEmpty(sName))
                {
                    sName = "";
                }
                dsPrintout.EJ_PrinterModelRow modelRow = this.FindByModel(sName);

                // Model is unique, so adding an existing one would throw.
                if (modelRow == null)
                {
                    this.AddEJ_PrinterModelRow(sName, "");
                    return true; 
                }
                return false;
            }
        }
    }
    
    
}
