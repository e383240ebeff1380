/*
 * Shows a pending question from a virtual machine and sends back the answer the user picks. Init
 * fills the label and builds one radio button per offered choice, keeping each choice's key in its
 * Tag. SelectedChoice reads the checked button's key back, and OnAnswerClick sends it with the
 * question's Id. The reply comes through OnAnswered, which moves itself to the UI thread before
 * touching controls. Init must run first, since a click does nothing while the VM, the question or
 * a checked choice is missing.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using QuabeVia;
using Vmomi;
using Vmomi.Vm;

namespace VpxClient.VM
{
   /// <summary>
   /// A question a virtual machine waits on: its text, one choice to pick from the answers it
   /// offers (the default one checked), and the button that sends the answer to the machine.
   /// QuestionAnswered is raised once the server took the answer.
   /// </summary>
   public class QuestionView : UserControl
   {
      private const int MARGIN = 4;

      private Label mLabelQuestion;
      private FlowLayoutPanel mPanelChoices;
      private Button mButtonAnswer;
      private VirtualMachine mVirtualMachine;
      private QuestionInfo mQuestion;

      public event EventHandler QuestionAnswered;

      public QuestionView()
      {
         InitializeComponent();
      }

      /// <summary>
      /// Controls docked Top stack with the last one added at the top, so adding button, panel and
      /// label in that order shows the label first and the button last.
      /// </summary>
      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QuestionView));
         this.mLabelQuestion = new Label();
         this.mPanelChoices = new FlowLayoutPanel();
         this.mButtonAnswer = new Button();
         this.SuspendLayout();
         // 
         // mLabelQuestion
         // 
         this.mLabelQuestion.AutoSize = true;
         this.mLabelQuestion.Dock = DockStyle.Top;
         this.mLabelQuestion.Name = "mLabelQuestion";
         this.mLabelQuestion.UseMnemonic = false;
         // 
         // mPanelChoices
         // 
         this.mPanelChoices.AutoSize = true;
         this.mPanelChoices.Dock = DockStyle.Top;
         this.mPanelChoices.FlowDirection = FlowDirection.TopDown;
         this.mPanelChoices.Name = "mPanelChoices";
         // 
         // mButtonAnswer
         // 
         this.mButtonAnswer.AutoSize = true;
         this.mButtonAnswer.Dock = DockStyle.Top;
         this.mButtonAnswer.Name = "mButtonAnswer";
         this.mButtonAnswer.Click += new EventHandler(OnAnswerClick);
         resources.ApplyResources(this.mButtonAnswer, "mButtonAnswer");
         // 
         // QuestionView
         // 
         this.AutoSize = true;
         this.BackColor = Color.White;
         this.Padding = new Padding(MARGIN);
         this.Controls.Add(this.mButtonAnswer);
         this.Controls.Add(this.mPanelChoices);
         this.Controls.Add(this.mLabelQuestion);
         this.Name = "QuestionView";
         resources.ApplyResources(this, "$this");
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      /// <summary>
      /// Shows question, asked by vm.
      /// </summary>
      public void Init(VirtualMachine vm, QuestionInfo question)
      {
         mVirtualMachine = vm;
         mQuestion = question;
         mLabelQuestion.Text = question.Text;
         mPanelChoices.Controls.Clear();
         // With no Choice block no buttons are built. A missing DefaultIndex means the first
         // choice: three choices and no default check the first. An index outside the list leaves
         // none checked, so a click sends nothing until the user picks one.
         ElementDescriptionArray choices = question.Choice != null ? question.Choice.ChoiceInfo : null;
         int defaultIndex = question.Choice != null && question.Choice.DefaultIndex.HasValue ? question.Choice.DefaultIndex.Value : 0;
         if (choices != null)
         {
            for (int i = 0; i < choices.Count; i++)
            {
               RadioButton choice = new RadioButton();
               choice.AutoSize = true;
               choice.UseMnemonic = false;
               choice.Text = choices[i].Label;
               choice.Tag = choices[i].Key;
               choice.Checked = (i == defaultIndex);
               mPanelChoices.Controls.Add(choice);
            }
         }
         // The answer button is usable only when at least one choice was built.
         mButtonAnswer.Enabled = mPanelChoices.Controls.Count > 0;
      }

      private string SelectedChoice
      {
         get
         {
            foreach (Control control in mPanelChoices.Controls)
            {
               RadioButton choice = control as RadioButton;
               if (choice != null && choice.Checked)
               {
                  // This is the choice key that Init stored in Tag.
                  return choice.Tag as string;
               }
            }
            return null;
         }
      }

      private void OnAnswerClick(object sender, EventArgs e)
      {
         string choice = SelectedChoice;
         if (mVirtualMachine == null || mQuestion == null || choice == null)
         {
            return;
         }
         // The button is disabled while the call is pending so a second click cannot send a second
         // answer. OnAnswered enables it again only on a fault.
         mButtonAnswer.Enabled = false;
         mVirtualMachine.Answer(mQuestion.Id, choice, new MethodInvocationReturnHandler(OnAnswered));
      }

      /// <summary>
      /// The server's reply; a fault is shown and the question stays to be answered again.
      /// </summary>
      private void OnAnswered(MethodInvocation mi)
      {
         // The reply may arrive on a non-UI thread, so the handler runs itself again on the
         // control's thread before touching any controls.
         if (InvokeRequired)
         {
            BeginInvoke(new MethodInvocationReturnHandler(OnAnswered), mi);
            return;
         }
         if (mi.Error != null)
         {
            mButtonAnswer.Enabled = true;
            VpxClientCommon.Util.Dialogs.ShowException(mi.Error);
            return;
         }
         if (QuestionAnswered != null)
         {
            QuestionAnswered(this, EventArgs.Empty);
         }
      }
   }
}
