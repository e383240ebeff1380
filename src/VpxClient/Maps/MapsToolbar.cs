/*
 * Builds a toolbar with print and export buttons. The buttons open print and export windows on the
 * parent maps view's current map. SetParent must be called before any click, because the click
 * handler reaches the map through the parent. The button IDs are the public constants that the
 * handler matches.
 */
namespace VpxClient.Maps
{
    using System.ComponentModel;
    using System.Drawing;
    using System.Data;
    using System.Windows.Forms;

    using EvteTo.CustomControls;

    using VpxClientCommon;

    using VpxClientGraphics.Maps;

    /// <summary>
    /// Summary description for MapsToolbar.
    /// </summary>
    public class MapsToolbar : VpxClientCommon.Toolbars.ToolbarBase
    {
        private System.ComponentModel.Container components;
        MapsPropView mParent;

        /// <summary>
        /// These IDs are given to AddButton and compared with ButtonEx.ID in OnButtonClicked, so
        /// the two uses must stay in step.
        /// </summary>
        public const string BUTTON_PRINT = "print";
        public const string BUTTON_SAVE = "save";

        public MapsToolbar() : base()
        {
            InitializeComponent();

            // Labels and tooltips are looked up in localized resources once, at construction.
            this.AddButton(MapsToolbar.BUTTON_PRINT,
                           VpxClient.Common.Localization.Resource.GetString("Maps.MapsToolbar.PrintMap"),
                           VpxClient.Common.Localization.Resource.GetString("Maps.MapsToolbar.PrintsCurrentMap"),
                           @"buttons/print-maps");
            this.AddButton(MapsToolbar.BUTTON_SAVE,
                           VpxClient.Common.Localization.Resource.GetString("Maps.MapsToolbar.ExportMap"),
                           VpxClient.Common.Localization.Resource.GetString("Maps.MapsToolbar.JPGOrBMP"),
                           @"buttons/export-maps");    
        }

        /// <summary>
        /// MapsPropView's constructor calls this with itself.
        /// </summary>
        public void SetParent(MapsPropView parent)
        {
            mParent = parent;
        }

        /// <summary>
        /// The base handler runs before the switch. IDs other than the two constants match no case
        /// and do nothing more here.
        /// </summary>
        public override void OnButtonClicked(ButtonEx b)
        {
            VpxDebug.Assert(mParent != null);

            base.OnButtonClicked(b);

            switch(b.ID)
            {
                case BUTTON_PRINT:
                    mParent.CurrentMap.CreatePrintWindow();
                    break;
                case BUTTON_SAVE:
                    mParent.CurrentMap.CreateExportWindow();
                    break;
            }
        }

        /// <summary>
        /// The designer container is disposed only when disposing is true, and the base Dispose is
        /// always called.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing )
            {
                if (components != null) 
                {
                    components.Dispose();
                }
            }
            base.Dispose( disposing );
        }

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(MapsToolbar));
            // 
            // $this
            // 
            this.AccessibleDescription = resources.GetString("$this.AccessibleDescription");
            this.AccessibleName = resources.GetString("$this.AccessibleName");
            this.AutoScroll = ((bool)(resources.GetObject("$this.AutoScroll")));
            this.AutoScrollMargin = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMargin")));
            this.AutoScrollMinSize = ((System.Drawing.Size)(resources.GetObject("$this.AutoScrollMinSize")));
            this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
            this.Enabled = ((bool)(resources.GetObject("$this.Enabled")));
            this.Font = ((System.Drawing.Font)(resources.GetObject("$this.Font")));
            this.ImeMode = ((System.Windows.Forms.ImeMode)(resources.GetObject("$this.ImeMode")));
            this.Location = ((System.Drawing.Point)(resources.GetObject("$this.Location")));
            this.Name = "MapsToolbar";
            this.RightToLeft = ((System.Windows.Forms.RightToLeft)(resources.GetObject("$this.RightToLeft")));
            this.Size = ((System.Drawing.Size)(resources.GetObject("$this.Size")));
        }
        #endregion
    }
}
