/*
 * Works out total video memory from three drop-down selections: display count, resolution and
 * colour depth. The two options passed to the constructor supply the allowed display counts, the
 * memory Min and Max in KB, and the defaults. The constructor must fill the combos first, then
 * select a resolution and depth matching the default memory, run ApplySelection once, and only
 * then attach the change handlers. After that, every selection change runs ApplySelection again.
 * It stores the MB result in the label's Tag for VideoMemoryMB and toggles the warning panel and
 * OK button.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VmomiOption = Vmomi.Option;

namespace VpxClient.VMConfig
{
   /// <summary>
   /// Dialog that derives total video memory from display count, resolution and colour depth. It
   /// disables OK while the result in KB falls outside the option's Min..Max range.
   /// </summary>
   public class FormVideoMemoryCalculator : System.Windows.Forms.Form
   {
      #region Member variables
      /// <summary>
      /// Its Min and Max in KB feed both the warning text and CheckMemoryLimit, and its
      /// DefaultValue seeds the initial resolution and depth.
      /// </summary>
      readonly VmomiOption.LongOption mVideoMemKB;
      /// <summary>
      /// Its Min..Max fills the display-count combo and its DefaultValue is both the preselected
      /// count and the count used to match the default memory.
      /// </summary>
      readonly VmomiOption.IntOption mNumDisplays;

      /// <summary>
      /// Provides the format strings for the warning text and the memory label.
      /// </summary>
      readonly ComponentResourceManager mFrmResource;
      #endregion
      #region Public properties
      /// <summary>
      /// Needs a selected item, because unboxing a null SelectedItem to int throws. The combo is
      /// empty when mNumDisplays is null, and it has no selection when the default lies outside the
      /// range.
      /// </summary>
      public int NumDisplays
      {
         get { return (int) mCmbNumDisplays.SelectedItem; }
      }

      public decimal VideoMemoryMB
      {
         // Holds the decimal set by ApplySelection. The designer's initial Tag is the string "0",
         // so reading this before the first ApplySelection would fail the unboxing cast.
         get { return (decimal) mLabelVideoMemory.Tag; }
      }

      /// <summary>
      /// Bits per pixel of the selected ColorDepthItem.
      /// </summary>
      int ColourDepth
      {
         get { return ((ColorDepthItem) mCmbColourDepth.SelectedItem).ColorDepth; }
      }

      long VideoMemoryForSingleDisplayKB
      {
         get
         {
            ResolutionItem resolution = (ResolutionItem)mCmbResolution.SelectedItem;
            long memForSingleDisplay = resolution.Memory;
            // Integer division truncates at each step. For example, a Memory of 1,000,000 at 32
            // bits gives 32,000,000 / 8 = 4,000,000, then / 1024 = 3906 KB (3906.25 truncated).
            return (memForSingleDisplay * ColourDepth / 8 / 1024);
         }
      }

      long VideoMemoryForAllDisplaysKB
      {
         get
         {
            int numDisplays = NumDisplays;
            // Grows linearly with the display count: 2 displays need 2 times, 3 displays 3
            // times the single-display figure.
            return (numDisplays * VideoMemoryForSingleDisplayKB);
         }
      }
      #endregion

      /// <summary>
      /// Builds the designer controls only, and is reached solely through the public constructor's
      /// this() call.
      /// </summary>
      FormVideoMemoryCalculator()
      {
         InitializeComponent();
      }

      public FormVideoMemoryCalculator(VmomiOption.LongOption memInfoKB, VmomiOption.IntOption displayInfo)
         : this()
     {
        VpxClient.Common.Util.DialogsDisplayParams.SetDialogDisplayParams(this);

        mFrmResource = new ComponentResourceManager(typeof(FormVideoMemoryCalculator));
        mPictureBoxWarning.Image = VpxClient.Common.Localization.Resource.GetImage("icons/warning");
        this.mVideoMemKB = memInfoKB;
        this.mNumDisplays = displayInfo;

        // Converts the KB limits to MB for display. The format string receives min as its first
        // argument and max as its second.
        decimal minMB = KBToMB(mVideoMemKB.Min);
        decimal maxMB = KBToMB(mVideoMemKB.Max);
        staticWarning.Text = string.Format(mFrmResource.GetString("staticWarning.Text"), minMB, maxMB);

        // Must come before TryGetResolutionAndColorDepthFor, which searches the combo items this
        // call adds.
        InitControls();
        ResolutionItem defRes;
        ColorDepthItem defDepth;
        // Picks the first resolution, then colour depth, whose total lies within 0.01 MB of the
        // default. With no match, the selections made in InitControls stay.
        if (TryGetResolutionAndColorDepthFor(mVideoMemKB.DefaultValue, mNumDisplays.DefaultValue, out defRes, out defDepth))
        {
          mCmbResolution.SelectedItem = defRes;
          mCmbColourDepth.SelectedItem = defDepth;
        }
        // Runs once explicitly so the label, its Tag and the warning are set before any combo
        // handler exists.
        ApplySelection();

        // Handlers are attached only after the default selections, so setting those above does not
        // recompute repeatedly.
        mCmbNumDisplays.SelectedIndexChanged += OnAnyComboSelectionChanged;
        mCmbResolution.SelectedIndexChanged += OnAnyComboSelectionChanged;
        mCmbColourDepth.SelectedIndexChanged += OnAnyComboSelectionChanged;
     }

      void OnAnyComboSelectionChanged(object sender, EventArgs e)
      {
         ApplySelection();
      }

      void InitControls()
      {
         // The if below still guards the loop when the assert is not compiled in.
         VpxDebug.Assert(mNumDisplays != null, "Missing information about number of displays.");
         if (mNumDisplays != null)
         {
            // The range is inclusive. Items are boxed ints, so selecting DefaultValue matches by
            // value and leaves no selection if it lies outside Min..Max.
            for (int i = mNumDisplays.Min; i <= mNumDisplays.Max; ++i)
               mCmbNumDisplays.Items.Add(i);
            mCmbNumDisplays.SelectedItem = mNumDisplays.DefaultValue;
         }

         mCmbResolution.Items.Add(new ResolutionItem(640, 480));
         mCmbResolution.Items.Add(new ResolutionItem(800, 600));
         mCmbResolution.Items.Add(new ResolutionItem(1024, 768));
         mCmbResolution.Items.Add(new ResolutionItem(1280, 1024));
         mCmbResolution.Items.Add(new ResolutionItem(1600, 1200));
         mCmbResolution.Items.Add(new ResolutionItem(1152, 864));
         mCmbResolution.Items.Add(new ResolutionItem(1280, 800));
         mCmbResolution.Items.Add(new ResolutionItem(1440, 900));
         mCmbResolution.Items.Add(new ResolutionItem(1680, 1050));
         mCmbResolution.Items.Add(new ResolutionItem(1920, 1200));
         // The first entry is the fallback when no default combination matches.
         mCmbResolution.SelectedIndex = 0;

         // Values are bits per pixel, used by ColourDepth and the memory formula.
         mCmbColourDepth.Items.Add(new ColorDepthItem(  1));
         mCmbColourDepth.Items.Add(new ColorDepthItem(  4));
         mCmbColourDepth.Items.Add(new ColorDepthItem(  8));
         mCmbColourDepth.Items.Add(new ColorDepthItem( 16));
         mCmbColourDepth.Items.Add(new ColorDepthItem( 24));
         mCmbColourDepth.Items.Add(new ColorDepthItem( 32));
         // Defaults to the last entry, 32 bits.
         mCmbColourDepth.SelectedIndex = mCmbColourDepth.Items.Count - 1;
      }

      /// <summary>
      /// Resolution is the outer loop, so the first resolution in list order wins, and within it
      /// the first depth. The search uses the given display count, not the current selection.
      /// </summary>
      bool TryGetResolutionAndColorDepthFor(long memKB, int numDisplays, out ResolutionItem resolution, out ColorDepthItem colorDepth)
      {
         resolution = null;
         colorDepth = null;
         foreach (ResolutionItem res in mCmbResolution.Items)
         foreach (ColorDepthItem cd in mCmbColourDepth.Items)
         {
            // Same formula as VideoMemoryForAllDisplaysKB, evaluated for each candidate instead of
            // the current selection.
            var memForAllDisplays = numDisplays * res.Memory * cd.ColorDepth / 8 / 1024; // KB
            var defMemMB = KBToMB(memKB);
            var memForAllDisplaysMB = KBToMB(memForAllDisplays);
            // The window is 0.01 MB on each side and inclusive, so a candidate total of 4.00 MB
            // matches any default from 3.99 to 4.01 MB.
            var maxMemMB = memForAllDisplaysMB + 0.01m;
            var minMemMB = memForAllDisplaysMB - 0.01m;
            if (minMemMB <= defMemMB && defMemMB <= maxMemMB)
            {
               resolution = res;
               colorDepth = cd;
               return true;
            }
         }

         // On no match both out values stay null, and the caller keeps the InitControls
         // selections.
         return false;
      }

      /// <summary>
      /// Recomputes from the current combo selections each time, so the label, Tag, warning and OK
      /// state always reflect the same three values.
      /// </summary>
      void ApplySelection()
      {
         var videoMemMB = KBToMB(VideoMemoryForAllDisplaysKB);
         this.mLabelVideoMemory.Tag = videoMemMB;
         this.mLabelVideoMemory.Text = string.Format(mFrmResource.GetString("mLabelVideoMemory.Text"), videoMemMB);
         // The limit check reads the KB total again, so the comparison uses the unconverted KB
         // value rather than the two-place MB figure.
         CheckMemoryLimit(VideoMemoryForAllDisplaysKB);
      }

      /// <summary>
      /// Passes 2 as the second argument to the shared helper, and the result is what the label and
      /// VideoMemoryMB show.
      /// </summary>
      static decimal KBToMB(long valKB)
      {
         return Common.Util.Helper.KBToMB(valKB, 2);
      }

      void CheckMemoryLimit(long memInKB)
      {
         // Both bounds are inclusive and compared in KB, not in the MB shown to the user.
         bool memOutsideLimits = memInKB < mVideoMemKB.Min || memInKB > mVideoMemKB.Max;
         this.mPanelWarning.Visible = memOutsideLimits;
         this.buttonOK.Enabled = !memOutsideLimits;
      }
   
      #region Windows Form Designer generated code
      /// <summary>
      /// Disposes the designer container only on explicit disposal, then lets the base form dispose
      /// its controls.
      /// </summary>
      protected override void Dispose( bool disposing )
      {
         if (disposing && (components != null))
            components.Dispose();

         base.Dispose( disposing );
      }

      /// <summary>
      /// Positions, sizes and texts come from the form's resources through ApplyResources. OK and
      /// Cancel set DialogResult, so clicking either closes a modal dialog with that result, and
      /// AcceptButton and CancelButton bind them to Enter and Esc.
      /// </summary>
      void InitializeComponent()
      {
         ComponentResourceManager resources = new ComponentResourceManager(typeof(FormVideoMemoryCalculator));
         labelDescription = new System.Windows.Forms.Label();
         staticNumMonitors = new System.Windows.Forms.Label();
         staticResolution = new System.Windows.Forms.Label();
         staticColorDepth = new System.Windows.Forms.Label();
         mCmbNumDisplays = new System.Windows.Forms.ComboBox();
         mCmbResolution = new System.Windows.Forms.ComboBox();
         mCmbColourDepth = new System.Windows.Forms.ComboBox();
         staticVideoMemory = new System.Windows.Forms.Label();
         mLabelVideoMemory = new System.Windows.Forms.Label();
         staticWarning = new System.Windows.Forms.Label();
         buttonOK = new System.Windows.Forms.Button();
         buttonCancel = new System.Windows.Forms.Button();
         mPictureBoxWarning = new System.Windows.Forms.PictureBox();
         mPanelWarning = new System.Windows.Forms.Panel();
         ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxWarning)).BeginInit();
         mPanelWarning.SuspendLayout();
         this.SuspendLayout();
         // 
         // labelDescription
         // 
         resources.ApplyResources(labelDescription, "labelDescription");
         labelDescription.Name = "labelDescription";
         // 
         // staticNumMonitors
         // 
         resources.ApplyResources(staticNumMonitors, "staticNumMonitors");
         staticNumMonitors.Name = "staticNumMonitors";
         // 
         // staticResolution
         // 
         resources.ApplyResources(staticResolution, "staticResolution");
         staticResolution.Name = "staticResolution";
         // 
         // staticColorDepth
         // 
         resources.ApplyResources(staticColorDepth, "staticColorDepth");
         staticColorDepth.Name = "staticColorDepth";
         // 
         // mCmbNumDisplays
         // 
         mCmbNumDisplays.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         mCmbNumDisplays.FormattingEnabled = true;
         resources.ApplyResources(mCmbNumDisplays, "mCmbNumDisplays");
         mCmbNumDisplays.Name = "mCmbNumDisplays";
         // 
         // mCmbResolution
         // 
         mCmbResolution.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         mCmbResolution.FormattingEnabled = true;
         resources.ApplyResources(mCmbResolution, "mCmbResolution");
         mCmbResolution.Name = "mCmbResolution";
         // 
         // mCmbColourDepth
         // 
         mCmbColourDepth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         mCmbColourDepth.FormattingEnabled = true;
         resources.ApplyResources(mCmbColourDepth, "mCmbColourDepth");
         mCmbColourDepth.Name = "mCmbColourDepth";
         // 
         // staticVideoMemory
         // 
         resources.ApplyResources(staticVideoMemory, "staticVideoMemory");
         staticVideoMemory.Name = "staticVideoMemory";
         // 
         // mLabelVideoMemory
         // 
         resources.ApplyResources(mLabelVideoMemory, "mLabelVideoMemory");
         mLabelVideoMemory.Name = "mLabelVideoMemory";
         mLabelVideoMemory.Tag = "0";
         // 
         // staticWarning
         // 
         resources.ApplyResources(staticWarning, "staticWarning");
         staticWarning.Name = "staticWarning";
         // 
         // buttonOK
         // 
         buttonOK.DialogResult = System.Windows.Forms.DialogResult.OK;
         resources.ApplyResources(buttonOK, "buttonOK");
         buttonOK.Name = "buttonOK";
         buttonOK.UseVisualStyleBackColor = true;
         // 
         // buttonCancel
         // 
         buttonCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
         resources.ApplyResources(buttonCancel, "buttonCancel");
         buttonCancel.Name = "buttonCancel";
         buttonCancel.UseVisualStyleBackColor = true;
         // 
         // mPictureBoxWarning
         // 
         resources.ApplyResources(mPictureBoxWarning, "mPictureBoxWarning");
         mPictureBoxWarning.Name = "mPictureBoxWarning";
         mPictureBoxWarning.TabStop = false;
         // 
         // mPanelWarning
         // 
         mPanelWarning.Controls.Add(staticWarning);
         mPanelWarning.Controls.Add(mPictureBoxWarning);
         resources.ApplyResources(mPanelWarning, "mPanelWarning");
         mPanelWarning.Name = "mPanelWarning";
         // 
         // FormVideoMemoryCalculator
         // 
         this.AcceptButton = buttonOK;
         resources.ApplyResources(this, "$this");
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
         this.CancelButton = buttonCancel;
         this.Controls.Add(mPanelWarning);
         this.Controls.Add(buttonCancel);
         this.Controls.Add(buttonOK);
         this.Controls.Add(mLabelVideoMemory);
         this.Controls.Add(staticVideoMemory);
         this.Controls.Add(mCmbColourDepth);
         this.Controls.Add(mCmbResolution);
         this.Controls.Add(mCmbNumDisplays);
         this.Controls.Add(staticColorDepth);
         this.Controls.Add(staticResolution);
         this.Controls.Add(staticNumMonitors);
         this.Controls.Add(labelDescription);
         this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "FormVideoMemoryCalculator";
         ((System.ComponentModel.ISupportInitialize)(this.mPictureBoxWarning)).EndInit();
         mPanelWarning.ResumeLayout(false);
         this.ResumeLayout(false);
      }

      IContainer components;
      Label labelDescription;
      Label staticNumMonitors;
      Label staticResolution;
      Label staticColorDepth;
      ComboBox mCmbNumDisplays;
      ComboBox mCmbResolution;
      ComboBox mCmbColourDepth;
      Label staticVideoMemory;
      /// <summary>
      /// Carries the computed MB in Tag alongside the formatted Text, and VideoMemoryMB reads it
      /// back from there.
      /// </summary>
      Label mLabelVideoMemory;
      Label staticWarning;
      Button buttonOK;
      Button buttonCancel;
      PictureBox mPictureBoxWarning;
      /// <summary>
      /// Holds the warning icon and text, so CheckMemoryLimit shows or hides both by toggling this
      /// panel alone.
      /// </summary>
      Panel mPanelWarning;
      #endregion
   }
}
