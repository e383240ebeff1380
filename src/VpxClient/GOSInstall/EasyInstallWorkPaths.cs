/*
 * Path strings: a temp dir, tool and template directories, and an mkisofs location.
 */
namespace VpxClient.GOSInstall
{
	public struct EasyInstallWorkPaths
	{
      public string mTmpDir;
      public string mEvteToToolsDir;
      public string mkisofsLocation;
      public string mMandrivaFlpTemplateDir;
	}
}
