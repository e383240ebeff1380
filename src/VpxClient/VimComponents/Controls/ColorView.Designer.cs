namespace VpxClient.VimComponents.Controls {
    partial class ColorView {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose( bool disposing ) {
            if ( disposing && ( components != null ) ) {
                components.Dispose( );
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent( ) {
            this.mLabelSuid = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // mLabelSuid
            // 
            this.mLabelSuid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.mLabelSuid.Location = new System.Drawing.Point(0, 0);
            this.mLabelSuid.Name = "mLabelSuid";
            this.mLabelSuid.Size = new System.Drawing.Size(150, 150);
            this.mLabelSuid.TabIndex = 0;
            this.mLabelSuid.Text = "label1";
            this.mLabelSuid.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // ColorView
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.mLabelSuid);
            this.Name = "ColorView";
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label mLabelSuid;

    }
}
