namespace VpxClient.Maps
{
   using System.Windows.Forms;

   using QuabeVia;

   using VpxClientCommon;

   using VpxClientGraphics.Maps;

   /// <summary>
   /// Holds the map a view shows (CurrentMap; one is made when there is none) and decides which
   /// entities are on it. Given an inventory tree with check boxes (InitManager, the Maps view),
   /// the map follows the tree: a checked entity is on the map, unless a checked container above
   /// it already brings it. As a tab of an entity's properties, the map shows that entity.
   /// </summary>
   public class GraphManagerView : ViewData
   {
      private InventoryMapView mCurrentMap;
      private CheckboxNavView mNavView;

      public InventoryMapView CurrentMap
      {
         get { return mCurrentMap; }
         set
         {
            if (mCurrentMap == value)
            {
               return;
            }
            if (mCurrentMap != null)
            {
               Controls.Remove(mCurrentMap);
            }
            mCurrentMap = value;
            if (mCurrentMap != null)
            {
               mCurrentMap.Dock = DockStyle.Fill;
               Controls.Add(mCurrentMap);
            }
         }
      }

      private InventoryMapView Map
      {
         get
         {
            if (mCurrentMap == null)
            {
               CurrentMap = new InventoryMapView();
            }
            return mCurrentMap;
         }
      }

      /// <summary>
      /// From now on the map follows the check boxes of navView's tree.
      /// </summary>
      public void InitManager(CheckboxNavView navView)
      {
         mNavView = navView;
         RefreshCurrentMap();
      }

      /// <summary>
      /// An entity checked (add) or cleared on the tree. One under a checked ancestor is already
      /// on the map with it, so checking it adds nothing.
      /// </summary>
      public void AddRemoveEntity(ManagedObject mo, bool add, bool anyAncestorChecked, bool isParentChecked)
      {
         bool covered = anyAncestorChecked || isParentChecked;
         if (add)
         {
            if (!covered)
            {
               Map.AddEntity(mo);
            }
         }
         else
         {
            Map.RemoveEntity(mo);
         }
      }

      /// <summary>
      /// Puts on the map again what the tree has checked (or the view's entity, without a tree).
      /// </summary>
      public void RefreshCurrentMap()
      {
         InventoryMapView map = Map;
         map.ClearEntities();
         if (mNavView != null)
         {
            AddChecked(mNavView.NavTree.Nodes, map);
         }
         else if (ManagedObject != null)
         {
            map.AddEntity(ManagedObject);
         }
         map.Invalidate();
      }

      /// <summary>
      /// The topmost checked nodes: a checked node's children come with it.
      /// </summary>
      private void AddChecked(TreeNodeCollection nodes, InventoryMapView map)
      {
         foreach (TreeNode node in nodes)
         {
            ManagedObject mo = NavViewUtils.ToManagedObject(node);
            if (mo != null && mNavView.NavTree.GetCheckBoxStateEx(node) == EvteTo.CustomControls.TreeViewEx.CheckBoxStateEx.Checked)
            {
               map.AddEntity(mo);
            }
            else
            {
               AddChecked(node.Nodes, map);
            }
         }
      }

      protected override void SetObject(ManagedObject obj)
      {
         base.SetObject(obj);
         if (mNavView == null)
         {
            RefreshCurrentMap();
         }
      }
   }
}
