/*
 * Base dialog for property pages, with a bottom panel of Help, OK and Cancel buttons. OK calls
 * OnOk, which runs the virtual ValidateForm and then ApplyChanges, and closes with DialogResult.OK
 * only when both succeed. FormCloseStyle switches between an OK/Cancel pair and a single Close
 * button that returns Cancel. Help first lets a subclass refine mHelpID through DetermineHelpID
 * and then shows that topic.
 */
using VpxClientCommon.Util;
using Common = VpxClient.Common;

namespace VpxClient.HostConfig
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;
   
	/// <summary>
	/// Base for property dialogs. Subclasses override ValidateForm, ApplyChanges and
	/// DetermineHelpID. OK runs validation and then apply.
	/// </summary>
	public class FormPropertiesBase : System.Windows.Forms.Form
	{
	   private System.Windows.Forms.Panel panel1;
	   private System.Windows.Forms.Button mButtonHelp;
	   private System.Windows.Forms.Button mButtonOK;
	   private System.Windows.Forms.Button mButtonCancel;

      private System.ComponentModel.Container components = null;
	   private FormCloseStyles mFormStyle;

      /// <summary>
      /// Topic passed to the help viewer. It is empty until a subclass assigns it, for example in
      /// its constructor.
      /// </summary>
      protected string mHelpID;

      public FormPropertiesBase()
		{
			InitializeComponent();

			// Ok to form
			this.AcceptButton = this.mButtonOK;
			// Cancel to form
			this.CancelButton = this.mButtonCancel;
			// The OK button carries no DialogResult: the handler closes the form with OK once
			// validation and apply have passed.
			this.mButtonOK.Click += new EventHandler(OnOk);

         mHelpID = string.Empty;
      }


      protected override void OnLoad(EventArgs e)
		{
         base.OnLoad (e);
         // This runs after base.OnLoad, so Load event handlers have already run before the display
         // parameters are applied.
         Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);			
      }

 
		/// <summary>
		/// Until this is assigned, mFormStyle reads OkCancel, the enum's first value, but the
		/// buttons keep the text and visibility set from resources.
		/// </summary>
		public FormCloseStyles FormCloseStyle
		{
			get { return mFormStyle; }
		    set
		    {
		        mFormStyle = value;
		        if (mFormStyle == FormCloseStyles.OkCancel)
		        {
		            AcceptButton = mButtonOK;
		            CancelButton = mButtonCancel;
		            mButtonCancel.Text = Common.Localization.Resource.GetString("HostConfig.FormPropertiesBase.Cancel");
		            mButtonOK.Visible = true;
		        }
		        else
		        {
		            // In Close style, Enter and Escape both go to the Cancel button, which returns
		            // DialogResult.Cancel. OK is hidden, so ApplyChanges never runs from it.
		            AcceptButton = mButtonCancel;
		            CancelButton = mButtonCancel;
		            mButtonCancel.Text = Common.Localization.Resource.GetString("HostConfig.FormPropertiesBase.Close");
		            mButtonOK.Visible = false;
		        }
		    }
		}

      public bool OkEnabled
      {
         get
         {
            return this.mButtonOK.Enabled;
         }

         set
         {
            this.mButtonOK.Enabled = value;
         }
      }

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
               components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPropertiesBase));
			this.mButtonHelp = new System.Windows.Forms.Button();
			this.mButtonOK = new System.Windows.Forms.Button();
			this.mButtonCancel = new System.Windows.Forms.Button();
			this.panel1 = new System.Windows.Forms.Panel();
			this.panel1.SuspendLayout();
			this.SuspendLayout();
			// 
			// mButtonHelp
			// 
			this.mButtonHelp.AccessibleDescription = resources.GetString("mButtonHelp.AccessibleDescription");
			this.mButtonHelp.AccessibleName = resources.GetString("mButtonHelp.AccessibleName");
			this.mButtonHelp.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mButtonHelp.Anchor")));
			this.mButtonHelp.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mButtonHelp.BackgroundImage")));
			this.mButtonHelp.CausesValidation = false;
			this.mButtonHelp.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mButtonHelp.Dock")));
			this.mButtonHelp.Enabled = ((bool)(resources.GetObject("mButtonHelp.Enabled")));
			this.mButtonHelp.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mButtonHelp.FlatStyle")));
			this.mButtonHelp.Font = ((System.Drawing.Font)(resources.GetObject("mButtonHelp.Font")));
			this.mButtonHelp.Image = ((System.Drawing.Image)(resources.GetObject("mButtonHelp.Image")));
			this.mButtonHelp.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mButtonHelp.ImageAlign")));
			this.mButtonHelp.ImageIndex = ((int)(resources.GetObject("mButtonHelp.ImageIndex")));
			this.mButtonHelp.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mButtonHelp.ImeMode")));
			this.mButtonHelp.Location = ((System.Drawing.Point)(resources.GetObject("mButtonHelp.Location")));
			this.mButtonHelp.Name = "mButtonHelp";
			this.mButtonHelp.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mButtonHelp.RightToLeft")));
			this.mButtonHelp.Size = ((System.Drawing.Size)(resources.GetObject("mButtonHelp.Size")));
			this.mButtonHelp.TabIndex = ((int)(resources.GetObject("mButtonHelp.TabIndex")));
			this.mButtonHelp.Text = resources.GetString("mButtonHelp.Text");
			this.mButtonHelp.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mButtonHelp.TextAlign")));
			this.mButtonHelp.Visible = ((bool)(resources.GetObject("mButtonHelp.Visible")));
			this.mButtonHelp.Click += new System.EventHandler(this.mButtonHelp_Click);
			// 
			// mButtonOK
			// 
			this.mButtonOK.AccessibleDescription = resources.GetString("mButtonOK.AccessibleDescription");
			this.mButtonOK.AccessibleName = resources.GetString("mButtonOK.AccessibleName");
			this.mButtonOK.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mButtonOK.Anchor")));
			this.mButtonOK.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mButtonOK.BackgroundImage")));
			this.mButtonOK.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mButtonOK.Dock")));
			this.mButtonOK.Enabled = ((bool)(resources.GetObject("mButtonOK.Enabled")));
			this.mButtonOK.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mButtonOK.FlatStyle")));
			this.mButtonOK.Font = ((System.Drawing.Font)(resources.GetObject("mButtonOK.Font")));
			this.mButtonOK.Image = ((System.Drawing.Image)(resources.GetObject("mButtonOK.Image")));
			this.mButtonOK.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mButtonOK.ImageAlign")));
			this.mButtonOK.ImageIndex = ((int)(resources.GetObject("mButtonOK.ImageIndex")));
			this.mButtonOK.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mButtonOK.ImeMode")));
			this.mButtonOK.Location = ((System.Drawing.Point)(resources.GetObject("mButtonOK.Location")));
			this.mButtonOK.Name = "mButtonOK";
			this.mButtonOK.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mButtonOK.RightToLeft")));
			this.mButtonOK.Size = ((System.Drawing.Size)(resources.GetObject("mButtonOK.Size")));
			this.mButtonOK.TabIndex = ((int)(resources.GetObject("mButtonOK.TabIndex")));
			this.mButtonOK.Text = resources.GetString("mButtonOK.Text");
			this.mButtonOK.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mButtonOK.TextAlign")));
			this.mButtonOK.Visible = ((bool)(resources.GetObject("mButtonOK.Visible")));
			// 
			// mButtonCancel
			// 
			this.mButtonCancel.AccessibleDescription = resources.GetString("mButtonCancel.AccessibleDescription");
			this.mButtonCancel.AccessibleName = resources.GetString("mButtonCancel.AccessibleName");
			this.mButtonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("mButtonCancel.Anchor")));
			this.mButtonCancel.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("mButtonCancel.BackgroundImage")));
			this.mButtonCancel.CausesValidation = false;
			this.mButtonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.mButtonCancel.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("mButtonCancel.Dock")));
			this.mButtonCancel.Enabled = ((bool)(resources.GetObject("mButtonCancel.Enabled")));
			this.mButtonCancel.FlatStyle = ((System.Windows.Forms.FlatStyle)(resources.GetObject("mButtonCancel.FlatStyle")));
			this.mButtonCancel.Font = ((System.Drawing.Font)(resources.GetObject("mButtonCancel.Font")));
			this.mButtonCancel.Image = ((System.Drawing.Image)(resources.GetObject("mButtonCancel.Image")));
			this.mButtonCancel.ImageAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mButtonCancel.ImageAlign")));
			this.mButtonCancel.ImageIndex = ((int)(resources.GetObject("mButtonCancel.ImageIndex")));
			this.mButtonCancel.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("mButtonCancel.ImeMode")));
			this.mButtonCancel.Location = ((System.Drawing.Point)(resources.GetObject("mButtonCancel.Location")));
			this.mButtonCancel.Name = "mButtonCancel";
			this.mButtonCancel.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("mButtonCancel.RightToLeft")));
			this.mButtonCancel.Size = ((System.Drawing.Size)(resources.GetObject("mButtonCancel.Size")));
			this.mButtonCancel.TabIndex = ((int)(resources.GetObject("mButtonCancel.TabIndex")));
			this.mButtonCancel.Text = resources.GetString("mButtonCancel.Text");
			this.mButtonCancel.TextAlign = ((System.Drawing.ContentAlignment)(resources.GetObject("mButtonCancel.TextAlign")));
			this.mButtonCancel.Visible = ((bool)(resources.GetObject("mButtonCancel.Visible")));
			// 
			// panel1
			// 
			this.panel1.AccessibleDescription = resources.GetString("panel1.AccessibleDescription");
			this.panel1.AccessibleName = resources.GetString("panel1.AccessibleName");
			this.panel1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("panel1.Anchor")));
			this.panel1.AutoScroll = ((bool)(resources.GetObject("panel1.AutoScroll")));
			this.panel1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("panel1.AutoScrollMargin")));
			this.panel1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("panel1.AutoScrollMinSize")));
			this.panel1.BackColor = System.Drawing.SystemColors.Control;
			this.panel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("panel1.BackgroundImage")));
			this.panel1.CausesValidation = false;
			this.panel1.Controls.Add(this.mButtonHelp);
			this.panel1.Controls.Add(this.mButtonOK);
			this.panel1.Controls.Add(this.mButtonCancel);
			this.panel1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("panel1.Dock")));
			this.panel1.Enabled = ((bool)(resources.GetObject("panel1.Enabled")));
			this.panel1.Font = ((System.Drawing.Font)(resources.GetObject("panel1.Font")));
			this.panel1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("panel1.ImeMode")));
			this.panel1.Location = ((System.Drawing.Point)(resources.GetObject("panel1.Location")));
			this.panel1.Name = "panel1";
			this.panel1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("panel1.RightToLeft")));
			this.panel1.Size = ((System.Drawing.Size)(resources.GetObject("panel1.Size")));
			this.panel1.TabIndex = ((int)(resources.GetObject("panel1.TabIndex")));
			this.panel1.Text = resources.GetString("panel1.Text");
			this.panel1.Visible = ((bool)(resources.GetObject("panel1.Visible")));
			// 
			// FormPropertiesBase
			// 
			this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
			this.AccessibleName = resources.GetString("$this.AccessibleName");
			this.AutoScaleBaseSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScaleBaseSize")));
			this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
			this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
			this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.ClientSize = ((System.Drawing.Size)(resources.GetObject("$this.ClientSize")));
			this.Controls.Add(this.panel1);
			this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
			this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
			this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
			this.MaximizeBox = false;
			this.MaximumSize = ((System.Drawing.Size)(resources.GetObject("$this.MaximumSize")));
			this.MinimizeBox = false;
			this.MinimumSize = ((System.Drawing.Size)(resources.GetObject("$this.MinimumSize")));
			this.Name = "FormPropertiesBase";
			this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
			this.StartPosition = ((System.Windows.Forms.FormStartPosition)(resources.GetObject("$this.StartPosition")));
			this.Text = resources.GetString("$this.Text");
			this.panel1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Returning false leaves the dialog open and skips ApplyChanges. The base shows no
		/// message, so an override must tell the user why.
		/// </summary>
		protected virtual bool ValidateForm()
		{
			return true;
		}

		/// <summary>
		/// OnOk calls this after ValidateForm returns true, while the wait cursor is showing.
		/// </summary>
		protected virtual void ApplyChanges()
		{
		}
	
		protected virtual void RefreshForm()
		{
		}

		#region Button OnClick Events
		private void OnOk(object sender, EventArgs e)
		{
		    if (ValidateForm())
		    {
		        try
		        {
		            Cursor = Cursors.WaitCursor;
		            ApplyChanges();
		            // Setting DialogResult on a modal form closes it. This line is skipped when
		            // ApplyChanges throws.
		            DialogResult = DialogResult.OK;
		        }
		        catch (Exception ex)
		        {
		            // A failed apply keeps the dialog open, so the user's edits are not lost.
		            VpxClientCommon.Util.Dialogs.ShowException(ex);
		        }
		        finally
		        {
		            // This sits in finally, so the cursor is restored whether apply succeeded or
		            // threw.
		            Cursor = Cursors.Default;
		        }
                             
		    }
		}

		private void mButtonHelp_Click(object sender, EventArgs e)
		{
         // Subclasses can pick the topic from the current state just before the help is shown.
         DetermineHelpID();      
			VmHelp.ShowHTMLHelp(mHelpID);
		}

    protected virtual void DetermineHelpID()
    {

    }
              
		#endregion
		
		#region Over Kill properties
		public enum FormCloseStyles { OkCancel, Close }

		#endregion
		
		protected override bool ProcessDialogKey(Keys keyData)
		{		
			if (keyData == Keys.Escape)
			{
				// Escape always closes with Cancel, whatever the close style. The key is reported
				// as handled, so the base class never sees it.
				DialogResult = System.Windows.Forms.DialogResult.Cancel;
				return true;
			}
			// Every other key gets the standard handling, including Enter going to AcceptButton.
			return base.ProcessDialogKey(keyData);
		}
	}

}
