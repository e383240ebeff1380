/*
 * Shows a vertical stack of clickable commands. The nested collection and each CommandListItem
 * call LayoutItems on every change. LayoutItems throws away all child controls and rebuilds a
 * LinkLabel for each visible command, adding a PictureBox when the image index is valid, then sets
 * the height to fit. Each link's click handler passes its own item to ItemClicked.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// A column of command links, each with an image of ImageList; a click on an enabled command
   /// raises ItemClicked.
   /// </summary>
   public class CommandList : UserControl
   {
      public delegate void CommandListItemClickedEventHandler(object sender, CommandListItem item);

      /// <summary>
      /// The commands of a CommandList.
      /// </summary>
      public class CommandListItemCollection : IEnumerable<CommandListItem>
      {
         private readonly List<CommandListItem> mItems = new List<CommandListItem>();
         private readonly CommandList mOwner;

         internal CommandListItemCollection(CommandList owner)
         {
            mOwner = owner;
         }

         public CommandListItem this[int index]
         {
            get { return mItems[index]; }
         }

         public int Count
         {
            get { return mItems.Count; }
         }

         public CommandListItem Add(CommandListItem item)
         {
            // The owner is set before the layout so that later property changes of the item re-lay
            // out this list.
            item.Owner = mOwner;
            mItems.Add(item);
            mOwner.LayoutItems();
            return item;
         }

         public CommandListItem Add(string text, int imageIndex, object tag)
         {
            return Add(new CommandListItem(text, imageIndex, tag));
         }

         public void Remove(CommandListItem item)
         {
            if (mItems.Remove(item))
            {
               item.Owner = null;
               mOwner.LayoutItems();
            }
         }

         public void Clear()
         {
            // Owners are cleared first so that the removed items no longer trigger a layout of
            // this list.
            foreach (CommandListItem item in mItems)
            {
               item.Owner = null;
            }
            mItems.Clear();
            mOwner.LayoutItems();
         }

         public IEnumerator<CommandListItem> GetEnumerator()
         {
            return mItems.GetEnumerator();
         }

         IEnumerator IEnumerable.GetEnumerator()
         {
            return mItems.GetEnumerator();
         }
      }

      private const int ITEM_GAP = 4;
      private readonly CommandListItemCollection mItems;
      private ImageList mImageList;

      public event CommandListItemClickedEventHandler ItemClicked;

      public CommandList()
      {
         mItems = new CommandListItemCollection(this);
      }

      public CommandListItemCollection Items
      {
         get { return mItems; }
      }

      public ImageList ImageList
      {
         get { return mImageList; }
         set
         {
            mImageList = value;
            LayoutItems();
         }
      }

      /// <summary>
      /// Builds one link per shown command, top to bottom, and fits the height to them.
      /// </summary>
      public void LayoutItems()
      {
         SuspendLayout();
         // Iterates over a copy because removing from Controls changes the collection being
         // walked. The old controls are disposed because a new set is built on every call.
         foreach (Control control in new ArrayList(Controls))
         {
            Controls.Remove(control);
            control.Dispose();
         }
         int y = ITEM_GAP;
         foreach (CommandListItem item in mItems)
         {
            if (!item.Visible)
            {
               continue;
            }
            LinkLabel link = new LinkLabel();
            link.AutoSize = true;
            link.Text = item.Text;
            // A command is clickable only when both it and the whole list are enabled;
            // OnEnabledChanged rebuilds the links to pick up the list's state.
            link.Enabled = item.Enabled && Enabled;
            link.Tag = item;
            int x = ITEM_GAP;
            // An image index that is negative or past the end of the list leaves the link at x 4
            // with no image.
            if (mImageList != null && item.ImageIndex >= 0 && item.ImageIndex < mImageList.Images.Count)
            {
               // The image stands beside the link: Mono's link label cuts the text that it draws
               // away from its left edge (behind a padding or an image).
               PictureBox image = new PictureBox();
               image.Image = mImageList.Images[item.ImageIndex];
               image.Bounds = new Rectangle(new Point(x, y), mImageList.ImageSize);
               Controls.Add(image);
               x += mImageList.ImageSize.Width + 4;
            }
            link.Location = new Point(x, y);
            // Each link's handler captures its own variable, so a click reports the command of
            // that link.
            CommandListItem clicked = item;
            link.LinkClicked += delegate
            {
               if (ItemClicked != null)
               {
                  ItemClicked(this, clicked);
               }
            };
            Controls.Add(link);
            // Each row is as tall as the larger of the link and the image list's image height,
            // even when it has no image, plus the gap. Example: with links 17 px high and images
            // 16 px, rows start at 4 and 25 and Height ends at 46. An empty list gives Height 4.
            y += Math.Max(link.Height, mImageList != null ? mImageList.ImageSize.Height : 0) + ITEM_GAP;
         }
         Height = y;
         ResumeLayout();
         Invalidate();
      }

      protected override void OnEnabledChanged(EventArgs e)
      {
         base.OnEnabledChanged(e);
         LayoutItems();
      }
   }
}
