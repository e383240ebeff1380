/*
 * A report row for a product that carries its assigned and total capacity as ready-made strings,
 * next to the caption kept by the base ReportItem.
 */
using VpxClient.Common.Localization;

using VpxClient.Licensing.InMemoryModel;

namespace VpxClient.Licensing.Controls
{
   class ProductReportItem: ReportItem
   {
         #region Members Data
            private readonly string mAssignedCapacity;
            private readonly string mTotalCapacity;
         #endregion

            #region Properties

            public string AssignedCapacity { get { return mAssignedCapacity; } }
            public string TotalCapacity { get { return mTotalCapacity; } }
         #endregion

         /// <summary>
         /// Both strings are stored exactly as given, with no parsing or formatting, so callers
         /// must format them before construction.
         /// </summary>
         public ProductReportItem(string caption, string assignedCapacity, string totalCapacity)
            : base(caption)
         {
            mAssignedCapacity = assignedCapacity;
            mTotalCapacity    = totalCapacity;
         }
   }
}
