/*
 * Shows a host's CPU load as a meter cell in the list view. The constructor stores three property
 * paths: usage, core count and clock speed. SetLevel reads all three from the row and sets the
 * meter level as a percentage on a range of 100. Adding creates the meter and then sets its level.
 * Updating looks up the object already in the cell and changes it only if it is a meter. The
 * header is set up to draw image, text and meter together.
 */
using System;
using System.Windows.Forms;
using ManagedObject = QuabeVia.ManagedObject;
using QuabeVia;
using EvteTo.CustomControls;
using ColumnStyle = EvteTo.CustomControls.ColumnStyle;
using EvteTo.SearchControls.Configuration;
using VimSearchUI.Resources;
using VimSearchUI.Result;

namespace VimSearchUI.CustomColumnHandlers
{
   class HostCpuColumnHandler : BaseColumnHandler
   {
      private readonly PropertyPath mCpuUsagePath;
      private readonly PropertyPath mNumCpuCoresPath;
      private readonly PropertyPath mCpuMhzPath;

      public HostCpuColumnHandler(string columnTitle,
                                  PropertyPath cpuUsagePath, PropertyPath numCpuCoresPath, PropertyPath cpuMhzPath)
         : base(columnTitle) 
      {
         mCpuUsagePath = cpuUsagePath;
         mNumCpuCoresPath = numCpuCoresPath;
         mCpuMhzPath = cpuMhzPath;
      }

      private void SetLevel(MeterObject meterObject, SearchResultRow row)
      {
         meterObject.TotalRange = 100;
         // If any of the three values is missing, the level is left as it was, so an updated cell
         // keeps its old reading.
         if (row[mCpuUsagePath] != null && row[mNumCpuCoresPath] != null && row[mCpuMhzPath] != null)
			{
				var cpuUsage = (int?)row[mCpuUsagePath] ?? 0;
				var numCpuCores = Convert.ToInt32(row[mNumCpuCoresPath]);
				var cpuMhz = Convert.ToInt32(row[mCpuMhzPath]);

				var percentage = 0;
				// A zero core count or clock speed would divide by zero, so the level stays 0 in
				// that case, and also when usage is 0.
				if (cpuUsage != 0 && numCpuCores != 0 && cpuMhz != 0)
				{
					// Usage is divided by total capacity (cores × MHz). For example, usage 4000 on
					// 4 cores at 2000 MHz gives 400000 / 8000 = 50. Integer division truncates the
					// result.
					percentage = (cpuUsage * 100) / (numCpuCores * cpuMhz);
				}
				meterObject.Level = percentage;
			}
      }
      public override ObjectEx AddFormattedCell(ListViewEx listView, ListViewItem item, SearchResultRow row, SearchResultColumn column, int columnIndex)
      {
			var meterObject = listView.AddMeterSubItem(item, column, columnIndex, -1);
         SetLevel(meterObject, row);
			return meterObject;
      }
      
      public override ObjectEx UpdateFormattedCell(ListViewEx listView, ListViewItem item, SearchResultRow row, SearchResultColumn column, int columnIndex)
      {
         // Any cell object that is not a meter is returned unchanged.
         var textObject = listView.GetObject(item.SubItems[columnIndex]);
			var meterObject = textObject as MeterObject;
			if (meterObject != null)
         {
            SetLevel(meterObject, row);
         }
			return textObject;
      }
      
      public override void InitColumnHeader(ColumnHeaderEx columnHeader, ListViewEx listView)
      {
         base.InitColumnHeader(columnHeader, listView);
         columnHeader.ColumnImage = InternalResource.CpuMemoryColumnImage;
         columnHeader.ColumnImageCount = 2;
         columnHeader.ColumnImageCountEx = 1;
         columnHeader.ColumnImageEx = null;
         columnHeader.ColumnStyle = ColumnStyle.ImageTextMeter;
      }
   }
}
