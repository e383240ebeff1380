/*
 * A coloured BaseControl whose centred label shows the Suid of the first ManagedEntity in its
 * assigned context. The colour comes from the constructor and is Aquamarine by default.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QuabeVia;
using Vmomi;

namespace VpxClient.VimComponents.Controls
{
   public partial class ColorView : BaseControl
   {
      public ColorView()
      {
         InitializeComponent();
         this.BackColor = Color.Aquamarine;
      }

      public ColorView(Color color)
      {
         InitializeComponent();
         this.BackColor = color;
      }

      public override EvteTo.Vim.Ui.Framework.VimContext VimContext
      {
         get
         {
            return base.VimContext;
         }
         set
         {
            // The base stores the value first, so the checks below read the new context back
            // through the getter.
            base.VimContext = value;
            if( null != VimContext && null != VimContext.Data )
            {
               // Values is cast to Array, so it must be an array at run time; the scan stops at
               // the first ManagedEntity and leaves the label text unchanged if there is none.
               foreach( object aValue in (Array)VimContext.Data.Values )
               {
                  if( aValue is ManagedEntity )
                  {
                     mLabelSuid.Text = ( (ManagedEntity)aValue ).Suid;
                     break;
                  }
               }
            }
         }
      }
   }
}
