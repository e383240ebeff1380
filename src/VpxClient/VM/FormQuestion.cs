using System;
using System.Windows.Forms;
using Vmomi;
using Vmomi.Vm;

namespace VpxClient.VM
{
   /// <summary>
   /// The question a virtual machine waits on, in a window of its own (where the view that would
   /// show it inline is hidden); the window closes once the question is answered.
   /// </summary>
   public class FormQuestion : Form
   {
      private QuestionView mQuestionView;

      public FormQuestion()
      {
         InitializeComponent();
      }

      private void InitializeComponent()
      {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormQuestion));
         this.mQuestionView = new QuestionView();
         this.SuspendLayout();
         this.mQuestionView.Dock = DockStyle.Fill;
         this.mQuestionView.Name = "mQuestionView";
         this.mQuestionView.QuestionAnswered += new EventHandler(OnQuestionAnswered);
         this.AutoSize = true;
         this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
         this.FormBorderStyle = FormBorderStyle.FixedDialog;
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.ShowInTaskbar = false;
         this.StartPosition = FormStartPosition.CenterScreen;
         this.Controls.Add(this.mQuestionView);
         this.Name = "FormQuestion";
         resources.ApplyResources(this, "$this");
         this.ResumeLayout(false);
         this.PerformLayout();
      }

      public void Init(VirtualMachine vm, QuestionInfo question)
      {
         Text = vm.Service.Inventory.GetName(vm);
         mQuestionView.Init(vm, question);
      }

      /// <summary>
      /// Opens a window with question, asked by vm, and returns it.
      /// </summary>
      public static FormQuestion Show(VirtualMachine vm, QuestionInfo question)
      {
         FormQuestion form = new FormQuestion();
         form.Init(vm, question);
         form.Show();
         return form;
      }

      private void OnQuestionAnswered(object sender, EventArgs e)
      {
         Close();
      }
   }
}
