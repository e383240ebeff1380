/*
 * Builds a Windows Forms editor for a host profile parameter by reflecting over a new data object
 * of the parameter's type. GetControl resets the static state, then CreateDataObjectUI makes a
 * group box per data object. GetTypeControl adds a label-and-value row for each string, integer or
 * boolean property, and other properties get a new nested data object that is recursed into.
 * LayoutControls stacks the groups, and a DataControl holding the type, metadata and
 * group-to-object map goes into the result's Tag. All working state is static, so each GetControl
 * call discards the previous build, and the other public methods rely on it having run first.
 */
using System;
using System.Collections;
using System.Reflection;
using System.Windows.Forms;
using VpxClient.Common.Util;
using EvteTo.CustomControls;
using QuabeVia;
using EvteTo.CustomControls.Util;
using System.Drawing;

namespace VpxClient.HostProfile {
   /// <summary>
   /// Carries what is needed to read the generated editor back: the parameter's type, its metadata,
   /// and the map from each group box to the data object it was built from; GetControl stores one
   /// in the returned control's Tag.
   /// </summary>
   internal class DataControl {
      private Type mType;
      private Vmomi.Profile.ParameterMetadata mPopMeta;
      /// <summary>
      /// Keys are GroupBox controls, values the data objects whose properties they show; it is the
      /// same Hashtable instance the generator filled.
      /// </summary>
      private Hashtable mDataObjectControlMap;

      public DataControl(Type type, Vmomi.Profile.ParameterMetadata popMeta,
         Hashtable dataObjectControlMap) {
         mPopMeta = popMeta;
         mType = type;
         mDataObjectControlMap = dataObjectControlMap;
      }

      public Vmomi.Profile.ParameterMetadata PopMeta {
         get {
            return mPopMeta;
         }
      }

      public Type Type {
         get {
            return mType;
         }
      }

      public Hashtable DataObjectControlMap {
         get {
            return mDataObjectControlMap;
         }
      }
   }

   internal class ControlGenerator {
      private const int mAggregatorWidth = 450;
      private static VmomiSupport.Service mService;
      private static Control mAggregator;
      private static Hashtable mDataObjectControlMap;
      /// <summary>
      /// Selects which GetTypeControl overload CreateDataObjectUI calls; the two-argument
      /// GetControl resets it to false.
      /// </summary>
      private static bool mIsReadOnly = false;

      public static Control GetControl(VmomiSupport.Service service, Vmomi.Profile.ParameterMetadata popMeta) {
         mService = service;
         mIsReadOnly = false;
         mAggregator = new Control();
         mDataObjectControlMap = new Hashtable();
         // The root group box is titled with the Label of the Id, which is read as a
         // Vmomi.Description; an empty label falls back to the type name.
         CreateDataObjectUI(GetDataObjectFromType(popMeta.Type), (popMeta.Id as Vmomi.Description).Label);
         LayoutControls();
         // Replaces the width LayoutControls just computed from the widest child, so every
         // generated editor is 450 pixels wide.
         mAggregator.Width = mAggregatorWidth;

         DataControl dataControl = new DataControl(popMeta.Type, popMeta, mDataObjectControlMap);
         mAggregator.Tag = dataControl;

         return mAggregator;
      }

      /// <summary>
      /// Same as the two-argument form but sets the read-only flag, so properties become label
      /// pairs instead of editable inputs.
      /// </summary>
      public static Control GetControl(VmomiSupport.Service service, Vmomi.Profile.ParameterMetadata popMeta, bool isReadOnly) {
         mService = service;
         mIsReadOnly = isReadOnly;
         mAggregator = new Control();
         mDataObjectControlMap = new Hashtable();
         CreateDataObjectUI(GetDataObjectFromType(popMeta.Type), (popMeta.Id as Vmomi.Description).Label);
         LayoutControls();
         mAggregator.Width = mAggregatorWidth;

         DataControl dataControl = new DataControl(popMeta.Type, popMeta, mDataObjectControlMap);
         mAggregator.Tag = dataControl;

         return mAggregator;
      }

      /// <summary>
      /// Stacks the aggregator's children at x = 2 with 20 pixels between them, walking from the
      /// last index to the first, so the most recently added control goes on top. Example: heights
      /// 40 and 60 give tops 2 and 62, then top = 142 and a height of 152.
      /// </summary>
      private static void LayoutControls() {
         int right = 2;
         int top = 2;

         for (int i = mAggregator.Controls.Count - 1; i >= 0; i--) {
            Control c = mAggregator.Controls[i] as Control;
            if (right < c.Width) {
               right = c.Width;
            }

            c.Location = new Point(2, top);
            top += c.Height + 20;
         }

         mAggregator.Width = right + 10;
         mAggregator.Height = top + 10;
      }

      public static object GetDataObjectFromType(Type type) {
         object o = QuabeVia.DataObject.New(type);
         return (object)o;
      }

      /// <summary>
      /// Resolves the name through the service stored by GetControl, so it needs GetControl to have
      /// set mService first.
      /// </summary>
      public static object GetDataObjectFromTypeName(string typeName) {
         System.Type t = mService.TypeDomainConverter.FromVmodlNameToType(typeName);
         object o = QuabeVia.DataObject.New(t);
         return o;
      }

      public static void CreateDataObjectUI(object vmomiDataObject) {
         CreateDataObjectUI(vmomiDataObject, null);
      }

      /// <summary>
      /// Any exception is caught and discarded, so a failure keeps whatever controls were added up
      /// to that point.
      /// </summary>
      public static void CreateDataObjectUI(object vmomiDataObject, string groupBoxLabel) {
         try {
            if (vmomiDataObject != null) {

               Type myType = vmomiDataObject.GetType();

               string test = "";
               GroupBox myGroup = new GroupBox();
               myGroup.Width = 425;
               myGroup.Height = 25;
               myGroup.Text = String.IsNullOrEmpty(groupBoxLabel) ? myType.Name : groupBoxLabel;
               myGroup.Tag = vmomiDataObject;

               mDataObjectControlMap[myGroup] = vmomiDataObject;
                              
               foreach (System.Reflection.PropertyInfo prop in myType.GetProperties()) {
                  test += prop.PropertyType.Name + " ";
                  Control c2 = null;
                  if (mIsReadOnly == false) {
                     // Each overload either appends a row to myGroup and returns it, or returns
                     // null when the property is not a string, integer or boolean type, or is
                     // DynamicType.
                     c2 = GetTypeControl(myGroup, prop);
                  }
                  else {
                     c2 = GetTypeControl(myGroup, prop, mIsReadOnly);
                  }
                  // A null result marks a nested data object: a new instance is created from the
                  // property type's full name, stored in the property so the edited object tree is
                  // filled in, and given its own group by the recursive call.
                  if (c2 == null && prop.Name != "DynamicType" && prop.Name != "DynamicProperty") {
                     mAggregator.Controls.Add(myGroup);
                     object o = GetDataObjectFromTypeName(prop.PropertyType.FullName);
                     prop.SetValue(vmomiDataObject, o, null);
                     CreateDataObjectUI(o);
                  }
               }

               // Groups with at least one row are added here; a group with neither rows nor nested
               // objects is left out of the form.
               if (myGroup.Controls.Count > 0) {
                  mAggregator.Controls.Add(myGroup);
               }
            }

         }
         catch (Exception ex) {
            ex.ToString();
         }
      }

      /// <summary>
      /// Appends one row to gb and returns gb itself, or returns null. Rows start at gb.Bottom - 2,
      /// and the group is not yet positioned, so Bottom equals its Height and each row lands below
      /// the last. Example: a fresh group of height 25 starts at 23; with a 20-pixel value box and
      /// a one-line label, nTop becomes 23 + 22 + 15 = 60 and the group grows to 66.
      /// </summary>
      public static Control GetTypeControl(Control gb, System.Reflection.PropertyInfo p) {
         int nLeft = 2; //consider margin constant, 2 pixels from the left border
         int nTop = gb.Bottom - 2; //consider margin constant, 2 pixels from the top
         // This is a substring test on FullName, so Nullable types also match (their full name
         // embeds the inner type). Int16, Int32 and Int64 all match "Int". A data object is never
         // a primitive, whatever its name holds (BoolPolicy, InternetScsiHba...).
         if (!p.PropertyType.IsSubclassOf(typeof(QuabeVia.DataObject)) && (p.PropertyType.FullName.Contains("String") || p.PropertyType.FullName.Contains("Int") || p.PropertyType.FullName.Contains("Long") || p.PropertyType.FullName.Contains("Bool"))) {

            #region CreateLabel
            if (p.Name != "DynamicType") {
               Label label = new Label();
               label.MaximumSize = new Size(300, 0);
               label.Size = new Size(100, 15);
               label.AutoSize = true;
               // Properties whose type name lacks Nullable, strings included, get a leading
               // asterisk.
               if (p.PropertyType.FullName.Contains("Nullable") == false) {
                  label.Text = "*" + p.Name;
               }
               else {
                  label.Text = p.Name;
               }
               int txtLen = DrawA.GetTextExtent(label, p.Name, false) + 10;

               label.Location = new Point(nLeft, nTop);

               // Value controls start at x = 302, just past the label's 300-pixel maximum width.
               nLeft += 300; //increase margin to consider about the checkbox            

               if (p.PropertyType.FullName.Contains("String")) {
                  TextBox textBox = new TextBox();
                  textBox.Location = new Point(nLeft, nTop);
                  // Tag records which property the control edits.
                  textBox.Tag = p.Name;

                  nLeft += textBox.Width + 2;
                  nTop += textBox.Height + 2;  //consider 2 pixels of margin, otherwise controls would be very crowded --> hard to read the labels
                  gb.Controls.Add(textBox);
               }
               else if (p.PropertyType.FullName.Contains("Int64") || p.PropertyType.FullName.Contains("Long")) {
                  NumericTextBox<Int64> numTest = new NumericTextBox<Int64>();
                  numTest.Default = numTest.Min;
                  numTest.DontShowDefaultIfBlankText = true;
                  numTest.Location = new Point(nLeft, nTop);
                  numTest.Tag = p.Name;

                  nLeft += numTest.Width + 2;
                  nTop += numTest.Height + 2;  //consider 2 pixels of margin, otherwise controls would be very crowded --> hard to read the labels
                  gb.Controls.Add(numTest);
               }
               else if (p.PropertyType.FullName.Contains("Int")) {
                  NumericTextBox numTest = new NumericTextBox();
                  numTest.Default = numTest.Min;
                  numTest.DontShowDefaultIfBlankText = true;
                  numTest.Location = new Point(nLeft, nTop);
                  numTest.Tag = p.Name;

                  nLeft += numTest.Width + 2;
                  nTop += numTest.Height + 2;  //consider 2 pixels of margin, otherwise controls would be very crowded --> hard to read the labels
                  gb.Controls.Add(numTest);
               }
               else if (p.PropertyType.FullName.Contains("Bool")) {
                  CheckBox checkBox = new CheckBox();
                  checkBox.Location = new Point(nLeft, nTop);
                  checkBox.Tag = p.Name;
                  nLeft += checkBox.Width + 2;
                  nTop += checkBox.Height + 2;  //consider 2 pixels of margin, otherwise controls would be very crowded --> hard to read the labels
                  gb.Controls.Add(checkBox);
               }
               gb.Controls.Add(label);
               // Each 300 pixels of label text counts as one 15-pixel line, with at least one.
               // Example: an extent of 640 gives 650 / 300 = 2, adding 30 pixels.
               int row = txtLen / 300;
               nTop += (Math.Max(row, 1) * 15);
               HeaderLabel headerLabel = new HeaderLabel();
               headerLabel.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
               headerLabel.Width = 418;
               headerLabel.Height = 10;
               headerLabel.BorderStyle_ = HeaderLabel.Style.Line;
               headerLabel.Location = new Point(2, nTop - 5);
               gb.Controls.Add(headerLabel);
               // Grows the group so the next row's starting gb.Bottom falls below this one.
               gb.Height = nTop + 6;
               return gb;
            }
            #endregion

         }
         return null;
      }

      /// <summary>
      /// Read-only counterpart with the same type test and row geometry, but the row is the
      /// property name plus an empty Label in the value column, with no asterisk and no per-type
      /// input. nTop advances by the name label's height plus 2, then by the wrapped-line estimate.
      /// </summary>
      public static Control GetTypeControl(Control gb, System.Reflection.PropertyInfo p, bool isReadOnly) {
         int nLeft = 2; //consider margin constant, 2 pixels from the left border
         int nTop = gb.Bottom - 2; //consider margin constant, 2 pixels from the top
         if (!p.PropertyType.IsSubclassOf(typeof(QuabeVia.DataObject)) && (p.PropertyType.FullName.Contains("String") || p.PropertyType.FullName.Contains("Int") || p.PropertyType.FullName.Contains("Long") || p.PropertyType.FullName.Contains("Bool"))) {

            #region CreateLabel
            if (p.Name != "DynamicType") {
               Label label = new Label();
               label.Text = p.Name;
               label.MaximumSize = new Size(300, 0);
               label.Size = new Size(100, 15);
               label.AutoSize = true;
               label.Text = p.Name;
               int txtLen = DrawA.GetTextExtent(label, p.Name, false) + 10;

               label.Location = new Point(nLeft, nTop);

               nLeft += 300; //increase margin to consider about the checkbox

               Label textBox = new Label();
               textBox.Location = new Point(nLeft, nTop);
              
               textBox.Tag = p.Name;

               nTop += label.Height + 2;  //consider 2 pixels of margin, otherwise controls would be very crowded --> hard to read the labels
                   gb.Controls.Add(label);
                   gb.Controls.Add(textBox);
                   int row = txtLen / 300;
                   nTop += (Math.Max(row, 1) * 15);

                   HeaderLabel headerLabel = new HeaderLabel();
                   headerLabel.Anchor = AnchorStyles.Left | AnchorStyles.Right | AnchorStyles.Top;
                   headerLabel.Width = 418;
                   headerLabel.Height = 10;
                   headerLabel.BorderStyle_ = HeaderLabel.Style.Line;
                   headerLabel.Location = new Point(2, nTop - 5);
                   gb.Controls.Add(headerLabel);                
                   gb.Height = nTop + 6;
                   return gb;

            }
            #endregion

         }
         return null;
      }
   }
}
