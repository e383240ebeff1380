using System.Collections.Generic;
using System.Windows.Forms;
using EvteTo.CustomControls;
using Xunit;
using CheckBoxStateEx = EvteTo.CustomControls.TreeViewEx.CheckBoxStateEx;

namespace VpxClient.Tests.Controls
{
    /// <summary>
    /// The check box tree as the datastore cluster wizard's hosts and clusters page uses it: the
    /// nodes its owner adds get a box and are announced, and parents follow their children; and a
    /// node dragged, as in the inventory tree.
    /// </summary>
    public class TreeViewExTests
    {
        [Fact]
        public void NodesTheOwnerAddsGetABoxAndParentChangesAreNotifiedOnlyWhenAsked()
        {
            TreeViewEx tree = new TreeViewEx { CheckBoxesEx = true, FireNodeAddedEvent = true };
            List<TreeNode> added = new List<TreeNode>();
            tree.NodeAdded += (sender, e) => added.Add(e.Node);
            TreeNode cluster = new TreeNode("cluster");
            tree.Nodes.Add(cluster);
            tree.OnNodeAdded(cluster);
            TreeNode host = new TreeNode("host");
            cluster.Nodes.Add(host);
            tree.OnNodeAdded(host);

            Assert.Equal(new[] { cluster, host }, added);
            Assert.Equal(CheckBoxStateEx.Unchecked, tree.GetCheckBoxStateEx(host));

            List<TreeNode> notified = new List<TreeNode>();
            tree.AfterCheck += (sender, e) => notified.Add(e.Node);
            tree.SetNodeCheckedState(host, true);
            Assert.Equal(CheckBoxStateEx.Checked, tree.GetCheckBoxStateEx(cluster));
            Assert.Empty(notified);

            tree.NotifyGroupCheckStateChanges = true;
            tree.SetNodeCheckedState(host, false);
            Assert.Equal(CheckBoxStateEx.Unchecked, tree.GetCheckBoxStateEx(cluster));
            Assert.Equal(new[] { cluster }, notified);

            // Without propagation a check stays on the node touched.
            tree.PropagateUp = false;
            tree.SetNodeCheckedState(host, true);
            Assert.Equal(CheckBoxStateEx.Unchecked, tree.GetCheckBoxStateEx(cluster));
        }

        sealed class MouseTree : TreeViewEx
        {
            public void Mouse(bool down, TreeNode over)
            {
                var e = new MouseEventArgs(MouseButtons.Left, down ? 1 : 0, over.Bounds.X + 2, over.Bounds.Y + over.Bounds.Height / 2, 0);
                if (down) OnMouseDown(e); else OnMouseMove(e);
            }
        }

        [Fact]
        public void ADragIsOfTheNodeTheButtonWentDownOnNotOfOneThePointerPassed()
        {
            // An inventory tree after web-01 went into App-01: build-01 dragged up to App-01, its
            // first move passing over web-01.
            using (Form form = new Form())
            {
                MouseTree tree = new MouseTree { Dock = DockStyle.Fill };
                form.Controls.Add(tree);
                TreeNode app = tree.Nodes.Add("App-01");
                TreeNode web = app.Nodes.Add("web-01");
                TreeNode build = tree.Nodes.Add("build-01");
                app.Expand();
                form.Show();
                object dragged = null;
                tree.ItemDrag += (sender, e) => dragged = e.Item;

                tree.Mouse(true, build);
                tree.Mouse(false, web);
                Assert.Same(build, dragged);
            }
        }
    }
}
