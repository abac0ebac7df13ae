/*
 * Resource manager for the EjViewer2 report strings. It reads the
 * "Telviro.Ej.EjViewer2.Defs_EjViewer.EjViewer" resources from the executing assembly, passes
 * ENoMessageAction.ReturnEmptyResourceString to the base class and turns on p_bCascadeResource.
 */
using System.Reflection;
using Telviro.Common.Base.Utils;
using Telviro.Interfaces.Common.Base.Utils;

namespace Telviro.Ej.EjViewer2.Defs_EjViewer
{
  public class CResouceManager_EjViewer : CResourceManagerEx
  {
    //-------------------------------------------------------------
    public CResouceManager_EjViewer()
      : base(
      "Telviro.Ej.EjViewer2.Defs_EjViewer.EjViewer", Assembly.GetExecutingAssembly(), ENoMessageAction.ReturnEmptyResourceString)
    {

      p_bCascadeResource = true;
    }
  }
}
