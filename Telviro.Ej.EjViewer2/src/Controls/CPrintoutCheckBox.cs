using System.Windows.Forms;

namespace Telviro.Ej.EjViewer2.Controls
{
	/// <summary>
	/// EJ Viewer specialized checkbox
	/// </summary>
	public class CPrintoutCheckBox : CheckBox
	{
		/// <summary>
		/// Components container
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Printout type of controll
		/// </summary>
		Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EPrintoutType m_ePrintoutType;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed</param>
		protected override void Dispose(bool disposing)
		{
			// components is set by InitializeComponent in both constructors.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Initialize components
		/// </summary>
		private void InitializeComponent()
		{
			components = new System.ComponentModel.Container();
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public CPrintoutCheckBox()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="container">Container control</param>
		public CPrintoutCheckBox(System.ComponentModel.IContainer container)
		{
			// Adds the control to the given container, which then disposes it along with its other
			// components.
			container.Add(this);

			InitializeComponent();
		}

		/// <summary>
		/// Printout type
		/// </summary>
		public Telviro.Ej.EjViewer2.Defs_EjViewer.CDefs_EjViewer.EPrintoutType p_ePrintoutType
		{
			get
			{
				return m_ePrintoutType;
			}
			set
			{
				// The checkbox only stores the printout type; this class does nothing else with
				// it.
				m_ePrintoutType = value;
			}
		}
	}
}
