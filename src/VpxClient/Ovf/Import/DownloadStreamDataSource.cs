/*
 * Callbacks: one tests an expected entry name, one fills a buffer slice and returns an int.
 */
namespace VpxClient.Ovf.Import
{
   public delegate bool EntryDelegate(string expectedName);
   public delegate int ReadDelegate(byte[] buffer, int offset, int count);
}
