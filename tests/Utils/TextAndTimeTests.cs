/*
 * Checks the string and date helpers on small inputs whose results can be traced by hand. The
 * string helpers find a quoted word, split off the first word, capitalise, normalise line ends and
 * split with or without quote awareness. The date helpers parse ISO 8601 with a zone, write it
 * back, and clamp a time to a Unix epoch range.
 */
using System;
using QuabeVia.Utils;
using Xunit;

namespace VpxClient.Tests.Utils
{
    public class TextAndTimeTests
    {
        [Fact]
        public void WordHelpersFindWordsAndQuotedSegments()
        {
            // Nested braces stay inside the word: the first '{' pairs with its matching '}', so
            // "a{b}c" comes back whole and the later "{d}" is ignored.
            Assert.Equal("a{b}c", StringOps.FirstQuotedWord("x {a{b}c} {d}", '{', '}'));
            // An unclosed quote yields null, just as a string with no quote at all does.
            Assert.Null(StringOps.FirstQuotedWord("x {a", '{', '}'));
            Assert.Null(StringOps.FirstQuotedWord("none", '{', '}'));

            string first;
            // Splits at the first delimiter, returning what follows it and putting what precedes
            // it in first; with no delimiter, first takes the whole string and the rest is empty.
            Assert.Equal("b;c", StringOps.RemoveFirstWord("a;b;c", ";", out first));
            Assert.Equal("a", first);
            Assert.Equal("", StringOps.RemoveFirstWord("abc", ";", out first));
            Assert.Equal("abc", first);

            Assert.Equal("Name", StringOps.CapFirstChar("name"));
            Assert.Equal("", StringOps.CapFirstChar(""));
            // A lone \n becomes \r\n, while an existing \r\n is not doubled.
            Assert.Equal("a\r\nb\r\nc", StringOps.ToCrLf("a\nb\r\nc"));
        }

        [Fact]
        public void SplitKeepsEmptyEntriesAndQuotedDelimiters()
        {
            // Empty entries between adjacent delimiters or after a trailing one are kept; with
            // SkipQuotedSegments a comma inside double quotes does not split, and the quotes stay
            // in the entry.
            Assert.Equal(new[] { "a", "", "b" }, StringOps.Split("a,,b", ",", StringOps.SearchOptions.None));
            Assert.Equal(new[] { "a", "\"b,c\"", "d" },
                StringOps.Split("a,\"b,c\",d", ",", StringOps.SearchOptions.SkipQuotedSegments));
            Assert.Equal(new[] { "a", "" }, StringOps.Split("a,", ",", StringOps.SearchOptions.None));
        }

        [Fact]
        public void DateTimesParseWithZoneAndExtraFractionDigitsAndRoundTrip()
        {
            // 1234567 ticks is 0.1234567 s, so the nine fraction digits are cut to seven by
            // truncation: rounding would give 1234568.
            DateTime expected = new DateTime(2010, 5, 6, 7, 8, 9, DateTimeKind.Utc).AddTicks(1234567);
            Assert.Equal(expected, DateTimeOps.FromString("2010-05-06T07:08:09.123456789Z").ToUniversalTime());
            // At +02:00, 07:08:09 local time is 05:08:09 UTC, hence two hours earlier and no
            // fraction.
            Assert.Equal(expected.AddTicks(-1234567).AddHours(-2),
                DateTimeOps.FromString("2010-05-06T07:08:09+02:00").ToUniversalTime());
            // A time without Z or an offset is refused rather than taken as local.
            Assert.Throws<FormatException>(() => DateTimeOps.FromString("2010-05-06T07:08:09"));

            DateTime micro = new DateTime(2011, 1, 2, 3, 4, 5, DateTimeKind.Utc).AddTicks(120);
            // 120 ticks is 12 microseconds; ToString must keep enough fraction digits for
            // FromString to rebuild the exact time.
            Assert.Equal(micro, DateTimeOps.FromString(DateTimeOps.ToString(micro)).ToUniversalTime());
        }

        [Fact]
        public void EnforceUnixEpochClampsToTheSigned32BitRange()
        {
            // The bounds are the epoch itself and the start of 2038, just inside the range of
            // signed 32-bit seconds counted from the epoch.
            DateTime min = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            DateTime max = new DateTime(2038, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            DateTime inside = new DateTime(2000, 1, 1, 0, 0, 0, DateTimeKind.Utc);
            Assert.Equal(min, DateTimeOps.EnforceUnixEpoch(new DateTime(1900, 1, 1, 0, 0, 0, DateTimeKind.Utc)));
            Assert.Equal(max, DateTimeOps.EnforceUnixEpoch(new DateTime(2100, 1, 1, 0, 0, 0, DateTimeKind.Utc)));
            Assert.Equal(inside, DateTimeOps.EnforceUnixEpoch(inside));
        }
    }
}
