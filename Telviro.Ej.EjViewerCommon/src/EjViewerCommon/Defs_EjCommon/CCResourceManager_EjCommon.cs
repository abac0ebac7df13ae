using System.Reflection;



using Telviro.Common.Base.Utils;

using Telviro.Interfaces.Common.Base.Utils;



namespace Telviro.Ej.EjViewerCommon.Defs_EjCommon
{
    /// <summary>
    /// I want one object resource manager with preloader properties set.
    /// Using Singleton or *.resx file generator does not do the trick.
    /// </summary>
    public class CCResourceManager_EjCommon : CResourceManagerEx
    {
        /// <summary>
        /// Reads the same EJCommon resources as the generated class, but through the extended
        /// manager. Missing keys are written to debug output instead of raising an error.
        /// </summary>
        public CCResourceManager_EjCommon()
            : base(@"Telviro.Ej.EjViewerCommon.Defs_EjCommon.EJCommon",
                    Assembly.GetExecutingAssembly(),
                    ENoMessageAction.eWriteDebug)
        { 
            // p_bCascadeResource is set on this single instance right after construction.
            p_bCascadeResource = true;
        }
    }
}
