using System;
using System.Collections.Generic;
using Vmomi;

namespace VpxClientCommon.DatastoreBrowserClient
{
   /// <summary>
   /// The datastore entries the user copied or cut in a datastore browser, for pasting into
   /// another folder (of any browser window); one for the program (Instance). The file
   /// operations report through it when they have changed a folder, so that every browser
   /// showing that folder reads it again.
   /// </summary>
   public class DatastoreBrowserClipboard
   {
      public enum ItemType
      {
         FILE,
         FOLDER,
         VM_DISK
      }

      public enum OperationType
      {
         Copy,
         Cut,
         /// <summary>
         /// A copy to or from an image library.
         /// </summary>
         LibraryOp
      }

      /// <summary>
      /// An entry on the clipboard: its datacenter, datastore path and kind.
      /// </summary>
      public class Item
      {
         public readonly Datacenter Datacenter;
         public readonly string Path;
         public readonly ItemType Type;

         public Item(Datacenter datacenter, string path, ItemType type)
         {
            Datacenter = datacenter;
            Path = path;
            Type = type;
         }
      }

      public delegate void FolderChangedHandler(string folderPath);

      private static readonly DatastoreBrowserClipboard sInstance = new DatastoreBrowserClipboard();

      private readonly List<Item> mItems = new List<Item>();
      private OperationType mOperation = OperationType.Copy;

      /// <summary>
      /// Raised when the clipboard's entries change.
      /// </summary>
      public event EventHandler Changed;

      /// <summary>
      /// Raised when an operation has changed a datastore folder (given by its path).
      /// </summary>
      public event FolderChangedHandler FolderChanged;

      public static DatastoreBrowserClipboard Instance
      {
         get { return sInstance; }
      }

      public IList<Item> Items
      {
         get { return mItems.AsReadOnly(); }
      }

      public OperationType Operation
      {
         get { return mOperation; }
      }

      public bool IsEmpty
      {
         get { return mItems.Count == 0; }
      }

      /// <summary>
      /// Puts the entries on the clipboard, for a copy or a move at the next paste.
      /// </summary>
      public void Set(IEnumerable<Item> items, OperationType operation)
      {
         mItems.Clear();
         mItems.AddRange(items);
         mOperation = operation;
         OnChanged();
      }

      public void Clear()
      {
         mItems.Clear();
         OnChanged();
      }

      /// <summary>
      /// Tells the browsers that the folder's entries have changed.
      /// </summary>
      public void NotifyFolderChanged(string folderPath)
      {
         FolderChangedHandler h = FolderChanged;
         if (h != null)
         {
            h(folderPath);
         }
      }

      private void OnChanged()
      {
         EventHandler h = Changed;
         if (h != null)
         {
            h(this, EventArgs.Empty);
         }
      }
   }
}
