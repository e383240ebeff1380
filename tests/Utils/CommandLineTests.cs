/*
 * Tests of the CommandLine parser: an argument led by "-", "/" or "--" names an option, matched
 * regardless of case, and the arguments up to the next option are its values.
 */
using QuabeVia.Utils;
using Xunit;

namespace VpxClient.Tests.Utils
{
    public class CommandLineTests
    {
        [Fact]
        public void OptionsOwnTheValuesThatFollowThem()
        {
            CommandLine cl = new CommandLine(new[] {
                "program", "-s", "host", "/U", "me", "--log", "+d", "-m", "-multi", "a", "b", "-s", "other" });

            // Of the two -s options, the later one's value is the one read.
            Assert.Equal("other", cl.GetFirstValue("s"));
            Assert.Equal("me", cl.GetFirstValue("u"));
            // "+d" is taken as a value, not an option; of the names given, "log" is the one
            // present.
            Assert.Equal("+d", cl.GetFirstValue(new[] { "l", "log" }));
            // GetValue joins an option's several values with a space.
            Assert.Equal("a b", cl.GetValue("multi"));
            // An option with no values reads as empty, an absent one as null.
            Assert.Equal("", cl.GetFirstValue("m"));
            Assert.Null(cl.GetFirstValue("absent"));
            Assert.Null(cl.GetFirstValue("program"));
            // The arguments before the first option (the program's path) belong to no option.
            Assert.Equal("me", new CommandLine(new[] { "program", "-u", "me" }).GetValue("u"));

            Assert.True(cl.IsSpecified("M"));
            Assert.True(cl.IsSpecified(new[] { "a", "m" }));
            Assert.False(cl.IsSpecified(new[] { "a", "suppressassert" }));
        }

        [Fact]
        public void GetBoolIsTrueOnlyForAValueStartingWithT()
        {
            CommandLine cl = new CommandLine(new[] { "-on", "-yes", "yes", "-t", "True", "-f", "false" });
            // An option with no value counts as true.
            Assert.True(cl.GetBool("on"));
            Assert.True(cl.GetBool("t"));
            Assert.False(cl.GetBool("yes"));
            Assert.False(cl.GetBool("f"));
            Assert.Null(cl.GetBool("absent"));
        }
    }
}
