/*
 * Gives the printer assembly a resource manager that loads the EjPrinter resource set from the
 * executing assembly with the NMA_NoMessage action and p_bCascadeResource turned on.
 */
namespace Telviro.Ej.EjPrinter
{
    using Interfaces = Telviro.Interfaces;
    using Resources = System.Resources;
    using System.Reflection;
    using Utils = Telviro.Common.Base.Utils;

    public class CResourceManager_EjPrinter
        : Utils.CResourceManagerEx
    {

        public CResourceManager_EjPrinter()
            : base("Telviro.Ej.EjPrinter.Defs_EjPrinter.EjPrinter", Assembly.GetExecutingAssembly(), Interfaces::Common.Base.Utils.ENoMessageAction.NMA_NoMessage)
        {
            this.p_bCascadeResource = true;
        }
    }
}
