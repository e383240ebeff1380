using System.Collections;
using VpxClient.Common.ControlBinding;

namespace VpxClient.VMConfig.HWzInternals.Scsi
{
	/// <summary>
	/// This class will create pages of the VpxHWzWizard to be added to the wizard.
	/// It will validate and save settings... etc...
	/// </summary>
	internal class ScsiDeviceWizardPageManager : HWzPageManager
	{
        /// <summary>
        /// Created once in the constructor, so every GetPages call returns the same page instance.
        /// </summary>
        private VpxClientCommon.WizardFramework.TocWzPage page1;

		public ScsiDeviceWizardPageManager(VpxClientCommon.WizardFramework.TocWizard myBoss) : base (myBoss)
		{
            this.page1 = new ScsiDevicePage(myBoss);
		}        

        /// <summary>
        /// Returns a new list each call, holding the single page, or empty when page1 is null;
        /// GetPageThread returns the same sequence.
        /// </summary>
        public override IEnumerable GetPages()
        {
            VpxDebug.Assert(null != page1);

            ArrayList list = new ArrayList();

            if (null != page1)
            {
                list.Add(page1);
            }

            return list;
        }


        public override IEnumerable GetPageThread()
        {
            return GetPages();
        }
	}
}
