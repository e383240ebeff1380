/*
 * Handles text-box input of mirror ports as a comma-separated list of port keys and numeric
 * ranges. Every text change raises PortSelectionChanged, reporting whether the box holds any
 * non-blank text. RemoveSelectedEntities parses the text into port entities, expands ranges, and
 * then clears the box. Clearing the box raises the event again, this time with no selection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using VpxClient.Common.Localization;

namespace VpxClient.DVS.DVMirror.PortSelectionControls
{
   /// <summary>
   /// Event data telling listeners whether the port text box currently holds anything other than
   /// whitespace.
   /// </summary>
   public class PortSelectionChangedEventArgs : EventArgs
   {
      private readonly bool mHasSelectedItems;

      public bool HasSelectedItems
      {
         get
         {
            return mHasSelectedItems;
         }
      }

      public PortSelectionChangedEventArgs(bool hasSelectedItems)
      {
         mHasSelectedItems = hasSelectedItems;
      }
   }

   /// <summary>
   /// PortSelectionControl. This control provides support for textbox based user input of the dvMirror
   /// source and destination ports. 
   /// </summary>
   public class PortSelectionControl : UserControl, IPortSelection
   {

      /// <summary>
      /// Backing delegate for PortSelectionChanged. The add and remove accessors are synchronized,
      /// so subscribing and unsubscribing lock on this control instance.
      /// </summary>
      private EventHandler<PortSelectionChangedEventArgs> mPortSelectionEvent;
      public event EventHandler<PortSelectionChangedEventArgs> PortSelectionChanged
      {
         [MethodImpl(MethodImplOptions.Synchronized)]
         add
         {
            mPortSelectionEvent += value;
         }
         [MethodImpl(MethodImplOptions.Synchronized)]
         remove
         {
            mPortSelectionEvent -= value;
         }
      }

      /// <summary>
      /// Whitespace alone counts as empty: "   " gives false and " 3 " gives true.
      /// </summary>
      public bool HasSelectedItems
      {
         get
         {
            return !string.IsNullOrEmpty(mTextBoxPorts.Text.Trim());
         }
      }

      private const char PORTID_SEPARATOR = ',';
      /// <summary>
      /// Matches a single number such as "12" or a range such as "5 - 7". RANGE_SEPARATOR_REGEX
      /// splits a range at its dash, together with any spaces around it.
      /// </summary>
      private const string PORTID_RANGE_REGEX = @"^\d+(\s*\-\s*\d+)?$";
      private const string RANGE_SEPARATOR_REGEX = @"\s*\-\s*";

      private TableLayoutPanel mPortSelectionLayoutPanel;
      private Label mPortsInfoLabel;
      private TextBox mTextBoxPorts;

      /// <summary>
      /// Sole constructor.
      /// </summary>
      public PortSelectionControl()
      {
         InitializeComponent();
      }

      #region Other implementation

      /// <summary>
      /// Initializes the control with the source entities.
      /// </summary>
      /// <param name="dvMirrorEntities">array of dvMirror session source entities</param>
      public void Initialize(IList<DVMirrorSessionEntity> dvMirrorEntities)
      {
      }

      /// <summary>
      /// Removes the selected session source entities from the selected list.
      /// </summary>
      /// <returns>an array of the removed session source entities.</returns>
      public IList<DVMirrorSessionEntity> RemoveSelectedEntities()
      {
         List<DVMirrorSessionEntity> removedEntities = new List<DVMirrorSessionEntity>();

         // Each comma-separated piece is trimmed and empty pieces are dropped, so "3,,4, " yields
         // two ports.
         string[] ports = mTextBoxPorts.Text.Split(PORTID_SEPARATOR);
         if (ports != null)
         {
            Regex regex = new Regex(PORTID_RANGE_REGEX);
            Regex rangeSplitter = new Regex(RANGE_SEPARATOR_REGEX);

            foreach (string port in ports)
            {
               string trimmedPort = port.Trim();
               if (!string.IsNullOrEmpty(trimmedPort))
               {
                  // Pieces that are neither a number nor a range, such as "abc", are kept
                  // unchanged as port keys.
                  if (regex.IsMatch(trimmedPort))
                  {
                     string[] portRangeSplit = rangeSplitter.Split(trimmedPort);
                     // Because the pattern allows at most one dash between digits, splitting a
                     // matched piece gives one part for a single port or two parts for a range.
                     VpxDebug.Assert(portRangeSplit.Length == 1 || portRangeSplit.Length == 2,
                        "Ports specifier incorrectly matched by the regular expression");
                     if (portRangeSplit.Length == 1)
                     {
                        // A single number keeps its text as typed, so "007" stays "007". Numbers
                        // produced from a range are rewritten by int.ToString, so "007-008" gives
                        // "7" and "8".
                        removedEntities.Add(new DVMirrorSessionEntity(SourceType.Port, portRangeSplit[0]));
                     }
                     else if (portRangeSplit.Length == 2)
                     {
                        // For example, "5-7" adds ports 5, 6 and 7, while "7-5" adds none because
                        // the loop never runs. A bound too large for an int makes Convert.ToInt32
                        // throw, and then the whole piece, such as "99999999999-1", is added as
                        // one key.
                        try
                        {
                           int from = Convert.ToInt32(portRangeSplit[0]);
                           int to = Convert.ToInt32(portRangeSplit[1]);
                           for (int i = from; i <= to; ++i)
                           {
                              removedEntities.Add(new DVMirrorSessionEntity(SourceType.Port, i.ToString()));
                           }
                        }
                        catch (Exception)
                        {
                           removedEntities.Add(new DVMirrorSessionEntity(SourceType.Port, trimmedPort));
                        }
                     }
                  }
                  else
                  {
                     removedEntities.Add(new DVMirrorSessionEntity(SourceType.Port, trimmedPort));
                  }
               }
            }
         }
         // Clearing the box fires TextChanged, so listeners receive HasSelectedItems false after
         // every removal.
         mTextBoxPorts.Text = string.Empty;
         return removedEntities;
      }
      #endregion


      /// <summary>
      /// Adds the input session source entities to the selected list.
      /// For this control type, this method does nothing.
      /// </summary>
      /// <param name="dvMirrorEntities">an array of session source entities.</param>
      public void AddEntities(IList<DVMirrorSessionEntity> dvMirrorEntities)
      {
      }



      #region Events handlers implementation

      private void PortSelectionControl_SizeChanged(object sender, EventArgs e)
      {
         // A height of 0 means no height limit, so the info label wraps at the control's current
         // width instead of the 260 pixels set in the designer.
         mPortsInfoLabel.MaximumSize = new Size(Size.Width, 0);
      }

      private void DoPortSelectionChanged()
      {
         // The delegate is null when nobody has subscribed, and in that case no event is raised.
         if (mPortSelectionEvent != null)
         {
            mPortSelectionEvent(this, new PortSelectionChangedEventArgs(HasSelectedItems));
         }
      }

      /// <summary>
      /// Every edit, including the programmatic clear in RemoveSelectedEntities, goes through this
      /// handler and notifies listeners.
      /// </summary>
      private void mTextBoxPorts_TextChanged(object sender, EventArgs e)
      {
         DoPortSelectionChanged();
      }
      #endregion

      #region Other implementation
      /// <summary>
      /// Cleanup routine - release external resources
      /// </summary>
      protected override void Dispose(bool disposing)
      {
         if (disposing)
         {
            if (components != null)
            {
               components.Dispose();
            }
         }
         base.Dispose(disposing);
      }

      /// <summary>
      /// Required designer variable.
      /// </summary>
      private IContainer components = null;


      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PortSelectionControl));
         this.mPortSelectionLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
         this.mTextBoxPorts = new System.Windows.Forms.TextBox();
         this.mPortsInfoLabel = new System.Windows.Forms.Label();
         this.mPortSelectionLayoutPanel.SuspendLayout();
         this.SuspendLayout();
         // 
         // mPortSelectionLayoutPanel
         // 
         resources.ApplyResources(this.mPortSelectionLayoutPanel, "mPortSelectionLayoutPanel");
         this.mPortSelectionLayoutPanel.Controls.Add(this.mTextBoxPorts, 0, 1);
         this.mPortSelectionLayoutPanel.Controls.Add(this.mPortsInfoLabel, 0, 0);
         this.mPortSelectionLayoutPanel.Name = "mPortSelectionLayoutPanel";
         // 
         // mTextBoxPorts
         // 
         resources.ApplyResources(this.mTextBoxPorts, "mTextBoxPorts");
         this.mTextBoxPorts.Name = "mTextBoxPorts";
         this.mTextBoxPorts.TextChanged += new System.EventHandler(this.mTextBoxPorts_TextChanged);
         // 
         // mPortsInfoLabel
         // 
         resources.ApplyResources(this.mPortsInfoLabel, "mPortsInfoLabel");
         this.mPortsInfoLabel.MaximumSize = new System.Drawing.Size(260, 0);
         this.mPortsInfoLabel.Name = "mPortsInfoLabel";
         // 
         // PortSelectionControl
         // 
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.Controls.Add(this.mPortSelectionLayoutPanel);
         this.Name = "PortSelectionControl";
         this.SizeChanged += new System.EventHandler(this.PortSelectionControl_SizeChanged);
         this.mPortSelectionLayoutPanel.ResumeLayout(false);
         this.mPortSelectionLayoutPanel.PerformLayout();
         this.ResumeLayout(false);

      }
      #endregion

      #endregion
   }
}
