/*
 * A property view whose only content is one label: the localized VpxClient.NoComponent text,
 * centred on a white background and filling the view.
 */
using System.Drawing;
using System.Windows.Forms;
using VpxClient.Common.Localization;
using VpxClientCommon;

namespace VpxClient
{
    public class NoComponentPropView : PropViewBase
    {
        private System.ComponentModel.IContainer components = null;   

        public NoComponentPropView()
        {
            InitializeComponent();
            base.Controls.Add(GetNoComponentLabel());

        }

        /// <summary>
        /// Public and static so that other views can show the same label. Each call creates a new
        /// Label and a new Font.
        /// </summary>
        public static Label GetNoComponentLabel() {
            return new Label {Text=Resource.GetString("VpxClient.NoComponent"), 
                TextAlign=ContentAlignment.MiddleCenter,
                BackColor=Color.White, Font=new Font("Tahoma", 12), 
                Dock=DockStyle.Fill};
        }

        /// <summary>
        /// Disposes the designer container and then lets the base class dispose the view and its
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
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
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
