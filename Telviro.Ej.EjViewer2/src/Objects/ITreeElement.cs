/*
 * Key and description pair; CPrinter supplies its serial and joined summary.
 */
namespace Telviro.Ej.EjViewer2.Objects
{
    public interface ITreeElement
    {
        string GetKey();
        string GetDescription();
    }
}
