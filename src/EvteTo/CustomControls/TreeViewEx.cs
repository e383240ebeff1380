using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace EvteTo.CustomControls
{
   /// <summary>
   /// A tree with its own check boxes (CheckBoxesEx): each node shows one of the CheckBoxStateEx
   /// states as its state image. A click on a node's box checks or clears it, and with PropagateUp
   /// its children follow and its parent shows whether all, some or none of its children are
   /// checked. Text colour and font can be chosen per node (GetTextColor, GetTextFont), and a right
   /// click raises ShowingContextMenu and DoContextMenu.
   /// </summary>
   public class TreeViewEx : TreeView
   {
      /// <summary>
      /// The check box a node shows; the value is its state image index.
      /// </summary>
      public enum CheckBoxStateEx
      {
         NoCheckBox = 0,
         NoCheckbox = NoCheckBox,
         Unknown = NoCheckBox,
         Unchecked = 1,
         UncheckedEx = Unchecked,
         Checked = 2,
         CHECKED = Checked,
         CheckedEx = Checked,
         checkedBoxOnly = Checked,
         On = Checked,
         UncheckedDisabled = 3,
         Indeterminate = 4,
         ThirdState = Indeterminate,
         CheckedDisabled = 5
      }

      private const int STATE_COUNT = 6;

      private bool mCheckBoxesEx;
      private bool mLoading;
      private int mUpdateCount;
      private ImageList mCheckBoxImages;
      private readonly Dictionary<TreeNode, CheckBoxStateEx> mStates = new Dictionary<TreeNode, CheckBoxStateEx>();

      public event TreeContextMenuEventHandler ShowingContextMenu;

      /// <summary>
      /// A node was added to the tree (raised with FireNodeAddedEvent, see OnNodeAdded).
      /// </summary>
      public event NodeAddedEventHandler NodeAdded;

      /// <summary>
      /// The tree's font and its italic form, as the text is drawn (kept with Font).
      /// </summary>
      protected Font m_font;
      protected Font m_italicFont;

      public TreeViewEx()
      {
         DisplayMessage = string.Empty;
         MaxLengthInlineEditing = 80;
         PropagateUp = true;
         PropagateUpAsIndeterminateAndAllowParentOnlyCheck = true;
         DrawMode = TreeViewDrawMode.OwnerDrawText;
         SetFonts();
      }

      protected override void OnFontChanged(EventArgs e)
      {
         base.OnFontChanged(e);
         SetFonts();
      }

      private void SetFonts()
      {
         m_font = Font;
         m_italicFont = new Font(Font, FontStyle.Italic);
      }

      /// <summary>
      /// The node right-clicked for the context menu that is open, null when none is.
      /// </summary>
      public TreeNode ContextMenuNode { get; private set; }

      #region Designer properties

      public bool AntiAliasedText { get; set; }
      public string DisplayMessage { get; set; }
      public bool FireNodeAddedEvent { get; set; }
      public bool IsSelectionOnly { get; set; }
      public bool TopLevelContextMenu { get; set; }
      public int MaxLengthInlineEditing { get; set; }
      public bool EnableRedrawOptimizations { get; set; }

      /// <summary>
      /// A check passes to the children, and parents show the state of their children.
      /// </summary>
      public bool PropagateUp { get; set; }

      /// <summary>
      /// A parent with some children checked shows Indeterminate; when cleared, a parent shows
      /// Checked only once all its children are (a checked parent stands for its whole subtree).
      /// </summary>
      public bool PropagateUpAsIndeterminateAndAllowParentOnlyCheck { get; set; }

      /// <summary>
      /// A check the user makes raises AfterCheck also for the nodes under it (and others) whose
      /// state it changes through PropagateUp.
      /// </summary>
      public bool NotifyIndirectCheckStateChange { get; set; }

      /// <summary>
      /// A check the user makes raises AfterCheck also for the parents whose state follows their
      /// children's through PropagateUp.
      /// </summary>
      public bool NotifyGroupCheckStateChanges { get; set; }

      /// <summary>
      /// The user cannot change the check boxes.
      /// </summary>
      public bool ReadOnlyCheckBoxesEx { get; set; }

      public bool Loading
      {
         get { return mLoading; }
         set
         {
            mLoading = value;
            Cursor = value ? Cursors.WaitCursor : Cursors.Default;
         }
      }

      #endregion

      #region Check boxes

      public bool CheckBoxesEx
      {
         get { return mCheckBoxesEx; }
         set
         {
            mCheckBoxesEx = value;
            if (value && StateImageList == null)
            {
               StateImageList = CheckBoxImages;
            }
         }
      }

      private ImageList CheckBoxImages
      {
         get
         {
            if (mCheckBoxImages == null)
            {
               mCheckBoxImages = new ImageList();
               mCheckBoxImages.ImageSize = new Size(16, 16);
               for (int state = 0; state < STATE_COUNT; state++)
               {
                  mCheckBoxImages.Images.Add(DrawCheckBox((CheckBoxStateEx)state));
               }
            }
            return mCheckBoxImages;
         }
      }

      private static Bitmap DrawCheckBox(CheckBoxStateEx state)
      {
         Bitmap bitmap = new Bitmap(16, 16);
         using (Graphics g = Graphics.FromImage(bitmap))
         {
            g.Clear(Color.Transparent);
            if (state == CheckBoxStateEx.NoCheckBox)
            {
               return bitmap;
            }
            System.Windows.Forms.ButtonState look = System.Windows.Forms.ButtonState.Flat;
            if (state == CheckBoxStateEx.Checked || state == CheckBoxStateEx.CheckedDisabled)
            {
               look |= System.Windows.Forms.ButtonState.Checked;
            }
            if (state == CheckBoxStateEx.UncheckedDisabled || state == CheckBoxStateEx.CheckedDisabled)
            {
               look |= System.Windows.Forms.ButtonState.Inactive;
            }
            Rectangle box = new Rectangle(1, 1, 13, 13);
            ControlPaint.DrawCheckBox(g, box, look);
            if (state == CheckBoxStateEx.Indeterminate)
            {
               g.FillRectangle(SystemBrushes.ControlDark, Rectangle.Inflate(box, -3, -3));
            }
         }
         return bitmap;
      }

      /// <summary>
      /// Replaces the images of the check box states; returns the list used before.
      /// </summary>
      protected ImageList SetCheckBoxStateImageList(ImageList imageList)
      {
         ImageList old = StateImageList ?? CheckBoxImages;
         StateImageList = imageList;
         mCheckBoxImages = imageList;
         return old;
      }

      public CheckBoxStateEx GetCheckBoxStateEx(TreeNode node)
      {
         CheckBoxStateEx state;
         return node != null && mStates.TryGetValue(node, out state) ? state : CheckBoxStateEx.NoCheckBox;
      }

      public void SetCheckBoxStateEx(TreeNode node, CheckBoxStateEx state)
      {
         if (node == null)
         {
            return;
         }
         mStates[node] = state;
         node.StateImageIndex = (int)state;
      }

      /// <summary>
      /// Checks or clears node through SetCheckedStateForNodeAndDescendents, which trees override
      /// to follow the change (with PropagateUp, also the states of its parents).
      /// </summary>
      public void SetNodeCheckedState(TreeNode node, bool check)
      {
         if (node == null)
         {
            return;
         }
         CheckBoxStateEx state = check ? CheckBoxStateEx.Checked : CheckBoxStateEx.Unchecked;
         if (PropagateUp)
         {
            Dictionary<TreeNode, CheckBoxStateEx> before = NotifyIndirectCheckStateChange || NotifyGroupCheckStateChanges
               ? new Dictionary<TreeNode, CheckBoxStateEx>(mStates) : null;
            SetCheckedStateForNodeAndDescendents(node, state);
            UpdateParents(node.Parent);
            if (before != null)
            {
               NotifyPropagatedChanges(node, before);
            }
         }
         else
         {
            SetCheckedStateForNodeAndDescendents(node, state);
         }
      }

      /// <summary>
      /// Gives node the state (a node without a box keeps none, a disabled one takes only a
      /// disabled state) and, with PropagateUp, every node under it.
      /// </summary>
      protected virtual void SetCheckedStateForNodeAndDescendents(TreeNode node, CheckBoxStateEx state)
      {
         if (node == null)
         {
            return;
         }
         CheckBoxStateEx current = GetCheckBoxStateEx(node);
         if (current != CheckBoxStateEx.NoCheckBox && ((current != CheckBoxStateEx.UncheckedDisabled
             && current != CheckBoxStateEx.CheckedDisabled) || state == CheckBoxStateEx.UncheckedDisabled
             || state == CheckBoxStateEx.CheckedDisabled))
         {
            SetCheckBoxStateEx(node, state);
         }
         if (PropagateUp)
         {
            foreach (TreeNode child in node.Nodes)
            {
               SetCheckedStateForNodeAndDescendents(child, state);
            }
         }
      }

      /// <summary>
      /// Raises AfterCheck for the nodes other than node whose state changed since before: its
      /// parents with NotifyGroupCheckStateChanges, the others with NotifyIndirectCheckStateChange.
      /// </summary>
      private void NotifyPropagatedChanges(TreeNode node, Dictionary<TreeNode, CheckBoxStateEx> before)
      {
         List<TreeNode> changed = new List<TreeNode>();
         foreach (KeyValuePair<TreeNode, CheckBoxStateEx> entry in mStates)
         {
            CheckBoxStateEx old;
            if (entry.Key != node && (!before.TryGetValue(entry.Key, out old) || old != entry.Value))
            {
               changed.Add(entry.Key);
            }
         }
         foreach (TreeNode other in changed)
         {
            bool parent = false;
            for (TreeNode p = node.Parent; p != null && !parent; p = p.Parent)
            {
               parent = p == other;
            }
            if (parent ? NotifyGroupCheckStateChanges : NotifyIndirectCheckStateChange)
            {
               OnAfterCheck(new TreeViewEventArgs(other, TreeViewAction.Unknown));
            }
         }
      }

      private void UpdateParents(TreeNode parent)
      {
         while (parent != null && GetCheckBoxStateEx(parent) != CheckBoxStateEx.NoCheckBox)
         {
            int total = 0, checkedCount = 0, partial = 0;
            foreach (TreeNode child in parent.Nodes)
            {
               CheckBoxStateEx s = GetCheckBoxStateEx(child);
               if (s == CheckBoxStateEx.NoCheckBox)
               {
                  continue;
               }
               total++;
               if (s == CheckBoxStateEx.Checked || s == CheckBoxStateEx.CheckedDisabled)
               {
                  checkedCount++;
               }
               else if (s == CheckBoxStateEx.Indeterminate)
               {
                  partial++;
               }
            }
            if (total == 0)
            {
               break;
            }
            CheckBoxStateEx state;
            if (checkedCount == total)
            {
               state = CheckBoxStateEx.Checked;
            }
            else if (checkedCount == 0 && partial == 0)
            {
               state = CheckBoxStateEx.Unchecked;
            }
            else
            {
               state = PropagateUpAsIndeterminateAndAllowParentOnlyCheck ? CheckBoxStateEx.Indeterminate : CheckBoxStateEx.Unchecked;
            }
            SetCheckBoxStateEx(parent, state);
            parent = parent.Parent;
         }
      }

      /// <summary>
      /// Tells the tree that its owner added node (with its Tag) to it: with CheckBoxesEx the node
      /// gets an unchecked box, and with FireNodeAddedEvent NodeAdded is raised, before the
      /// node's children are added.
      /// </summary>
      public void OnNodeAdded(TreeNode node)
      {
         if (mCheckBoxesEx && !mStates.ContainsKey(node))
         {
            SetCheckBoxStateEx(node, CheckBoxStateEx.Unchecked);
         }
         if (FireNodeAddedEvent && NodeAdded != null)
         {
            NodeAdded(this, new NodeAddedEventArgs(node));
         }
      }

      /// <summary>
      /// Adds a node with text and image imageIndex to collection, with a check box checked
      /// or not.
      /// </summary>
      public TreeNode AddCheckedTreeNode(TreeNodeCollection collection, string text, int imageIndex, bool check)
      {
         TreeNode node = new TreeNode(text, imageIndex, imageIndex);
         collection.Add(node);
         SetCheckBoxStateEx(node, check ? CheckBoxStateEx.Checked : CheckBoxStateEx.Unchecked);
         return node;
      }

      protected override void OnNodeMouseClick(TreeNodeMouseClickEventArgs e)
      {
         base.OnNodeMouseClick(e);
         if (!mCheckBoxesEx || ReadOnlyCheckBoxesEx || e.Button != MouseButtons.Left)
         {
            return;
         }
         TreeViewHitTestInfo hit = HitTest(e.Location);
         if (hit.Location != TreeViewHitTestLocations.StateImage)
         {
            return;
         }
         CheckBoxStateEx state = GetCheckBoxStateEx(e.Node);
         if (state == CheckBoxStateEx.NoCheckBox || state == CheckBoxStateEx.UncheckedDisabled
             || state == CheckBoxStateEx.CheckedDisabled)
         {
            return;
         }
         TreeViewCancelEventArgs before = new TreeViewCancelEventArgs(e.Node, false, TreeViewAction.ByMouse);
         OnBeforeCheck(before);
         if (before.Cancel)
         {
            return;
         }
         SetNodeCheckedState(e.Node, state != CheckBoxStateEx.Checked);
         OnAfterCheck(new TreeViewEventArgs(e.Node, TreeViewAction.ByMouse));
      }

      #endregion

      #region Drawing

      /// <summary>
      /// Colour of the text of node.
      /// </summary>
      protected virtual Color GetTextColor(TreeNode node)
      {
         return node.ForeColor.IsEmpty ? ForeColor : node.ForeColor;
      }

      /// <summary>
      /// Font of the text of node.
      /// </summary>
      protected virtual Font GetTextFont(TreeNode node)
      {
         return node.NodeFont ?? Font;
      }

      /// <summary>
      /// Colour behind the nodes.
      /// </summary>
      protected virtual Color GetBackgroundColor()
      {
         return BackColor;
      }

      protected override void OnDrawNode(DrawTreeNodeEventArgs e)
      {
         base.OnDrawNode(e);
         if (e.Bounds.IsEmpty)
         {
            return;
         }
         bool selected = (e.State & TreeNodeStates.Selected) != 0;
         Color back = selected ? (Focused ? SystemColors.Highlight : SystemColors.ControlLight) : GetBackgroundColor();
         Color fore = selected && Focused ? SystemColors.HighlightText : GetTextColor(e.Node);
         using (Brush brush = new SolidBrush(back))
         {
            e.Graphics.FillRectangle(brush, e.Bounds);
         }
         TextRenderer.DrawText(e.Graphics, e.Node.Text, GetTextFont(e.Node), e.Bounds, fore,
                               TextFormatFlags.VerticalCenter | TextFormatFlags.Left | TextFormatFlags.NoPrefix);
      }

      #endregion

      #region Drag and drop

      private readonly System.Collections.ArrayList mDragObjects = new System.Collections.ArrayList();
      private TreeNode mMouseDownNode;

      /// <summary>
      /// The objects being dragged: emptied when a drag starts, filled by the tree's owner (the
      /// ItemDrag handler) with the objects the dragged nodes stand for.
      /// </summary>
      public System.Collections.ArrayList DragObjects
      {
         get { return mDragObjects; }
      }

      protected override void OnMouseDown(MouseEventArgs e)
      {
         mMouseDownNode = GetNodeAt(e.Location);
         base.OnMouseDown(e);
      }

      /// <summary>
      /// The node dragged is the one the button went down on: Mono names the node under the
      /// pointer once it has moved far enough, which may be another the pointer passed over.
      /// </summary>
      protected override void OnItemDrag(ItemDragEventArgs e)
      {
         mDragObjects.Clear();
         base.OnItemDrag(mMouseDownNode != null ? new ItemDragEventArgs(e.Button, mMouseDownNode) : e);
      }

      #endregion

      #region Context menu

      /// <summary>
      /// Shows the menu for node at pt (client coordinates); trees with menus override it.
      /// </summary>
      protected virtual void DoContextMenu(TreeNode node, Point pt)
      {
      }

      protected override void OnMouseUp(MouseEventArgs e)
      {
         base.OnMouseUp(e);
         if (e.Button != MouseButtons.Right)
         {
            return;
         }
         TreeNode node = GetNodeAt(e.Location);
         if (node != null)
         {
            SelectedNode = node;
         }
         ContextMenuNode = node;
         if (ShowingContextMenu != null)
         {
            ShowingContextMenu(this, new TreeContextMenuEventArgs(node, PointToScreen(e.Location)));
         }
         if (node != null)
         {
            DoContextMenu(node, e.Location);
         }
      }

      /// <summary>
      /// The context menu of the tree closed; the tree is repainted.
      /// </summary>
      public void OnContexMenuClosed(object sender, ToolStripDropDownClosedEventArgs e)
      {
         ContextMenuNode = null;
         Invalidate();
      }

      #endregion

      #region Updates

      /// <summary>
      /// Suspends drawing; calls nest with DoEndUpdate.
      /// </summary>
      public void DoBeginUpdate()
      {
         if (mUpdateCount++ == 0)
         {
            BeginUpdate();
         }
      }

      public void DoEndUpdate()
      {
         if (mUpdateCount > 0 && --mUpdateCount == 0)
         {
            EndUpdate();
         }
      }

      /// <summary>
      /// Repaints the tree once the messages waiting have been handled.
      /// </summary>
      public void PostRefresh()
      {
         if (IsHandleCreated)
         {
            BeginInvoke((MethodInvoker)Refresh);
         }
         else
         {
            Refresh();
         }
      }

      /// <summary>
      /// Selects node once the messages waiting have been handled.
      /// </summary>
      public void PostSelectNode(TreeNode node)
      {
         if (IsHandleCreated)
         {
            BeginInvoke((MethodInvoker)delegate { SelectedNode = node; });
         }
         else
         {
            SelectedNode = node;
         }
      }

      #endregion
   }
}
