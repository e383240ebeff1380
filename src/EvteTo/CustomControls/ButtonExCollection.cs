/*
 * Keeps an ordered list of ButtonEx. When it is built with an owning ViewEx, it passes every
 * button added or removed to that view through AttachButton and DetachButton. Without an owner it
 * is a plain list.
 */
using System.Collections;
using System.Collections.Generic;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// The buttons of a view's toolbar, in their order. Adding a button to a view's collection
   /// makes the view receive its clicks.
   /// </summary>
   public class ButtonExCollection : IEnumerable<ButtonEx>
   {
      private readonly List<ButtonEx> mButtons = new List<ButtonEx>();
      private readonly ViewEx mOwner;

      public ButtonExCollection()
      {
      }

      public ButtonExCollection(ViewEx owner)
      {
         mOwner = owner;
      }

      public ButtonEx this[int index]
      {
         get { return mButtons[index]; }
      }

      public int Count
      {
         get { return mButtons.Count; }
      }

      /// <summary>
      /// Returns the new button's index. The list accepts duplicates, and each Add of the same
      /// button attaches it again.
      /// </summary>
      public int Add(ButtonEx button)
      {
         mButtons.Add(button);
         if (mOwner != null)
         {
            mOwner.AttachButton(button);
         }
         return mButtons.Count - 1;
      }

      public void Remove(ButtonEx button)
      {
         // Detaches only when a button was actually found and removed, which is its first
         // occurrence.
         if (mButtons.Remove(button) && mOwner != null)
         {
            mOwner.DetachButton(button);
         }
      }

      public bool Contains(ButtonEx button)
      {
         return mButtons.Contains(button);
      }

      public int IndexOf(ButtonEx button)
      {
         return mButtons.IndexOf(button);
      }

      public void Clear()
      {
         // Iterates over a copy because Remove changes the list, and each button is detached on
         // the way.
         foreach (ButtonEx button in mButtons.ToArray())
         {
            Remove(button);
         }
      }

      public IEnumerator<ButtonEx> GetEnumerator()
      {
         return mButtons.GetEnumerator();
      }

      IEnumerator IEnumerable.GetEnumerator()
      {
         return mButtons.GetEnumerator();
      }
   }
}
