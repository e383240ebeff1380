/*
 * Loads resources from the test assembly under BASE_NAME. The string repository returns the
 * TwoLines entry with Environment.NewLine between its lines, and it answers a missing name with a
 * placeholder text. The image repository answers a missing name with a 1x1 image.
 */
using System;
using System.Drawing;
using QuabeVia.Utils;
using Xunit;

namespace VpxClient.Tests.Utils
{
    public class ResourceTests
    {
        const string BASE_NAME = "VpxClient.Tests.Utils.UtilsResources";

        [Fact]
        public void StringsTurnEscapesIntoLineBreaksAndMissingOnesShowAPlaceholder()
        {
            StringResourceRepository strings = new StringResourceRepository(BASE_NAME, typeof(ResourceTests).Assembly);
            Assert.Equal("one" + Environment.NewLine + "two", strings.GetString("TwoLines"));
            Assert.Equal("XXX Absent not found XXX", strings.GetString("Absent"));
        }

        [Fact]
        public void MissingImageIsOneCachedBlankPixel()
        {
            ImageResourceRepository images = new ImageResourceRepository(BASE_NAME, typeof(ResourceTests).Assembly);
            Image image = images.GetImage("Absent");
            Assert.Equal(new Size(1, 1), image.Size);
            // Same, not merely equal: the blank image is created once and returned again on later
            // misses.
            Assert.Same(image, images.GetImage("Absent"));
        }
    }
}
