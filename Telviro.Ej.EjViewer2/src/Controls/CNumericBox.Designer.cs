using System.ComponentModel;
using System.Windows.Forms;



namespace Telviro.Ej.EjViewer2.Controls
{
    public partial class CNumericBox : TextBox
    {
        #region Members

        private IContainer components = null;

        #endregion


        #region	Constructors

        public CNumericBox()
        {
            CTor_BeforeInitialize();
            InitializeComponent();

            CTorInit();
        }

        public CNumericBox(IContainer container)
        {
            container.Add(this);
            CTor_BeforeInitialize();
            InitializeComponent();

            CTorInit();
        }
        #endregion


        #region Component Designer generated code

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
        }
        #endregion

        #endregion
    }
}
