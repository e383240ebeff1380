/*
 * Normalizes text into license-key lines by removing characters that LicenseKey rejects at each
 * position, putting a line break after every LicenseKey.Empty.Length characters and upper-casing
 * the result.
 */
using System;
using System.Text;

namespace VpxClient.Licensing
{
	internal static class MultiLicenseMicroController
	{
		#region Static members and functions

		internal static string FormatText(string text)
		{
			int chunkLength = LicenseKey.Empty.Length;

			StringBuilder temp = new StringBuilder(text);

			int i = 0;
			int j = 0;
			while (i < temp.Length)
			{
				if (j >= chunkLength)
				{
					// A break already at the boundary is kept and stepped over, so formatting the
					// text a second time adds no extra breaks.
					if (!temp.ToString().Substring(i).StartsWith(Environment.NewLine))
					{
						temp.Insert(i, Environment.NewLine);
					}
					i += Environment.NewLine.Length;
					j = 0;
				}

				if (j == 0)
				{
					while (i < temp.Length && !LicenseKey.IsValidFirstSymbol(temp[i]))
					{
						temp.Remove(i, 1);
					}
				}
				else
				{
					while (i < temp.Length && !LicenseKey.IsValidSymbol(temp[i]))
					{
						temp.Remove(i, 1);
					}
				}
				i++;
				j++;
			}

			return temp.ToString().ToUpper();
		}

		#endregion
	}
}
