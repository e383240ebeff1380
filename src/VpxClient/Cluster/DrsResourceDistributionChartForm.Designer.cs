namespace VpxClient.Cluster {
   partial class DrsResourceDistributionChartForm {
      /// <summary>
      /// Required designer variable.
      /// </summary>
      private System.ComponentModel.IContainer components = null;

      private System.Windows.Forms.TableLayoutPanel mGeneralTable;
      private System.Windows.Forms.Panel mDrsChartPanel;
      private System.Windows.Forms.Panel mDrsChartButtonsPanel;
      private EvteTo.CustomControls.LinkLabelEx mRefreshDrsChartLink;
      private System.Windows.Forms.FlowLayoutPanel mDrsChartFlowPanel;

      /// <summary> 
      /// Clean up any resources being used.
      /// </summary>
      /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
      protected override void Dispose(bool disposing) {
         if (disposing && (components != null)) {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      #region Windows Form Designer generated code

      /// <summary>
      /// Required method for Designer support - do not modify
      /// the contents of this method with the code editor.
      /// </summary>
      private void InitializeComponent() {
         System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DrsResourceDistributionChartForm));
         this.mGeneralTable = new System.Windows.Forms.TableLayoutPanel();
         this.mDrsChartPanel = new System.Windows.Forms.Panel();
         this.mDrsChartCpuPercentage = new VpxClient.Cluster.DrsResourceDistributionChart();
         this.mDrsChartCpuMhz = new VpxClient.Cluster.DrsResourceDistributionChart();
         this.mDrsChartMemoryPercentage = new VpxClient.Cluster.DrsResourceDistributionChart();
         this.mDrsChartMemoryMB = new VpxClient.Cluster.DrsResourceDistributionChart();
         this.mDrsChartButtonsPanel = new System.Windows.Forms.Panel();
         this.mDrsChartFlowPanel = new System.Windows.Forms.FlowLayoutPanel();
         this.mRefreshDrsChartLink = new EvteTo.CustomControls.LinkLabelEx();
         this.mGeneralTable.SuspendLayout();
         this.mDrsChartPanel.SuspendLayout();
         this.mDrsChartButtonsPanel.SuspendLayout();
         this.SuspendLayout();
         // 
         // mGeneralTable
         // 
         resources.ApplyResources(this.mGeneralTable, "mGeneralTable");
         this.mGeneralTable.Controls.Add(this.mDrsChartPanel, 0, 1);
         this.mGeneralTable.Controls.Add(this.mDrsChartButtonsPanel, 0, 0);
         this.mGeneralTable.Name = "mGeneralTable";
         // 
         // mDrsChartPanel
         // 
         this.mDrsChartPanel.Controls.Add(this.mDrsChartCpuPercentage);
         this.mDrsChartPanel.Controls.Add(this.mDrsChartCpuMhz);
         this.mDrsChartPanel.Controls.Add(this.mDrsChartMemoryPercentage);
         this.mDrsChartPanel.Controls.Add(this.mDrsChartMemoryMB);
         resources.ApplyResources(this.mDrsChartPanel, "mDrsChartPanel");
         this.mDrsChartPanel.Name = "mDrsChartPanel";
         // 
         // mDrsChartCpuPercentage
         // 
         this.mDrsChartCpuPercentage.BackColor = System.Drawing.Color.Transparent;
         resources.ApplyResources(this.mDrsChartCpuPercentage, "mDrsChartCpuPercentage");
         this.mDrsChartCpuPercentage.DrsChartUnit = VpxClient.Cluster.DrsResourceDistributionChart.DrsResourceChartUnit.Percentage;
         this.mDrsChartCpuPercentage.EnableColorBar = true;
         this.mDrsChartCpuPercentage.HorizontalLabel = "CPU Utilization per Host";
         this.mDrsChartCpuPercentage.LagendLabel = "Virtual Machine Percent of Entitled Resources Delivered";
         this.mDrsChartCpuPercentage.Loading = false;
         this.mDrsChartCpuPercentage.MaximumPrefferedHeight = 0;
         this.mDrsChartCpuPercentage.Name = "mDrsChartCpuPercentage";
         this.mDrsChartCpuPercentage.ScaleToParentSize = false;
         this.mDrsChartCpuPercentage.SeparatorMaxValue = 0D;
         this.mDrsChartCpuPercentage.Type = VpxClient.Cluster.DrsResourceDistributionChart.DrsResourceChartType.CPU;
         this.mDrsChartCpuPercentage.Unit = "%";
         this.mDrsChartCpuPercentage.VerticalLabel = "Hosts";
         // 
         // mDrsChartCpuMhz
         // 
         this.mDrsChartCpuMhz.BackColor = System.Drawing.Color.Transparent;
         resources.ApplyResources(this.mDrsChartCpuMhz, "mDrsChartCpuMhz");
         this.mDrsChartCpuMhz.DrsChartUnit = VpxClient.Cluster.DrsResourceDistributionChart.DrsResourceChartUnit.MHz;
         this.mDrsChartCpuMhz.EnableColorBar = true;
         this.mDrsChartCpuMhz.HorizontalLabel = "CPU Utilization per Host";
         this.mDrsChartCpuMhz.LagendLabel = "Virtual Machine Percent of Entitled Resources Delivered";
         this.mDrsChartCpuMhz.Loading = false;
         this.mDrsChartCpuMhz.MaximumPrefferedHeight = 0;
         this.mDrsChartCpuMhz.Name = "mDrsChartCpuMhz";
         this.mDrsChartCpuMhz.ScaleToParentSize = false;
         this.mDrsChartCpuMhz.SeparatorMaxValue = 0D;
         this.mDrsChartCpuMhz.Type = VpxClient.Cluster.DrsResourceDistributionChart.DrsResourceChartType.CPU;
         this.mDrsChartCpuMhz.Unit = " MHz ";
         this.mDrsChartCpuMhz.VerticalLabel = "Host";
         // 
         // mDrsChartMemoryPercentage
         // 
         this.mDrsChartMemoryPercentage.BackColor = System.Drawing.Color.Transparent;
         resources.ApplyResources(this.mDrsChartMemoryPercentage, "mDrsChartMemoryPercentage");
         this.mDrsChartMemoryPercentage.DrsChartUnit = VpxClient.Cluster.DrsResourceDistributionChart.DrsResourceChartUnit.Percentage;
         this.mDrsChartMemoryPercentage.EnableColorBar = false;
         this.mDrsChartMemoryPercentage.HorizontalLabel = "Memory Utilization per Host";
         this.mDrsChartMemoryPercentage.LagendLabel = "Virtual Machine Percent of Entitled Resources Delivered";
         this.mDrsChartMemoryPercentage.Loading = false;
         this.mDrsChartMemoryPercentage.MaximumPrefferedHeight = 0;
         this.mDrsChartMemoryPercentage.Name = "mDrsChartMemoryPercentage";
         this.mDrsChartMemoryPercentage.ScaleToParentSize = false;
         this.mDrsChartMemoryPercentage.SeparatorMaxValue = 0D;
         this.mDrsChartMemoryPercentage.Type = VpxClient.Cluster.DrsResourceDistributionChart.DrsResourceChartType.Memory;
         this.mDrsChartMemoryPercentage.Unit = "%";
         this.mDrsChartMemoryPercentage.VerticalLabel = "Host";
         // 
         // mDrsChartMemoryMB
         // 
         this.mDrsChartMemoryMB.BackColor = System.Drawing.Color.Transparent;
         resources.ApplyResources(this.mDrsChartMemoryMB, "mDrsChartMemoryMB");
         this.mDrsChartMemoryMB.DrsChartUnit = VpxClient.Cluster.DrsResourceDistributionChart.DrsResourceChartUnit.MB;
         this.mDrsChartMemoryMB.EnableColorBar = false;
         this.mDrsChartMemoryMB.HorizontalLabel = "Memory Utilization per Host";
         this.mDrsChartMemoryMB.LagendLabel = "Virtual Machine Percent of Entitled Resources Delivered";
         this.mDrsChartMemoryMB.Loading = false;
         this.mDrsChartMemoryMB.MaximumPrefferedHeight = 0;
         this.mDrsChartMemoryMB.Name = "mDrsChartMemoryMB";
         this.mDrsChartMemoryMB.ScaleToParentSize = false;
         this.mDrsChartMemoryMB.SeparatorMaxValue = 0D;
         this.mDrsChartMemoryMB.Type = VpxClient.Cluster.DrsResourceDistributionChart.DrsResourceChartType.Memory;
         this.mDrsChartMemoryMB.Unit = " MB ";
         this.mDrsChartMemoryMB.VerticalLabel = "Host";
         // 
         // mDrsChartButtonsPanel
         // 
         this.mDrsChartButtonsPanel.Controls.Add(this.mDrsChartFlowPanel);
         this.mDrsChartButtonsPanel.Controls.Add(this.mRefreshDrsChartLink);
         resources.ApplyResources(this.mDrsChartButtonsPanel, "mDrsChartButtonsPanel");
         this.mDrsChartButtonsPanel.Name = "mDrsChartButtonsPanel";
         // 
         // mDrsChartFlowPanel
         // 
         resources.ApplyResources(this.mDrsChartFlowPanel, "mDrsChartFlowPanel");
         this.mDrsChartFlowPanel.Name = "mDrsChartFlowPanel";
         // 
         // mRefreshDrsChartLink
         // 
         resources.ApplyResources(this.mRefreshDrsChartLink, "mRefreshDrsChartLink");
         this.mRefreshDrsChartLink.LinkBehavior = System.Windows.Forms.LinkBehavior.NeverUnderline;
         this.mRefreshDrsChartLink.LinkColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(102)))), ((int)(((byte)(255)))));
         this.mRefreshDrsChartLink.Name = "mRefreshDrsChartLink";
         this.mRefreshDrsChartLink.TabStop = true;
         this.mRefreshDrsChartLink.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.mRefreshDrsChartLink_LinkClicked);
         // 
         // DrsResourceDistributionChartForm
         // 
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
         resources.ApplyResources(this, "$this");
         this.BackColor = System.Drawing.Color.White;
         this.Controls.Add(this.mGeneralTable);
         this.Name = "DrsResourceDistributionChartForm";
         this.Resize += new System.EventHandler(this.DrsResourceDistributionChartForm_Resize);
         this.mGeneralTable.ResumeLayout(false);
         this.mDrsChartPanel.ResumeLayout(false);
         this.mDrsChartButtonsPanel.ResumeLayout(false);
         this.mDrsChartButtonsPanel.PerformLayout();
         this.ResumeLayout(false);

      }

      #endregion
   }
}
