/*
 * Builds and maintains a two-level tree of printers and their file items. Each node keeps its
 * source object in Tag, so a printer node holds a CPrinter and its children hold CFileItem
 * objects. InitControl rebuilds the whole tree from a CPrinterList, and AddFileItem appends one
 * item under its printer's node, reusing that node or creating it. The selected node is marked by
 * swapping background colours in the BeforeSelect and AfterSelect handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Telviro.Ej.EjViewer2.Objects;

namespace Telviro.Ej.EjViewer2.Controls
{
  public class CCDContentTreeView : TreeView
  {
    #region Typy uogólniające funkcje
    /// <summary>
    /// Has the same signature as InitControl, so InitControl can be passed as a value of this
    /// delegate.
    /// </summary>
    public delegate bool DInitControl(CPrinterList i_oPrinters);
    #endregion


    #region Komponenty designera
    private IContainer components;
    /// <summary>
    /// Set by InitControl to the list the tree was last built from.
    /// </summary>
    private CPrinterList m_lstPrinters;

    /// <summary>
    /// Disposes the designer container only on an explicit dispose, not from the finalizer path,
    /// then lets TreeView release its own resources.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing)
        if (components != null)
          components.Dispose();
      base.Dispose(disposing);
    }

    private void InitializeComponent()
    {
      components = new System.ComponentModel.Container();
    }
    #endregion


    #region Konstruktor i metody inicjujące
    public CCDContentTreeView()
    {
      InitializeComponent();
      Ctor_Init();
    }

    /// <summary>
    /// Registers the control with the given container first, so the container's own disposal also
    /// disposes this control.
    /// </summary>
    public CCDContentTreeView(IContainer container)
    {      
      container.Add(this);
      InitializeComponent();
      Ctor_Init();
    }

    /// <summary>
    /// Clears every existing node before rebuilding, so calling this twice never duplicates
    /// printers. Printer nodes are added in list order with their file items beneath them, and
    /// items whose p_bFileOK is false are drawn in red. Always returns true.
    /// </summary>
    public bool InitControl(CPrinterList i_oPrinters)
    {
      m_lstPrinters = i_oPrinters;
      Nodes.Clear();

      foreach (var oPrinter in i_oPrinters)
      {
        var sKey = oPrinter.GetKey();
        var sDesc = oPrinter.GetDescription();
        var oPrinterNode = Nodes.Add(sKey, sDesc);
        oPrinterNode.Tag = oPrinter;

        foreach (CFileItem oFileItem in oPrinter)
        {
          var sKey2 = oFileItem.GetKey();
          var sDesc2 = oFileItem.GetDescription();
          var oFileItemNode = oPrinterNode.Nodes.Add(sKey2, sDesc2);
          oFileItemNode.Tag = oFileItem;
          if (!oFileItem.p_bFileOK)
          {
            oFileItemNode.ForeColor = Color.Red;
          }
        }
      }
      ExpandAll();
      return true;
    }

    public void AddFileItem(CFileItem i_oFileItem)
    {
      // Guard Clauses
      if (i_oFileItem == null)
      {
        return;
      }

      // Obsługa widoku:
      var oPrinterNode = FindOrCreatePrinterNode(i_oFileItem.p_oParentPrinter);
      var sKey = i_oFileItem.GetKey();
      var sDesc = i_oFileItem.GetDescription();
      var oFileNode = oPrinterNode.Nodes.Add(sKey, sDesc);
      oFileNode.Tag = i_oFileItem;
      if (!i_oFileItem.p_bFileOK)
      {
        oFileNode.ForeColor = Color.Red;
      }
      // Expands the whole tree after each addition, so any printer node just created is shown open
      // as well.
      ExpandAll();
    }


    /// <summary>
    /// Scans only the top-level nodes and matches a node when its Tag, read as a CPrinter, equals
    /// the given printer under ==. A node with no Tag or another Tag type is skipped. If nothing
    /// matches, a new top-level node is appended, keyed and labelled by the printer.
    /// </summary>
    private TreeNode FindOrCreatePrinterNode(CPrinter i_oPrinter)
    {
      foreach (TreeNode oNode in Nodes)
      {
        var oNodePrinter = oNode.Tag as CPrinter;
        if ((oNodePrinter != null) &&
          (i_oPrinter == oNodePrinter))
        {
          return oNode;
        }
      }
      var sKey = i_oPrinter.GetKey();
      var sDesc = i_oPrinter.GetDescription();
      var oPrinterNode = Nodes.Add(sKey, sDesc);
      oPrinterNode.Tag = i_oPrinter;
      return oPrinterNode;
    }


    /// <summary>
    /// Called from both constructors so the highlight handlers are attached whichever constructor
    /// builds the control.
    /// </summary>
    private void Ctor_Init()
    {
      // Obsługa zdarzeń
      AfterSelect += AfterSelectNode;
      BeforeSelect += BeforeSelectNode;
    }
    #endregion


    #region Obsługa zdarzeń drzewa
    /// <summary>
    /// Fires while SelectedNode is still the old node, so this restores that node's background
    /// before the new one is highlighted.
    /// </summary>
    private void BeforeSelectNode(Object i_oSender, TreeViewCancelEventArgs i_oArgs)
    {
      TreeNode oSelectedNode = SelectedNode;
      if (oSelectedNode == null)
      {
        return;
      }
      oSelectedNode.BackColor = BackColor;
    }

    /// <summary>
    /// Runs after SelectedNode has changed and paints the newly selected node light grey. With no
    /// selection it does nothing.
    /// </summary>
    private void AfterSelectNode(Object i_oSender, TreeViewEventArgs i_oArgs)
    {
      TreeNode oSelectedNode = SelectedNode;
      if (oSelectedNode == null)
      {
        return;
      }
      oSelectedNode.BackColor = Color.LightGray;
    }
    #endregion
  }
}
