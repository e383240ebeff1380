/*
 * Lets the user choose which of a set of candidate objects are members: a drop-down lists the
 * non-members, a list box shows the members, and Add and Remove buttons move the selected object
 * between them. SetMembers loads every candidate and marks as existing each one whose ToString
 * matches a given name. Each click then changes the state of one Item and leaves the source data
 * alone. UpdateAll rebinds both controls from the item states after every change, and Added and
 * Removed report only the net changes since the last SetMembers. Callers get a typed wrapper from
 * Create, not the control itself.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using QuabeVia.Utils;

namespace VpxClient.Host.UsersGroups.Forms
{
    /// <summary>
    /// Keeps all candidates in one list of Item objects; which control shows an item depends only
    /// on the item's state.
    /// </summary>
    public class MembershipList : UserControl
    {
        /// <summary>
        /// Exposes the untyped control through IMembershipList&lt;T&gt; and casts values back to T
        /// on the way out; the casts hold because SetMembers only ever receives an
        /// ICollection&lt;T&gt;.
        /// </summary>
        private class MembershipListImpl<T> : IMembershipList<T> where T : class
        {
            /// <summary>
            /// Each wrapper creates and owns one control; Control hands it out for placing on a
            /// form.
            /// </summary>
            private MembershipList _list;

            public MembershipListImpl()
            {
                _list = new MembershipList();
            }

            public Control Control
            {
                get
                {
                    return _list;
                }
            }

            public void SetMembers(ICollection<T> all, ICollection<String> memberNames)
            {
                _list.SetMembers((System.Collections.IEnumerable)all, memberNames);
            }

            public IEnumerable<T> Added
            {
                get
                {
                    foreach (Object obj in _list.Added)
                        yield return (T)obj;
                }
            }

            public IEnumerable<T> Removed
            {
                get
                {
                    foreach (Object obj in _list.Removed)
                        yield return (T)obj;
                }
            }
            /// <summary>
            /// Read-only mode uses the enabled state of the drop-down as its only flag;
            /// UpdateButtons reads that same flag, so disabling the drop-down also disables both
            /// buttons.
            /// </summary>
            public bool ReadOnly
            {
                get
                {
                    return !_list.mCombAdd.Enabled;
                }
                set
                {
                    Boolean enabled = !value;

                    _list.mCombAdd.Enabled = enabled;
                    _list.UpdateButtons();
                }
            }
            public string Prompt
            {
                get
                {
                    return _list.mLabelAdd.Text;
                }
                set
                {
                    _list.mLabelAdd.Text = value;
                }
            }
            /// <summary>
            /// Changes the text of the placeholder entry shown first in the drop-down.
            /// </summary>
            public string SelectPrompt
            {
                get
                {
                    return _list._selectItem.SelectLabel;
                }
                set
                {
                    _list._selectItem.SelectLabel = value;
                }
            }
        }

        /// <summary>
        /// The name is set on the inner control so that it can be found in its parent's control
        /// collection.
        /// </summary>
        public static IMembershipList<T> Create<T>(string controlName) where T : class
        {
            IMembershipList<T> iml = new MembershipListImpl<T>();

            iml.Control.Name = controlName;

            return iml;
        }

        /// <summary>
        /// The values are distinct bits so that GetItems can test several states with one mask.
        /// None is 1, not 0, because an AND with 0 could never select the None items.
        /// </summary>
        private enum ItemState
        {
            None = 1,
            Existing = 2,
            Added = 4,
            Removed = 8,
        }

        /// <summary>
        /// Pairs one candidate object with its membership state; the placeholder entry is an Item
        /// too.
        /// </summary>
        private class Item
        {
            private object _value;
            private ItemState _state = ItemState.None;

            public Item(Object value, ItemState initialState)
            {
                if (value == null)
                    throw new ArgumentNullException("value");

                _value = value;
                _state = initialState;
            }

            /// <summary>
            /// Only the placeholder Item uses this; for any value that is not a string the getter
            /// returns null.
            /// </summary>
            internal string SelectLabel
            {
                get
                {
                    return _value as string;
                }
                set
                {
                    _value = value;
                }
            }

            public ItemState State
            {
                get
                {
                    return _state;
                }
            }

            public object Value
            {
                get
                {
                    return _value;
                }
            }

            public override string ToString()
            {
                return Value.ToString();
            }

            /// <summary>
            /// Adding a removed original member returns it to Existing, so undoing a removal leaves
            /// no pending change; adding twice has no effect.
            /// </summary>
            public void Add()
            {
                switch (_state)
                {
                    case ItemState.None:
                        _state = ItemState.Added;
                        break;
                    case ItemState.Removed:
                        _state = ItemState.Existing;
                        break;
                    case ItemState.Existing:
                    case ItemState.Added:
                        break;
                    default:
                        VpxDebug.Assert(false, "Unexpected state - " + _state);
                        break;
                }
            }

            /// <summary>
            /// The reverse of Add: removing an item that was only just added returns it to None
            /// instead of marking it Removed.
            /// </summary>
            public void Remove()
            {
                switch (_state)
                {
                    case ItemState.Existing:
                        _state = ItemState.Removed;
                        break;
                    case ItemState.Added:
                        _state = ItemState.None;
                        break;
                    case ItemState.None:
                    case ItemState.Removed:
                        break;
                    default:
                        VpxDebug.Assert(false, "Unexpected state - " + _state);
                        break;
                }

            }
        }

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.ComboBox mCombAdd;
        private System.Windows.Forms.ListBox mList;
        private System.Windows.Forms.TableLayoutPanel staticContent;
        private System.Windows.Forms.Label mLabelAdd;
        private System.Windows.Forms.Button mButtonRemove;
        private System.Windows.Forms.Button mButtonAdd;

        /// <summary>
        /// Always shown first in a non-empty drop-down, so index 0 in the drop-down never means a
        /// real candidate.
        /// </summary>
        private Item _selectItem = new Item("-- [Select] --", ItemState.Existing);
        private List<Item> _items = new List<Item>();

        public MembershipList()
        {
            InitializeComponent();
            UpdateAll();
        }

        /// <summary>
        /// Matching is by ToString, so candidates are compared with member names as text; null or
        /// empty names are skipped and duplicates collapse in the set. Null candidates are dropped.
        /// The item list is replaced outright, so any pending adds or removes are discarded.
        /// </summary>
        private void SetMembers(System.Collections.IEnumerable all, System.Collections.Generic.ICollection<String> memberNames)
        {
            Set<String> mnamesInIE = new Set<String>(memberNames.Count);

            foreach (Object mid in memberNames)
            {
                String midstr = (mid == null) ? null : mid.ToString();

                if (!String.IsNullOrEmpty(midstr))
                {
                    mnamesInIE.Add(midstr);
                }
            }

            _items = new List<Item>();

            foreach (Object obj in all)
            {
                if (obj == null)
                    continue;

                ItemState initialState = ItemState.None;

                if (mnamesInIE.Contains(obj.ToString()))
                {
                    initialState = ItemState.Existing;
                }

                _items.Add(new Item(obj, initialState));
            }

            UpdateAll();
        }

        /// <summary>
        /// Lazy: the result is computed from the current states each time it is enumerated, not
        /// when the property is read.
        /// </summary>
        private IEnumerable<object> Added
        {
            get
            {
                return GetValues(MembersToAdd);
            }
        }
        private IEnumerable<object> Removed
        {
            get
            {
                return GetValues(MembersToRemove);
            }
        }
        private object[] ToObjectArray(IEnumerable<Item> items)
        {
            List<object> array = new List<object>();

            foreach (Item i in items)
            {
                array.Add(i.Value);
            }

            return array.ToArray();
        }

        private ListItem[] ToListItemArray(IEnumerable<Item> items)
        {
            List<ListItem> array = new List<ListItem>();

            foreach (Item i in items)
            {
                array.Add(new ListItem(i));
            }

            return array.ToArray();
        }

        private string[] ToNameArray(IEnumerable<Item> items)
        {
            List<string> array = new List<string>();

            foreach (Item i in items)
            {
                array.Add(i.ToString());
            }

            return array.ToArray();
        }

        private IEnumerable<object> GetValues(IEnumerable<Item> items)
        {
            foreach (Item i in items)
                yield return i.Value;
        }

        /// <summary>
        /// Data-binding row: DoDataBind shows Text and uses Value, so SelectedValue on either
        /// control returns the Item itself.
        /// </summary>
        private class ListItem
        {
            private Item _item;

            public ListItem(Item item)
            {
                _item = item;
            }

            public Item Value
            {
                get
                {
                    return _item;
                }
            }

            public string Text
            {
                get
                {
                    return _item.Value.ToString();
                }
            }
        }

        /// <summary>
        /// Returns an item when its state shares any bit with the mask, for example Existing|Added
        /// (2|4=6) matches states 2 and 4.
        /// </summary>
        private IEnumerable<Item> GetItems(int state)
        {
            foreach (Item i in _items)
            {
                if ((i.State & (ItemState)state) != 0)
                    yield return i;
            }
        }

        IEnumerable<Item> Members
        {
            get
            {
                return GetItems((int)ItemState.Existing | (int)ItemState.Added);
            }
        }

        IEnumerable<Item> NoneMembers
        {
            get
            {
                return GetItems((int)ItemState.None | (int)ItemState.Removed);
            }
        }

        IEnumerable<Item> MembersToRemove
        {
            get
            {
                return GetItems((int)ItemState.Removed);
            }
        }

        IEnumerable<Item> MembersToAdd
        {
            get
            {
                return GetItems((int)ItemState.Added);
            }
        }

        /// <summary>
        /// Relies on UpdateButtons having enabled Add only when a real candidate, not the
        /// placeholder at index 0, is selected.
        /// </summary>
        private void OnAdd(object sender, EventArgs e)
        {
            Item i = mCombAdd.SelectedValue as Item;

            i.Add();

            UpdateAll();
        }

        private void OnRemove(object sender, EventArgs e)
        {
            Item i = mList.SelectedValue as Item;

            i.Remove();

            UpdateAll();
        }

        private void OnSelectionChanged(object sender, EventArgs e)
        {
            UpdateButtons();
        }

        /// <summary>
        /// Rebinding resets the selection, so the old index is restored and clamped to the new
        /// length. Example: with index 2 selected in a 3-row list, removing one row leaves 2 rows
        /// and selects index 1; an empty list leaves no selection.
        /// </summary>
        void DoDataBind(ListControl listBox, IEnumerable<Item> items)
        {
            int prevIndex = listBox.SelectedIndex;

            listBox.DisplayMember = "Text";
            listBox.ValueMember = "Value";

            ListItem[] toArray = ToListItemArray(items);

            listBox.DataSource = toArray;

            if (prevIndex >= toArray.Length)
                prevIndex = toArray.Length - 1;

            if (prevIndex >= 0)
                listBox.SelectedIndex = prevIndex;
        }

        void UpdateAll()
        {
            // The drop-down is bound first; UpdateButtons then reads both new selections.
            DoDataBind(mCombAdd, ComboList);
            DoDataBind(mList, Members);

            UpdateButtons();
        }

        /// <summary>
        /// Yields the placeholder followed by the non-members, or nothing at all when every
        /// candidate is a member, so the drop-down never holds only the placeholder.
        /// </summary>
        IEnumerable<Item> ComboList
        {
            get
            {
                IEnumerator<Item> noneMembers = NoneMembers.GetEnumerator();

                if (!noneMembers.MoveNext())
                    yield break;

                yield return _selectItem;

                do
                {
                    yield return noneMembers.Current;
                } while (noneMembers.MoveNext());
            }
        }

        /// <summary>
        /// Add needs an index above 0 so that picking the placeholder cannot add anything.
        /// </summary>
        private void UpdateButtons()
        {
            mButtonRemove.Enabled = mCombAdd.Enabled && mList.SelectedIndex >= 0;
            mButtonAdd.Enabled = mCombAdd.Enabled && mCombAdd.SelectedIndex > 0;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the label, drop-down and Add button in the top row, the list across all three
        /// columns below them, and Remove beneath the list; both selection-change events go to the
        /// same handler.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MembershipList));
            this.mCombAdd = new System.Windows.Forms.ComboBox();
            this.mList = new System.Windows.Forms.ListBox();
            this.mLabelAdd = new System.Windows.Forms.Label();
            this.mButtonRemove = new System.Windows.Forms.Button();
            this.mButtonAdd = new System.Windows.Forms.Button();
            this.staticContent = new System.Windows.Forms.TableLayoutPanel();
            this.staticContent.SuspendLayout();
            this.SuspendLayout();
            // 
            // mCombAdd
            // 
            resources.ApplyResources(this.mCombAdd, "mCombAdd");
            this.mCombAdd.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mCombAdd.FormattingEnabled = true;
            this.mCombAdd.Name = "mCombAdd";
            this.mCombAdd.SelectedIndexChanged += new System.EventHandler(this.OnSelectionChanged);
            // 
            // mList
            // 
            this.staticContent.SetColumnSpan(this.mList, 3);
            resources.ApplyResources(this.mList, "mList");
            this.mList.FormattingEnabled = true;
            this.mList.Name = "mList";
            this.mList.SelectedIndexChanged += new System.EventHandler(this.OnSelectionChanged);
            // 
            // mLabelAdd
            // 
            resources.ApplyResources(this.mLabelAdd, "mLabelAdd");
            this.mLabelAdd.MinimumSize = new System.Drawing.Size(0, 21);
            this.mLabelAdd.Name = "mLabelAdd";
            // 
            // mButtonRemove
            // 
            resources.ApplyResources(this.mButtonRemove, "mButtonRemove");
            this.mButtonRemove.Name = "mButtonRemove";
            this.mButtonRemove.Click += new System.EventHandler(this.OnRemove);
            // 
            // mButtonAdd
            // 
            resources.ApplyResources(this.mButtonAdd, "mButtonAdd");
            this.mButtonAdd.Name = "mButtonAdd";
            this.mButtonAdd.Click += new System.EventHandler(this.OnAdd);
            // 
            // staticContent
            // 
            resources.ApplyResources(this.staticContent, "staticContent");
            this.staticContent.Controls.Add(this.mLabelAdd, 0, 0);
            this.staticContent.Controls.Add(this.mButtonRemove, 2, 2);
            this.staticContent.Controls.Add(this.mList, 0, 1);
            this.staticContent.Controls.Add(this.mCombAdd, 1, 0);
            this.staticContent.Controls.Add(this.mButtonAdd, 2, 0);
            this.staticContent.Name = "staticContent";
            // 
            // MembershipList
            // 
            this.Controls.Add(this.staticContent);
            resources.ApplyResources(this, "$this");
            this.Name = "MembershipList";
            this.staticContent.ResumeLayout(false);
            this.ResumeLayout(false);
        }

    }

}
