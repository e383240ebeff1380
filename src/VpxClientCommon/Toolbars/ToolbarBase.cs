using System.Collections.Generic;
using System.Drawing;
using EvteTo.CustomControls;
using QuabeVia;
using QuabeVia.Utils;

namespace VpxClientCommon.Toolbars
{
   /// <summary>
   /// A toolbar: a row of buttons, each known by its id and showing an image of the client's image
   /// table; a separator follows the button it is added after. A button may stand for a server
   /// method (it is disabled while the method is disabled on the toolbar's object). The buttons a
   /// user may not use are disabled by DisableNoPrivilegeButtons, which the toolbars override.
   /// </summary>
   public class ToolbarBase : ViewData, EvteTo.Vim.Ui.Framework.VimToolBar
   {
      private static readonly ImageResourceRepository sImages =
         new ImageResourceRepository("VpxClient.images", typeof(ToolbarBase).Assembly);

      private readonly Dictionary<ButtonEx, MethodName> mButtonMethods = new Dictionary<ButtonEx, MethodName>();
      private bool mAutoSizeToFitWidth;

      public ToolbarBase()
      {
         AutoArrangeButtons = true;
      }

      /// <summary>
      /// The toolbar is as wide as its buttons.
      /// </summary>
      public bool AutoSizeToFitWidth
      {
         get { return mAutoSizeToFitWidth; }
         set
         {
            mAutoSizeToFitWidth = value;
            FitWidth();
         }
      }

      #region Buttons

      public ButtonEx AddButton(string id, string text, string tooltip, string image)
      {
         return InsertButton(id, text, tooltip, image, Buttons.Count, 0, ButtonStyle.Normal);
      }

      public ButtonEx AddButton(string id, string text, string tooltip, string image, ButtonStyle style)
      {
         return InsertButton(id, text, tooltip, image, Buttons.Count, 0, style);
      }

      /// <summary>
      /// A button that calls method of the toolbar's object.
      /// </summary>
      public ButtonEx AddButton(string id, string text, string tooltip, string image, MethodName method)
      {
         ButtonEx button = AddButton(id, text, tooltip, image);
         mButtonMethods[button] = method;
         return button;
      }

      /// <summary>
      /// A button placed at index among the buttons, in the group groupId.
      /// </summary>
      public ButtonEx InsertButton(string id, string text, string tooltip, string image, int index, int groupId, ButtonStyle style)
      {
         ButtonEx button = new ButtonEx();
         button.Name = id;
         button.ID = id;
         button.Text = text;
         button.Tooltip = tooltip;
         button.ImageResid = image;
         button.GroupID = groupId;
         button.Style = style;
         button.AutoSize = true;
         if (!string.IsNullOrEmpty(image))
         {
            button.BackgroundImageEx = sImages.GetImage(image) as Bitmap;
         }
         List<ButtonEx> order = new List<ButtonEx>(Buttons);
         index = System.Math.Max(0, System.Math.Min(index, order.Count));
         order.Insert(index, button);
         Buttons.Clear();
         foreach (ButtonEx each in order)
         {
            Buttons.Add(each);
         }
         Controls.Add(button);
         SetButtonsTooltip(button);
         Arrange();
         return button;
      }

      public void RemoveButton(ButtonEx button)
      {
         if (button == null)
         {
            return;
         }
         Buttons.Remove(button);
         Controls.Remove(button);
         mButtonMethods.Remove(button);
         button.Dispose();
         Arrange();
      }

      /// <summary>
      /// The button whose id is id, or null.
      /// </summary>
      public ButtonEx GetButton(string id)
      {
         foreach (ButtonEx button in Buttons)
         {
            if (button.ID == id)
            {
               return button;
            }
         }
         return null;
      }

      /// <summary>
      /// A separator after the last button.
      /// </summary>
      public void AddSeparator()
      {
         if (Buttons.Count > 0)
         {
            Buttons[Buttons.Count - 1].HasSeparator = true;
            Arrange();
         }
      }

      /// <summary>
      /// Removes the last separator.
      /// </summary>
      public void RemoveSeparator()
      {
         for (int i = Buttons.Count - 1; i >= 0; i--)
         {
            if (Buttons[i].HasSeparator)
            {
               Buttons[i].HasSeparator = false;
               Arrange();
               return;
            }
         }
      }

      public static EvteTo.CustomControls.ButtonState GetButtonState(bool enabled)
      {
         return enabled ? EvteTo.CustomControls.ButtonState.Normal : EvteTo.CustomControls.ButtonState.Disabled;
      }

      public void ChangeButtonState(string id, EvteTo.CustomControls.ButtonState state)
      {
         ButtonEx button = GetButton(id);
         if (button != null)
         {
            button.State = state;
         }
      }

      /// <summary>
      /// The method a button calls, or null.
      /// </summary>
      protected MethodName MethodOf(ButtonEx button)
      {
         MethodName method;
         return mButtonMethods.TryGetValue(button, out method) ? method : null;
      }

      protected IEnumerable<KeyValuePair<ButtonEx, MethodName>> MethodButtons
      {
         get { return mButtonMethods; }
      }

      private void Arrange()
      {
         DoAutoArrangeButtons();
         RecalcSize(0);
         FitWidth();
      }

      private void FitWidth()
      {
         if (!mAutoSizeToFitWidth)
         {
            return;
         }
         int right = 0;
         foreach (ButtonEx button in Buttons)
         {
            if (button.Visible || button.Parent == null || !button.Parent.Visible)
            {
               right = System.Math.Max(right, button.Right);
            }
         }
         Width = right + ButtonsStartPosition.X;
      }

      #endregion

      /// <summary>
      /// Disables the buttons the user may not use on the toolbar's object; the toolbars override
      /// it.
      /// </summary>
      public virtual void DisableNoPrivilegeButtons()
      {
      }

      protected override void SetObject(ManagedObject obj)
      {
         base.SetObject(obj);
         if (obj != null)
         {
            DisableNoPrivilegeButtons();
         }
      }
   }
}
