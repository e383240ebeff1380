/*
 * Declares a property view that holds a list of base property views, the contained one and the
 * active ViewID.
 */
using System.Collections.Generic;
using EvteTo.Vim.Ui.Framework;
using EvteTo.CustomControls;

namespace VpxClient {
   public interface VimPropView : VimViewData {
      List<VimPropViewBase> PropViewBases {
         get;
      }

      VimPropViewBase ContainedView {
         get;
      }

      ViewID ActiveViewID {
         get;
      }
   }
}
