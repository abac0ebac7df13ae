/*
 * Extends CDataGrid so that every column header passes through the viewer's resource manager
 * before the base grid sees it. Each SetColumnStyle and UpdateColumnStyle overload takes the
 * header text, replaces it with m_oResourceManager.GetResourceString of that text, and forwards
 * that result together with all the other arguments, unchanged and in the same order, to the base
 * method of the same name and parameter list. Apart from this one substitution, column
 * configuration is left entirely to the base grid. The designer container is created in the
 * constructor and released in Dispose.
 */
using System.ComponentModel;
using System.Windows.Forms;
using Telviro.Common.CommonControls.Controls;
using Telviro.Ej.EjViewer2.Defs_EjViewer;

namespace Telviro.Ej.EjViewer2.Controls
{
  /// <summary>
  /// The overloads here are declared without override, so the header lookup runs only when the call
  /// is made through a CPrintoutGrid reference. A call through a CDataGrid reference reaches the
  /// base version and gets no lookup.
  /// </summary>
  public class CPrintoutGrid : CDataGrid
  {
    /// <summary>
    /// Created together with the grid and used by every overload in this class to turn a header
    /// identifier into display text.
    /// </summary>
    private readonly CResouceManager_EjViewer m_oResourceManager = new CResouceManager_EjViewer();
    /// <summary>
    /// Filled by InitializeComponent and disposed in Dispose.
    /// </summary>
    private IContainer components;

    /// <summary>
    /// The designer container must exist before Dispose can release it, so InitializeComponent runs
    /// here.
    /// </summary>
    public CPrintoutGrid()
    {
      InitializeComponent();
    }

    #region  Metody obsługujące style kolumn ------------------------------------------------
    /// <summary>
    /// Sixteen-argument form. Only i_sHeaderText is changed before forwarding, so the caller passes
    /// a resource identifier in place of the literal header. For example, passing the identifier
    /// "X" means the base grid receives GetResourceString("X") as the header. Every other argument
    /// reaches the base grid exactly as given.
    /// </summary>
    public void SetColumnStyle(string i_sMappingName, string i_sHeaderText, string i_sNullText, int i_nWidth,
      bool i_bReadOnly, bool i_bWidthAutoResize, bool i_bVisible,
      HorizontalAlignment i_eAlign, CDataGridTableStyleEx.EDataGridColumnType i_eColumnType,
      string i_sTableCode, string i_sFieldCode,
      bool i_bRequiredValue, string i_sDictionaryId,
      bool i_bDictionaryObligatory, string i_sFormat, 
      string i_sDescription)
    {
      // Szukanie w pliku .resx zasobu o tym identyfikatorze - resource glue code:
      string sOverridenResourceString = m_oResourceManager.GetResourceString(i_sHeaderText);

      // Wywołanie metody bazowej:
      base.SetColumnStyle(i_sMappingName, sOverridenResourceString, i_sNullText, i_nWidth, i_bReadOnly,
        i_bWidthAutoResize, i_bVisible, i_eAlign, i_eColumnType, i_sTableCode, i_sFieldCode,
        i_bRequiredValue, i_sDictionaryId, i_bDictionaryObligatory, i_sFormat, i_sDescription);
    }

    /// <summary>
    /// Adds the required-value message, uniqueness flag and message, regular expression with its
    /// message, and maximum length. Each of these goes to the base unchanged, and only the header
    /// is resolved through the resource manager.
    /// </summary>
    public void SetColumnStyle(string i_sMappingName, string i_sHeaderText, string i_sNullText, int i_nWidth,
      bool i_bReadOnly, bool i_bWidthAutoResize, bool i_bVisible,
      HorizontalAlignment i_eAlign, CDataGridTableStyleEx.EDataGridColumnType i_eColumnType,
      string i_sTableCode, string i_sFieldCode,
      bool i_bRequiredValue, string i_sDictionaryId,
      bool i_bDictionaryObligatory, string i_sFormat, 
      string i_sDescription, string i_sRequiredValueMsg,
      bool i_bUniqueValue, string i_sUniqueValueMsg, 
      string i_sRegExValue, string i_sRegExValueMsg,
      int i_nMaxLength)
    {
      // Szukanie w pliku .resx zasobu o tym identyfikatorze - resource glue code:
      string sOverridenResourceString = m_oResourceManager.GetResourceString(i_sHeaderText);

      // Wywołanie metody bazowej:
      base.SetColumnStyle(i_sMappingName, sOverridenResourceString, i_sNullText, i_nWidth, i_bReadOnly, 
        i_bWidthAutoResize, i_bVisible, i_eAlign, i_eColumnType, i_sTableCode, i_sFieldCode, 
        i_bRequiredValue, i_sDictionaryId, i_bDictionaryObligatory, i_sFormat, 
        i_sDescription, i_sRequiredValueMsg,
        i_bUniqueValue, i_sUniqueValueMsg, 
        i_sRegExValue, i_sRegExValueMsg, i_nMaxLength);
    }

    /// <summary>
    /// Same as the twenty-two-argument form, plus the whitespace-trimming flag, which is also
    /// forwarded unchanged.
    /// </summary>
    public void SetColumnStyle(string i_sMappingName, string i_sHeaderText, string i_sNullText, int i_nWidth,
      bool i_bReadOnly, bool i_bWidthAutoResize, bool i_bVisible,
      HorizontalAlignment i_eAlign, CDataGridTableStyleEx.EDataGridColumnType i_eColumnType,
      string i_sTableCode, string i_sFieldCode,
      bool i_bRequiredValue, string i_sDictionaryId,
      bool i_bDictionaryObligatory, string i_sFormat, 
      string i_sDescription, string i_sRequiredValueMsg,
      bool i_bUniqueValue, string i_sUniqueValueMsg, 
      string i_sRegExValue, string i_sRegExValueMsg,
      int i_nMaxLength, bool i_bTrimWhiteSpaces)
    {
      // Szukanie w pliku .resx zasobu o tym identyfikatorze - resource glue code:
      string sOverridenResourceString = m_oResourceManager.GetResourceString(i_sHeaderText);

      // Wywołanie metody bazowej:
      base.SetColumnStyle(i_sMappingName, sOverridenResourceString, i_sNullText, i_nWidth, i_bReadOnly, 
        i_bWidthAutoResize, i_bVisible, i_eAlign, i_eColumnType, i_sTableCode, i_sFieldCode, 
        i_bRequiredValue, i_sDictionaryId, i_bDictionaryObligatory, i_sFormat, 
        i_sDescription, i_sRequiredValueMsg,
        i_bUniqueValue, i_sUniqueValueMsg, 
        i_sRegExValue, i_sRegExValueMsg, i_nMaxLength, i_bTrimWhiteSpaces);
    }


    /// <summary>
    /// Update counterpart of the sixteen-argument SetColumnStyle. It resolves the header through
    /// the resource manager in the same way, so the identifiers used to create and to update a
    /// column must agree.
    /// </summary>
    public void UpdateColumnStyle(string i_sMappingName, string i_sHeaderText, string i_sNullText, int i_nWidth,
      bool i_bReadOnly, bool i_bWidthAutoResize, bool i_bVisible,
      HorizontalAlignment i_eAlign, CDataGridTableStyleEx.EDataGridColumnType i_eColumnType,
      string i_sTableCode, string i_sFieldCode,
      bool i_bRequiredValue, string i_sDictionaryId,
      bool i_bDictionaryObligatory, string i_sFormat, 
      string i_sDescription)
    {
      // Szukanie w pliku .resx zasobu o tym identyfikatorze - resource glue code:
      string sOverridenResourceString = m_oResourceManager.GetResourceString(i_sHeaderText);

      // Wywołanie metody bazowej:
      base.UpdateColumnStyle(i_sMappingName, sOverridenResourceString, i_sNullText, i_nWidth, i_bReadOnly,
        i_bWidthAutoResize, i_bVisible, i_eAlign, i_eColumnType, i_sTableCode, i_sFieldCode,
        i_bRequiredValue, i_sDictionaryId, i_bDictionaryObligatory, i_sFormat, i_sDescription);
    }

    /// <summary>
    /// Update form with the validation arguments. Only the header is replaced before the call to
    /// base.UpdateColumnStyle.
    /// </summary>
    public void UpdateColumnStyle(string i_sMappingName, string i_sHeaderText, string i_sNullText, int i_nWidth,
      bool i_bReadOnly, bool i_bWidthAutoResize, bool i_bVisible,
      HorizontalAlignment i_eAlign, CDataGridTableStyleEx.EDataGridColumnType i_eColumnType,
      string i_sTableCode, string i_sFieldCode,
      bool i_bRequiredValue, string i_sDictionaryId,
      bool i_bDictionaryObligatory, string i_sFormat, 
      string i_sDescription, string i_sRequiredValueMsg,
      bool i_bUniqueValue, string i_sUniqueValueMsg, 
      string i_sRegExValue, string i_sRegExValueMsg,
      int i_nMaxLength)
    {
      // Szukanie w pliku .resx zasobu o tym identyfikatorze - resource glue code:
      string sOverridenResourceString = m_oResourceManager.GetResourceString(i_sHeaderText);

      // Wywołanie metody bazowej:
      base.UpdateColumnStyle(i_sMappingName, sOverridenResourceString, i_sNullText, i_nWidth, i_bReadOnly, 
        i_bWidthAutoResize, i_bVisible, i_eAlign, i_eColumnType, i_sTableCode, i_sFieldCode, 
        i_bRequiredValue, i_sDictionaryId, i_bDictionaryObligatory, i_sFormat, 
        i_sDescription, i_sRequiredValueMsg,
        i_bUniqueValue, i_sUniqueValueMsg, 
        i_sRegExValue, i_sRegExValueMsg, i_nMaxLength);
    }

    /// <summary>
    /// Update form that also carries the whitespace-trimming flag to the base method.
    /// </summary>
    public void UpdateColumnStyle(string i_sMappingName, string i_sHeaderText, string i_sNullText, int i_nWidth,
      bool i_bReadOnly, bool i_bWidthAutoResize, bool i_bVisible,
      HorizontalAlignment i_eAlign, CDataGridTableStyleEx.EDataGridColumnType i_eColumnType,
      string i_sTableCode, string i_sFieldCode,
      bool i_bRequiredValue, string i_sDictionaryId,
      bool i_bDictionaryObligatory, string i_sFormat, 
      string i_sDescription, string i_sRequiredValueMsg,
      bool i_bUniqueValue, string i_sUniqueValueMsg, 
      string i_sRegExValue, string i_sRegExValueMsg,
      int i_nMaxLength, bool i_bTrimWhiteSpaces)
    {
      // Szukanie w pliku .resx zasobu o tym identyfikatorze - resource glue code:
      string sOverridenResourceString = m_oResourceManager.GetResourceString(i_sHeaderText);

      // Wywołanie metody bazowej:
      base.UpdateColumnStyle(i_sMappingName, sOverridenResourceString, i_sNullText, i_nWidth, i_bReadOnly, 
        i_bWidthAutoResize, i_bVisible, i_eAlign, i_eColumnType, i_sTableCode, i_sFieldCode, 
        i_bRequiredValue, i_sDictionaryId, i_bDictionaryObligatory, i_sFormat, 
        i_sDescription, i_sRequiredValueMsg,
        i_bUniqueValue, i_sUniqueValueMsg, 
        i_sRegExValue, i_sRegExValueMsg, i_nMaxLength, i_bTrimWhiteSpaces);
    }
    #endregion


    #region Dispose

    /// <summary>
    /// Releases the designer container only when disposing is true, and always calls the base
    /// grid's Dispose afterwards.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
      {
        if (components != null)
          components.Dispose();
      }

      base.Dispose(disposing);
    }
    #endregion

    #region Component Designer generated code
    /// <summary>
    /// Required method for Designer support - do not modify
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
    }
    #endregion
  }
}
