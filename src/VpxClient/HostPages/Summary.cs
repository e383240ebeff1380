/*
 * Builds a host summary page of five collapsible panels: the constructor runs InitializeComponent,
 * which creates and sets up each panel and then adds them to Controls in reverse order,
 * slidePanel5 first, which sets their z-order and so how they stack when docked.
 */
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using QuabeVia.Utils;
using QuabeVia;
using VpxClient.Licensing;
using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;
using VpxClient.Common.Localization;
using VpxClient.Common.Controls;

namespace VpxClient.HostPages
{
   /// <summary>
   /// Summary description for Summary.
   /// </summary>
   public class Summary : VpxClientCommon.ViewData
   {
      /// <summary>
      /// Five collapsible panels with white backgrounds; layout, visibility and text come from the
      /// localized resources of this type, so changes belong in the resource file.
      /// </summary>
      private SlidePanel slidePanel1;
      private SlidePanel slidePanel2;
      private SlidePanel slidePanel3;
      private SlidePanel slidePanel4;
      private SlidePanel slidePanel5;
      private System.ComponentModel.Container components = null;

      public Summary()
      {
         // Must run before the page is used, since every panel field stays null until it creates
         // them.
         InitializeComponent();
      }       

      /// <summary>
      /// Disposes designer-created components only when called from Dispose, then lets the base
      /// dispose the child panels.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if( disposing )
         {
            // InitializeComponent never assigns components, so it stays null and this check keeps
            // disposal from throwing.
            if (components != null) 
            {
               components.Dispose();
            }
         }
         // Runs whether disposing is true or false, so the base class always releases its own
         // resources.
         base.Dispose( disposing );
      }

      #region Designer generated code
      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(Summary));
         this.slidePanel1 = new EvteTo.CustomControls.SlidePanel();
         this.slidePanel2 = new EvteTo.CustomControls.SlidePanel();
         this.slidePanel3 = new EvteTo.CustomControls.SlidePanel();
         this.slidePanel4 = new EvteTo.CustomControls.SlidePanel();
         this.slidePanel5 = new EvteTo.CustomControls.SlidePanel();
         this.SuspendLayout();
         // 
         // slidePanel1
         // 
         this.slidePanel1.AccessibleDescription = resources.GetString("slidePanel1.AccessibleDescription");
         this.slidePanel1.AccessibleName = resources.GetString("slidePanel1.AccessibleName");
         this.slidePanel1.AllowDrop = true;
         this.slidePanel1.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("slidePanel1.Anchor")));
         this.slidePanel1.AutoScroll = ((bool)(resources.GetObject("slidePanel1.AutoScroll")));
         this.slidePanel1.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("slidePanel1.AutoScrollMargin")));
         this.slidePanel1.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("slidePanel1.AutoScrollMinSize")));
         this.slidePanel1.BackColor = System.Drawing.Color.White;
         this.slidePanel1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("slidePanel1.BackgroundImage")));
         this.slidePanel1.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("slidePanel1.Dock")));
         this.slidePanel1.Enabled = ((bool)(resources.GetObject("slidePanel1.Enabled")));
         this.slidePanel1.Font = ((System.Drawing.Font)(resources.GetObject("slidePanel1.Font")));
         this.slidePanel1.HeaderText = null;
         this.slidePanel1.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("slidePanel1.ImeMode")));
         this.slidePanel1.Location = ((System.Drawing.Point)(resources.GetObject("slidePanel1.Location")));
         this.slidePanel1.Name = "slidePanel1";
         this.slidePanel1.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("slidePanel1.RightToLeft")));
         this.slidePanel1.Size = ((System.Drawing.Size)(resources.GetObject("slidePanel1.Size")));
         this.slidePanel1.SlideDownOnCollapse = false;
         this.slidePanel1.TabIndex = ((int)(resources.GetObject("slidePanel1.TabIndex")));
         this.slidePanel1.Text = resources.GetString("slidePanel1.Text");
         this.slidePanel1.Visible = ((bool)(resources.GetObject("slidePanel1.Visible")));
         // 
         // slidePanel2
         // 
         this.slidePanel2.AccessibleDescription = resources.GetString("slidePanel2.AccessibleDescription");
         this.slidePanel2.AccessibleName = resources.GetString("slidePanel2.AccessibleName");
         this.slidePanel2.AllowDrop = true;
         this.slidePanel2.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("slidePanel2.Anchor")));
         this.slidePanel2.AutoScroll = ((bool)(resources.GetObject("slidePanel2.AutoScroll")));
         this.slidePanel2.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("slidePanel2.AutoScrollMargin")));
         this.slidePanel2.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("slidePanel2.AutoScrollMinSize")));
         this.slidePanel2.BackColor = System.Drawing.Color.White;
         this.slidePanel2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("slidePanel2.BackgroundImage")));
         this.slidePanel2.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("slidePanel2.Dock")));
         this.slidePanel2.Enabled = ((bool)(resources.GetObject("slidePanel2.Enabled")));
         this.slidePanel2.Font = ((System.Drawing.Font)(resources.GetObject("slidePanel2.Font")));
         this.slidePanel2.HeaderText = null;
         this.slidePanel2.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("slidePanel2.ImeMode")));
         this.slidePanel2.Location = ((System.Drawing.Point)(resources.GetObject("slidePanel2.Location")));
         this.slidePanel2.Name = "slidePanel2";
         this.slidePanel2.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("slidePanel2.RightToLeft")));
         this.slidePanel2.Size = ((System.Drawing.Size)(resources.GetObject("slidePanel2.Size")));
         this.slidePanel2.SlideDownOnCollapse = false;
         this.slidePanel2.TabIndex = ((int)(resources.GetObject("slidePanel2.TabIndex")));
         this.slidePanel2.Text = resources.GetString("slidePanel2.Text");
         this.slidePanel2.Visible = ((bool)(resources.GetObject("slidePanel2.Visible")));
         // 
         // slidePanel3
         // 
         this.slidePanel3.AccessibleDescription = resources.GetString("slidePanel3.AccessibleDescription");
         this.slidePanel3.AccessibleName = resources.GetString("slidePanel3.AccessibleName");
         this.slidePanel3.AllowDrop = true;
         this.slidePanel3.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("slidePanel3.Anchor")));
         this.slidePanel3.AutoScroll = ((bool)(resources.GetObject("slidePanel3.AutoScroll")));
         this.slidePanel3.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("slidePanel3.AutoScrollMargin")));
         this.slidePanel3.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("slidePanel3.AutoScrollMinSize")));
         this.slidePanel3.BackColor = System.Drawing.Color.White;
         this.slidePanel3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("slidePanel3.BackgroundImage")));
         this.slidePanel3.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("slidePanel3.Dock")));
         this.slidePanel3.Enabled = ((bool)(resources.GetObject("slidePanel3.Enabled")));
         this.slidePanel3.Font = ((System.Drawing.Font)(resources.GetObject("slidePanel3.Font")));
         this.slidePanel3.HeaderText = null;
         this.slidePanel3.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("slidePanel3.ImeMode")));
         this.slidePanel3.Location = ((System.Drawing.Point)(resources.GetObject("slidePanel3.Location")));
         this.slidePanel3.Name = "slidePanel3";
         this.slidePanel3.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("slidePanel3.RightToLeft")));
         this.slidePanel3.Size = ((System.Drawing.Size)(resources.GetObject("slidePanel3.Size")));
         this.slidePanel3.SlideDownOnCollapse = false;
         this.slidePanel3.TabIndex = ((int)(resources.GetObject("slidePanel3.TabIndex")));
         this.slidePanel3.Text = resources.GetString("slidePanel3.Text");
         this.slidePanel3.Visible = ((bool)(resources.GetObject("slidePanel3.Visible")));
         // 
         // slidePanel4
         // 
         this.slidePanel4.AccessibleDescription = resources.GetString("slidePanel4.AccessibleDescription");
         this.slidePanel4.AccessibleName = resources.GetString("slidePanel4.AccessibleName");
         this.slidePanel4.AllowDrop = true;
         this.slidePanel4.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("slidePanel4.Anchor")));
         this.slidePanel4.AutoScroll = ((bool)(resources.GetObject("slidePanel4.AutoScroll")));
         this.slidePanel4.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("slidePanel4.AutoScrollMargin")));
         this.slidePanel4.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("slidePanel4.AutoScrollMinSize")));
         this.slidePanel4.BackColor = System.Drawing.Color.White;
         this.slidePanel4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("slidePanel4.BackgroundImage")));
         this.slidePanel4.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("slidePanel4.Dock")));
         this.slidePanel4.Enabled = ((bool)(resources.GetObject("slidePanel4.Enabled")));
         this.slidePanel4.Font = ((System.Drawing.Font)(resources.GetObject("slidePanel4.Font")));
         this.slidePanel4.HeaderText = null;
         this.slidePanel4.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("slidePanel4.ImeMode")));
         this.slidePanel4.Location = ((System.Drawing.Point)(resources.GetObject("slidePanel4.Location")));
         this.slidePanel4.Name = "slidePanel4";
         this.slidePanel4.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("slidePanel4.RightToLeft")));
         this.slidePanel4.Size = ((System.Drawing.Size)(resources.GetObject("slidePanel4.Size")));
         this.slidePanel4.SlideDownOnCollapse = false;
         this.slidePanel4.TabIndex = ((int)(resources.GetObject("slidePanel4.TabIndex")));
         this.slidePanel4.Text = resources.GetString("slidePanel4.Text");
         this.slidePanel4.Visible = ((bool)(resources.GetObject("slidePanel4.Visible")));
         // 
         // slidePanel5
         // 
         this.slidePanel5.AccessibleDescription = resources.GetString("slidePanel5.AccessibleDescription");
         this.slidePanel5.AccessibleName = resources.GetString("slidePanel5.AccessibleName");
         this.slidePanel5.AllowDrop = true;
         this.slidePanel5.Anchor = ((System.Windows.Forms.AnchorStyles)(resources.GetObject("slidePanel5.Anchor")));
         this.slidePanel5.AutoScroll = ((bool)(resources.GetObject("slidePanel5.AutoScroll")));
         this.slidePanel5.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("slidePanel5.AutoScrollMargin")));
         this.slidePanel5.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("slidePanel5.AutoScrollMinSize")));
         this.slidePanel5.BackColor = System.Drawing.Color.White;
         this.slidePanel5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("slidePanel5.BackgroundImage")));
         this.slidePanel5.Dock = ((System.Windows.Forms.DockStyle)(resources.GetObject("slidePanel5.Dock")));
         this.slidePanel5.Enabled = ((bool)(resources.GetObject("slidePanel5.Enabled")));
         this.slidePanel5.Font = ((System.Drawing.Font)(resources.GetObject("slidePanel5.Font")));
         this.slidePanel5.HeaderText = null;
         this.slidePanel5.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("slidePanel5.ImeMode")));
         this.slidePanel5.Location = ((System.Drawing.Point)(resources.GetObject("slidePanel5.Location")));
         this.slidePanel5.Name = "slidePanel5";
         this.slidePanel5.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("slidePanel5.RightToLeft")));
         this.slidePanel5.Size = ((System.Drawing.Size)(resources.GetObject("slidePanel5.Size")));
         this.slidePanel5.SlideDownOnCollapse = false;
         this.slidePanel5.TabIndex = ((int)(resources.GetObject("slidePanel5.TabIndex")));
         this.slidePanel5.Text = resources.GetString("slidePanel5.Text");
         this.slidePanel5.Visible = ((bool)(resources.GetObject("slidePanel5.Visible")));
         // 
         // Summary
         // 
         this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
         this.AccessibleName = resources.GetString("$this.AccessibleName");
         this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
         this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
         this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
         this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
         this.Controls.Add(this.slidePanel5);
         this.Controls.Add(this.slidePanel4);
         this.Controls.Add(this.slidePanel3);
         this.Controls.Add(this.slidePanel2);
         this.Controls.Add(this.slidePanel1);
         this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
         this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
         this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
         this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
         this.Name = "Summary";
         this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
         this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
         this.ResumeLayout(false);
      }        
      #endregion     
   }
}
