using System;
using System.ComponentModel;
using System.Windows.Forms;

using VpxClient.Common.ControlBinding;

namespace VpxClient.Common.ControlBinding {
   ///<summary>
   /// ComboBoxBinder binds a single selection model to a combo box.
   /// The binding is on both way. Changing the control will
   /// change the model, changing the model will change the control
   /// </summary>

   internal class ComboBoxBinder : IComboBoxBinder
   {
      #region Interface Implementation

      #region IComboBoxBinder interface
      /// <summary>
      /// Sets up two-way synchronization between the model and the combo box.
      /// </summary>
      void IComboBoxBinder.Bind(ComboBox combo, ISingleSelection data)
      {
         // assert precondition
         VpxClient.VpxDebug.Assert(!(null==combo));
         VpxClient.VpxDebug.Assert(!(null==data));

         // core code
         combo.DropDownStyle = ComboBoxStyle.DropDownList;
         
         // Any earlier subscriptions are dropped before the fields are replaced. This matters when
         // the same binder is bound a second time.
         UnhookEvents();

         mComboBox = combo;
         mData = data;

         HookEvents();
     
         // The list is filled after hooking, so a collection change from here on refills the list.
         // Selection is copied over at the end of the fill.
         FillComboBox();

         mBinded = true;
      
      }
      #endregion  // IComboBoxBinder interface
      #endregion Interface Implementation
      #region IControlBinder interface
      /// <summary>
      /// Unbinds control and model.
      /// </summary>
      void IControlBinder.Unbind()
      {
         // UnhookEvents does not remove SelectionChanged, so the model keeps a reference to this
         // binder. OnDataSelectionChanged then returns early because the fields are null.
         UnhookEvents();
         mComboBox = null;
         mData = null;
         mBinded = false;
      }
      #endregion // IControlBinder interface
      #region IComboBoxBinder interface
      /// <summary>
      /// Is the binder currently binding the model with the control?
      /// </summary>
      bool IComboBoxBinder.Binded
      {
         get
         {
            return mBinded;
         }
      }
      #endregion // IComboBoxBinder interface
      #region IComboBoxBinder interface
      // Raised when user interaction has triggered a potential change.
      // Allows the data model implementation to specify if the change
      // is allowed.
      public event CancelEventHandler Validating;

      #endregion  // IComboBoxBinder interface

      #region Private Fields
      /// <summary>
      /// The combo control
      /// </summary>
      private ComboBox mComboBox;

      /// <summary>
      /// The model being binded on the combo
      /// </summary>
      private ISingleSelection mData;

      /// <summary>
      /// is the model and control binded
      /// </summary>
      private bool mBinded = false;
      #endregion

      #region Private Methods
      /// <summary>
      /// Hooks up to the necessary events.
      /// </summary>
      private void HookEvents()
      {
         if (null!=mComboBox) {
            mComboBox.SelectionChangeCommitted += new EventHandler(OnSelectionChangeCommitted);
         }
         if (null != mData) {
            mData.CollectionChanged += new EventHandler(OnDataCollectionChanged);
            mData.SelectionChanged += new EventHandler(OnDataSelectionChanged);
         }
      }

      /// <summary>
      /// Unhooks to the necessary events.
      /// </summary>
      private void UnhookEvents()
      {
         if (null!=mComboBox) {
            mComboBox.SelectionChangeCommitted -= new EventHandler(OnSelectionChangeCommitted);
         }
         // Only CollectionChanged is removed here, even though HookEvents also adds
         // SelectionChanged.
         if (null != mData) {
            mData.CollectionChanged -= new EventHandler(OnDataCollectionChanged);
         }
      }

      /// <summary>
      /// Fills the combo box with the current items from the data model.
      /// </summary>
      private void FillComboBox()
      {
         // Clearing and re-adding every item on each change discards the old selection, so the
         // model's selection is applied again at the end.
         mComboBox.Items.Clear();
         foreach (System.Object obj in mData) {
            mComboBox.Items.Add(obj);
         }
         mComboBox.SelectedItem = mData.SelectedItem;
      }
      #endregion // Private Methods
      #region Event Handlers

      /// <summary>
      /// Called when the user changes the value in the combo box.
      /// </summary>
      private void OnSelectionChangeCommitted(object sender, EventArgs e)
      {
         // SelectionChangeCommitted is raised only by user action, so setting SelectedItem from
         // code never comes back through this handler.
         CancelEventArgs args = new CancelEventArgs();
         args.Cancel = false;

         // if someone registered to see if a new combo value is ok, let them
         // fail the validation.
         if (null != Validating) {
            // Any one subscriber can set Cancel; the model is then left as it was and the combo
            // returns to the model's item.
            Validating(this, args);
         }
         // let's pass our data into the data model so they can take over the logic
         // if nobody is registered or if the Validating implementation says do
         // the change then let the new combo value take effect
         if (!args.Cancel) {
            mData.SelectedItem = mComboBox.SelectedItem;
         } else {
            // otherwise put back the old combo value
            mComboBox.SelectedItem = mData.SelectedItem;
         }
      }

      /// <summary>
      /// Called when the data model has changed.
      /// </summary>
      private void OnDataCollectionChanged(object sender, EventArgs e)
      {
         // The whole list is rebuilt on any collection change; there is no update of single items.
         FillComboBox();
      }

      /// <summary>
      /// Called when the data model's selection has changed.
      /// </summary>
      private void OnDataSelectionChanged(object sender, EventArgs e)
      {
         if ((null!=mComboBox) && (null!=mData)) {
            mComboBox.SelectedItem = mData.SelectedItem;
         }
      }
      #endregion // Event Handlers
   }
}
