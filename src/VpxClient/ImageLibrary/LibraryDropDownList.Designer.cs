using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using VpxClientCommon.Util;
using VpxClientCommon;
using VpxClient.Common.Util;
using VpxClient.Common.Localization;
using QuabeVia;
using VpxClientUtil = VpxClientCommon.Util; // this should really be renamed

namespace VpxClient.ImageLibrary
{
    public class LibraryDropDownList : ComboBox
    {
        public LibraryDropDownList()
        {
            InitializeComponent();
        }

        private void LibraryDropDownList_DrawItem(object sender, DrawItemEventArgs e)
        {
            if (e.Index >= 0)
            {
                LibraryListItem libItem = Items[e.Index] as LibraryListItem;
                VpxDebug.Assert(libItem != null, "LibraryDropDownList works onyl with LibraryListItems");

                e.DrawBackground();
                e.DrawFocusRectangle();

                Font font = this.Font;
                Color textcolor = e.ForeColor;

                //  Disconnected libraries and libraries without write privileges are drawn grayed out.
                if (libItem.LibraryNodeInfo.ConnectionState == LibraryConnectionState.Disconnected || !libItem.HasWritePrivilege)
                {
                    font = new Font(this.Font, FontStyle.Italic);
                    textcolor = SystemColors.GrayText;
                }

                using (Brush brush = new SolidBrush(textcolor))
                {
                    Rectangle bounds = e.Bounds;
                    using (StringFormat format = new StringFormat())
                    {
                        format.LineAlignment = StringAlignment.Center;
                        format.Alignment = StringAlignment.Near;
                        e.Graphics.DrawString(libItem.ToString(), font, brush, bounds, format);
                    }
                }
            }
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // LibraryDropDownList
            // 
            this.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawVariable;
            this.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.LibraryDropDownList_DrawItem);
            this.ResumeLayout(false);

        }
    }
}
