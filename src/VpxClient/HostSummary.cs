/*
 * Shows a host's general facts and its CPU and memory use as caption-value rows in two sliding
 * panels. The rows are built at construction with a placeholder value. Once the view has a managed
 * object, RefreshManagedObjectRelatedData registers a property filter, and OnUpdates writes each
 * reported summary or machine count into the value labels. ShowSummary fills only the groups whose
 * part of the summary is present, so missing parts keep their last text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using EvteTo.CustomControls;
using EvteTo.Vim.Ui.Framework;
using VpxClient.Common.Localization;
using VpxClient.Common.Util;
using VpxClientCommon.Util;
using MetaTypes = VmomiSupport.MetaTypes;

namespace VpxClient
{
   /// <summary>
   /// The summary tab of a host: its general facts (hardware, state, machines, vMotion) and the use
   /// of its CPU and memory, as the host summary report (HostSummaryFile) lists them, kept current
   /// by a property filter on the host's summary and machines.
   /// </summary>
   public class HostSummary : VpxClientCommon.ViewData
   {
      private SlidePanel mGeneralSlidePanel;
      private SlidePanel mResourcesSlidePanel;
      private TableLayoutPanel mGeneralTable;
      private TableLayoutPanel mResourcesTable;
      /// <summary>
      /// Value labels returned by AddRow; captions are not kept, since only the values change after
      /// construction.
      /// </summary>
      private Label mManufacturer;
      private Label mModel;
      private Label mProcessor;
      private Label mProcessorType;
      private Label mTotalMemory;
      private Label mNumNics;
      private Label mState;
      private Label mNumVMs;
      private Label mVMotionEnabled;
      private Label mCpuUsage;
      private Label mMemoryUsage;

      public HostSummary()
      {
         InitializeComponent();
      }

      /// <summary>
      /// Rows appear in the order AddRow is called. The general panel, added last, docks to the top
      /// first, so it sits above the resources panel.
      /// </summary>
      private void InitializeComponent()
      {
         this.SuspendLayout();
         this.mGeneralSlidePanel = new SlidePanel();
         this.mResourcesSlidePanel = new SlidePanel();
         this.mGeneralTable = NewTable();
         this.mResourcesTable = NewTable();
         this.mManufacturer = AddRow(mGeneralTable, "vpxClient.HostSummaryFile.Manufacturer");
         this.mModel = AddRow(mGeneralTable, "vpxClient.HostSummaryFile.Model");
         this.mProcessor = AddRow(mGeneralTable, "vpxClient.HostSummaryFile.Processor");
         this.mProcessorType = AddRow(mGeneralTable, "vpxClient.HostSummaryFile.ProcessorType");
         this.mTotalMemory = AddRow(mGeneralTable, "vpxClient.HostSummaryFile.TotalMemory");
         this.mNumNics = AddRow(mGeneralTable, "vpxClient.HostSummaryFile.NumofNics");
         this.mState = AddRow(mGeneralTable, "vpxClient.HostSummaryFile.State");
         this.mNumVMs = AddRow(mGeneralTable, "vpxClient.HostSummaryFile.VM");
         this.mVMotionEnabled = AddRow(mGeneralTable, "vpxClient.HostSummaryFile.VMotionEnabled");
         this.mCpuUsage = AddRow(mResourcesTable, "vpxClient.HostSummaryFile.CPUUtil");
         this.mMemoryUsage = AddRow(mResourcesTable, "vpxClient.HostSummaryFile.MemoryUtil");
         // 
         // mGeneralSlidePanel
         // 
         this.mGeneralSlidePanel.BackColor = Color.White;
         this.mGeneralSlidePanel.Dock = DockStyle.Top;
         this.mGeneralSlidePanel.HeaderText = Resource.GetString("vpxClient.HostSummaryFile.General");
         this.mGeneralSlidePanel.Name = "mGeneralSlidePanel";
         this.mGeneralSlidePanel.Controls.Add(this.mGeneralTable);
         // 
         // mResourcesSlidePanel
         // 
         this.mResourcesSlidePanel.BackColor = Color.White;
         this.mResourcesSlidePanel.Dock = DockStyle.Top;
         this.mResourcesSlidePanel.HeaderText = Resource.GetString("vpxClient.HostSummaryFile.Resources");
         this.mResourcesSlidePanel.Name = "mResourcesSlidePanel";
         this.mResourcesSlidePanel.Controls.Add(this.mResourcesTable);
         // 
         // HostSummary
         // 
         this.AutoScroll = true;
         this.BackColor = Color.White;
         this.Controls.Add(this.mResourcesSlidePanel);
         this.Controls.Add(this.mGeneralSlidePanel);
         this.Name = "HostSummary";
         this.ViewID = EvteTo.CustomControls.ViewID.Summary;
         this.ViewType = EvteTo.CustomControls.ViewType.Standard;
         this.ResumeLayout(false);
         this.mGeneralSlidePanel.ShrinkWrap();
         this.mResourcesSlidePanel.ShrinkWrap();
      }

      /// <summary>
      /// Two columns: captions size to their text and values take the remaining width; AutoSize
      /// lets the table grow with each added row.
      /// </summary>
      private static TableLayoutPanel NewTable()
      {
         TableLayoutPanel table = new TableLayoutPanel();
         table.AutoSize = true;
         table.ColumnCount = 2;
         table.Dock = DockStyle.Top;
         table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.AutoSize));
         table.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(SizeType.Percent, 100F));
         return table;
      }

      /// <summary>
      /// Adds a row of the caption under key and its value; returns the value's label.
      /// </summary>
      private static Label AddRow(TableLayoutPanel table, string key)
      {
         Label caption = new Label();
         caption.AutoSize = true;
         caption.Text = Resource.GetString(key);
         Label value = new Label();
         value.AutoSize = true;
         // Values are shown exactly as given, so an ampersand in a vendor or model name is not
         // taken as an access key.
         value.UseMnemonic = false;
         // The placeholder stays until an update writes the value.
         value.Text = Resource.GetString("vpxClient.NoData");
         // The old count is the new row's index: on an empty table, row is 0 and RowCount becomes
         // 1.
         int row = table.RowCount++;
         table.Controls.Add(caption, 0, row);
         table.Controls.Add(value, 1, row);
         return value;
      }

      public override DynamicPropertySpec VimContextSpec
      {
         get
         {
            // Declares that this view needs a host system in its context.
            DynamicPropertySpecImpl spec = new DynamicPropertySpecImpl();
            spec.AddPropertyId(typeof(Vmomi.HostSystem));
            return spec;
         }
      }

      protected override void RefreshManagedObjectRelatedData()
      {
         // No filter is created until there is an object to watch.
         if (mManagedObject != null)
         {
            CreateHostFilter();
         }
         base.RefreshManagedObjectRelatedData();
      }

      /// <summary>
      /// Watches the host's summary and its number of machines.
      /// </summary>
      private void CreateHostFilter()
      {
         try
         {
            Vmomi.Core.PropertyCollector.FilterSpec spec = Vmomi.Core.PropertyCollector.FilterSpec.NewInstance();
            Vmomi.Core.PropertyCollector.ObjectSpec ospec = Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();
            ospec.Obj = mManagedObject;
            spec.ObjectSet.Append(ospec);
            Vmomi.Core.PropertyCollector.PropertySpec pspec = Vmomi.Core.PropertyCollector.PropertySpec.NewInstance();
            // Properties are requested for the object's own runtime type.
            pspec.Type = mManagedObject.GetType();
            pspec.PathSet.Append(MetaTypes.Vmomi.HostSystem.PropertyPath.Summary);
            // The machine count arrives as a change under this same path and is written as text to
            // mNumVMs.
            pspec.PathSet.Append(MetaTypes.Vmomi.HostSystem.PropertyPath.Vm.Length);
            spec.PropSet.Append(pspec);
            CreateFilter(spec);
         }
         catch (Exception e)
         {
            Dialogs.ShowException(e);
         }
      }

      protected override void OnUpdates(Vmomi.Core.PropertyCollector.FilterUpdateArray fUpdates)
      {
         try
         {
            foreach (Vmomi.Core.PropertyCollector.FilterUpdate fUpdate in fUpdates)
            {
               foreach (Vmomi.Core.PropertyCollector.ObjectUpdate oUpdate in fUpdate.ObjectSet)
               {
                  foreach (Vmomi.Core.PropertyCollector.Change change in oUpdate.ChangeSet)
                  {
                     // Null values are skipped, leaving the label's previous text.
                     if (change.Val == null)
                     {
                        continue;
                     }
                     if (change.Name == MetaTypes.Vmomi.HostSystem.PropertyPath.Summary)
                     {
                        // The cast throws for any other value type; the catch below shows the
                        // exception, and the remaining changes of that batch are not applied.
                        ShowSummary((Vmomi.Host.Summary)change.Val);
                     }
                     else if (change.Name == MetaTypes.Vmomi.HostSystem.PropertyPath.Vm.Length)
                     {
                        mNumVMs.Text = change.Val.ToString();
                     }
                  }
               }
            }
         }
         catch (Exception e)
         {
            Dialogs.ShowException(e);
         }
      }

      private void ShowSummary(Vmomi.Host.Summary summary)
      {
         if (summary.Hardware != null)
         {
            mManufacturer.Text = summary.Hardware.Vendor;
            mModel.Text = summary.Hardware.Model;
            // Converts megahertz to gigahertz; for example, 2400 gives 2.4. The format string
            // receives the core count and this value as strings.
            float cpuGhz = (float)summary.Hardware.CpuMhz / 1000f;
            mProcessor.Text = String.Format(Resource.GetString("vpxClient.HostSummary.CPUGHz"),
               summary.Hardware.NumCpuCores.ToString(), cpuGhz.ToString());
            mProcessorType.Text = summary.Hardware.CpuModel;
            // The size is passed as a float, with 1024 as the step and B as the unit.
            mTotalMemory.Text = Format.Storage((float)summary.Hardware.MemorySize, 2, null, null, "B", 1024);
            mNumNics.Text = summary.Hardware.NumNics.ToString();
         }
         if (summary.Runtime != null)
         {
            mState.Text = VpxClient.Common.Util.Helper.FormatHostConnectionState(summary.Runtime);
         }
         if (summary.Config != null)
         {
            mVMotionEnabled.Text = summary.Config.VmotionEnabled ?
               Resource.GetString("vpxClient.HostSummaryFile.Yes") :
               Resource.GetString("vpxClient.HostSummaryFile.No");
         }
         // The usage rows are written on every summary, even when the hardware part is missing.
         mCpuUsage.Text = HostSummaryFile.CaculateCPUUsage(summary).ToString() + "%";
         mMemoryUsage.Text = HostSummaryFile.CalculateMemoryUsage(summary).ToString() + "%";
         mGeneralSlidePanel.ShrinkWrap();
         mResourcesSlidePanel.ShrinkWrap();
      }
   }
}
