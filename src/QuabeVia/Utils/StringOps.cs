/*
 * String helpers for case changes, cutting words around delimiter characters, quote-aware
 * searching and small text conversions. Most word helpers find one delimiter position and cut the
 * string there. The overloads taking SearchOptions go through the private FindIndex methods, which
 * walk the string forward or backward and, with SkipQuotedSegments, ignore delimiters between
 * double quotes. Split repeats that forward search until no delimiter is left.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace QuabeVia.Utils
{
    public class StringOps
    {
        /// <summary>
        /// Matches a line feed with an optional preceding carriage return, so existing CRLF pairs
        /// are not doubled. A lone carriage return is left as is.
        /// </summary>
        static readonly Regex TO_CRLF_REGEX  =new Regex("\r?\n", RegexOptions.Compiled) ;
        /// <summary>
        /// An empty string comes back unchanged. Otherwise only the first character is lowered,
        /// using the current culture.
        /// </summary>
        public static string UncapFirstChar(String s)
        {
            if (s != string.Empty)
                return Char.ToLower(s[0]) + s.Substring(1);
            return s;
        }
        public static string CapFirstChar(string s)
        {
            if (s != string.Empty)
                return Char.ToUpper(s[0]) + s.Substring(1);
            return s;
        }
        /// <summary>
        /// Drops count characters from the end: abcdef with 2 gives abcd. A count of the length or
        /// more gives an empty string.
        /// </summary>
        public static string RemoveEndChars(string s, int count)
        {
            if (count > s.Length)
                return "";
            return s.Remove(s.Length - count, count);
        }
        /// <summary>
        /// Returns what follows the first delimiter, for example b.c from a.b.c with a dot. With no
        /// delimiter, the whole string counts as the first word and an empty string is returned.
        /// </summary>
        public static string RemoveFirstWord(string s, char wordDelim)
        {
            int delimPos = s.IndexOf(wordDelim);
            if (delimPos > -1)
            {
                return s.Substring(delimPos + 1);
            }
            return "";
        }
        public static string RemoveFirstWord(string s, String delims,out string firstWord)
        {
            char delimFound;
            return RemoveFirstWord(s, delims, out firstWord, out delimFound);
        }

        /// <summary>
        /// With delimiters =; the text key=value;x gives firstWord key and delimFound =, and
        /// returns value;x. With no delimiter, firstWord is the whole string, delimFound is a null
        /// char and the result is empty.
        /// </summary>
        public static string RemoveFirstWord(string s, string delims, out string firstWord, out char delimFound)
        {
            int delimPos = s.IndexOfAny(delims.ToCharArray());
            if (delimPos > -1)
            {
                delimFound = s[delimPos];
                firstWord = s.Substring(0, delimPos);
                return s.Substring(delimPos + 1);
            }
            delimFound = '\0';
            firstWord = s;
            return "";
        }
        /// <summary>
        /// Delimiters inside double quotes are skipped only when SkipQuotedSegments is set. When no
        /// delimiter is found, OnlyIfDelimFound returns s unchanged instead of an empty string.
        /// </summary>
        public static string RemoveFirstWord(string s, string delims, SearchOptions searchOptions)
        {
            int delimPos = FirstIndex(s, delims.ToCharArray(), searchOptions,'\"','\"');
            if (delimPos > -1)
            {
                return s.Substring(delimPos+1);
            }
            if ((searchOptions & SearchOptions.OnlyIfDelimFound) != 0 )
                return s;
            return "";
        }
        public static string RemoveLastWord(string s, char wordDelim)
        {
            int delimPos = s.LastIndexOf(wordDelim);
            if (delimPos > -1)
            {
                return s.Substring(0, delimPos );
            }
            return "";
        }
        /// <summary>
        /// OnlyIfDelimFound has no effect here: when no delimiter is found, the result is always an
        /// empty string.
        /// </summary>
        public static string RemoveLastWord(string s, string delims, SearchOptions searchOptions)
        {
            int delimPos = LastIndex(s, delims.ToCharArray(), searchOptions, '\"', '\"');
            if (delimPos > -1)
            {
                return s.Substring(0, delimPos);
            }
            return "";
        }

        //search last index of specified character searching from end and skipping quoted segments (if skip search option is chosen)
        public static int LastIndex(string s, char c, SearchOptions options,char startQuote, char endQuote)
        {
            return FindIndex(s, c, options, startQuote, endQuote,s.Length - 1, 0 );
        }
        //search last index of any specified character in array of characters searching from end and skipping quoted segments (if skip search option is chosen)
        public static int LastIndex(string s, char[] anyOf, SearchOptions options, char startQuote, char endQuote)
        {
            return FindIndex(s, anyOf, options, startQuote, endQuote, s.Length - 1, 0);
        }
        //search first index of any specified character in array of characters searching from start and skipping quoted segments (if skip search option is chosen)
        public static int FirstIndex(string s, char[] anyOf, SearchOptions options, char startQuote, char endQuote)
        {
            return FindIndex(s, anyOf, options, startQuote, endQuote, 0, s.Length - 1);
        }
        //search first index of specified character searching from start and skipping quoted segments (if skip search option is chosen)
        public static int FirstIndex(string s, char c, SearchOptions options, char startQuote, char endQuote)
        {
            return FindIndex(s, c, options, startQuote, endQuote, 0, s.Length - 1);
        }


        /// <summary>
        /// The search runs from startIndex toward endIndex, backward when endIndex is smaller, and
        /// both ends are included. With SkipQuotedSegments, quote characters keep a nesting count,
        /// and a match only counts at depth zero. When both quotes are the same character, as in
        /// every caller here, one occurrence opens and the next closes: on "b,c",d a forward comma
        /// search returns 5, not 2. A match is tested before quote handling.
        /// </summary>
        private static int FindIndex(string s, char c, SearchOptions options, char startQuote,
            char endQuote, int startIndex, int endIndex)
        {
            bool skipQuoted = ((options & SearchOptions.SkipQuotedSegments) != 0 );
            var step = (endIndex < startIndex)? -1: 1;
            if (s.Length == 0)
                return -1;
            if (skipQuoted)
            {
                int quotesOpen = 0;
                // An empty string returns -1 before this loop is reached.
                for (var pos = startIndex; pos != endIndex+step; pos += step)
                {
                    var ch = s[pos];
                    if (ch == c && quotesOpen == 0)
                        return pos;
                    if (ch == endQuote && quotesOpen > 0)
                        quotesOpen--;
                    else if (ch == startQuote)
                        quotesOpen++;
                }
                return -1;
            } 
            // Without quote skipping, the framework searches take a count. Forward covers endIndex
            // - startIndex + 1 characters. LastIndexOf walks backward from startIndex over
            // startIndex - endIndex + 1 characters, which reaches endIndex.
            return step > 0
                ? s.IndexOf(c, startIndex, endIndex - startIndex + 1)
                : s.LastIndexOf(c, startIndex, startIndex - endIndex + 1);
        } 

        /// <summary>
        /// Same walk as the single-character version, testing each position against every listed
        /// character. delim is set only on the quote-skipping path; the IndexOfAny path leaves it
        /// as a null char.
        /// </summary>
        private static int FindIndex(string s, char[] charsLookedFor, SearchOptions options, char startQuote,
            char endQuote, int startIndex, int endIndex,out char delim)
        {
            bool skipQuoted = ((options & SearchOptions.SkipQuotedSegments) != 0);
            var step = (endIndex < startIndex) ? -1 : 1;
            delim = '\0';
            if (s.Length == 0)
                return -1;
            if (skipQuoted)
            {
                int quotesOpen = 0;
                for (var pos = startIndex; pos != endIndex + step; pos += step)
                {
                    var ch = s[pos];
                    foreach (var c in charsLookedFor)
                        if (ch == c && quotesOpen == 0)
                        {
                            delim = ch;
                            return pos;
                        }
                    if (ch == endQuote && quotesOpen > 0)
                        quotesOpen--;
                    else if (ch == startQuote)
                        quotesOpen++;
                }
                return -1;
            }
            return step > 0
                ? s.IndexOfAny(charsLookedFor, startIndex, endIndex - startIndex + 1)
                : s.LastIndexOfAny(charsLookedFor, startIndex, startIndex - endIndex + 1);
        }

        private static int FindIndex(string s, char[] charsLookedFor, SearchOptions options, char startQuote,
            char endQuote, int startIndex, int endIndex)
        {
            char c;
            return FindIndex(s, charsLookedFor, options, startQuote, endQuote, startIndex, endIndex, out c);
        } 

        public static string RemoveLastWord(string s, string delims)
        {
            int delimPos = s.LastIndexOfAny(delims.ToCharArray());
            if (delimPos > -1)
            {
                return s.Substring(0, delimPos );
            }
            return "";
        }

        /// <summary>
        /// Cuts at the last delimiter: a.b.c with a dot gives lastWord c and returns a.b. With no
        /// delimiter, lastWord is all of s and the result is empty.
        /// </summary>
        public static string RemoveLastWord(string s, string delims, out string lastWord,out char delimFound)
        {
            int delimPos = s.LastIndexOfAny(delims.ToCharArray());
            if (delimPos > -1)
            {
                delimFound = s[delimPos];
                lastWord = s.Substring(delimPos+1);
                return s.Substring(0, delimPos);
            }
            delimFound = '\0';
            lastWord = s;
            return "";
        }

        /// <summary>
        /// Unlike RemoveFirstWord, a string without the delimiter is returned whole.
        /// </summary>
        public static string FirstWord(string s, char wordDelim)
        {
            int delimPos = s.IndexOf(wordDelim);
            if (delimPos > -1)
            {
                return s.Substring(0, delimPos );
            }
            return s;
        }
        public static string FirstWord(string s, String delims,SearchOptions options)
        {
            int delimPos = FindIndex(s, delims.ToCharArray(), options, '\"', '\"', 0, s.Length-1);
            if (delimPos > -1)
            {
                return s.Substring(0, delimPos);
            }
            return s;
        }
        public static string FirstWord(string s, String delims, SearchOptions options,out char delim)
        {
            int delimPos = FindIndex(s, delims.ToCharArray(), options, '\"', '\"', 0, s.Length - 1, out delim);
            if (delimPos > -1)
            {
                return s.Substring(0, delimPos);
            }
            return s;
        }
        /// <summary>
        /// Searches backward from the end, so it returns the text after the last delimiter found,
        /// or all of s when there is none.
        /// </summary>
        public static string LastWord(string s, String delims, SearchOptions options)
        {
            int delimPos = FindIndex(s, delims.ToCharArray(), options, '\"', '\"', s.Length - 1, 0);
            if (delimPos > -1)
            {
                return s.Substring(delimPos+1);
            }
            return s;
        }
        public static string LastWord(string s, char wordDelim)
        {
            int delimPos = s.LastIndexOf(wordDelim);
            if (delimPos > -1)
            {
                return s.Substring(delimPos+1);
            }
            return s;
        }

        /// <summary>
        /// Each pass takes the text from just past the previous delimiter up to the next one, or to
        /// the end when none is left; pos turning -1 ends the loop. For a,b with a comma, pass one
        /// finds 1 and adds a, and pass two finds none and adds b. A trailing delimiter, as in a,
        /// adds a final empty string. An empty input gives an empty array.
        /// </summary>
        public static string[] Split(string s, string delims, SearchOptions searchOptions)
        {
            var end = s.Length - 1;
            if (end < 0) return new string[] { };
            char[] delimChars = delims.ToCharArray();
            List<string> result = new List<string>();
            var prevPos = -1;
            var pos = -1;
            while (prevPos <= pos)
            {
                prevPos = pos + 1;
                pos = (prevPos > end) ? -1 : FindIndex(s, delimChars, searchOptions, '\"', '\"', prevPos, end);
                int length = ((pos == -1) ? end : pos - 1) - prevPos + 1;
                result.Add(s.Substring(prevPos, length));
            }
            return result.ToArray();
        }



        /// <summary>
        /// Flags, so options combine, for example SkipQuotedSegments | OnlyIfDelimFound.
        /// </summary>
        [Flags]
        public enum SearchOptions
        {
            None = 0,
            SkipQuotedSegments = 0x1,
            OnlyIfDelimFound = 0x2,
        }

        /// <summary>
        /// Raises the first character and each one that follows the delimiter: foo bar with a space
        /// gives Foo Bar. The loop stops before the last index, so a trailing delimiter never reads
        /// past the end. s must be non-empty because its first character is read unconditionally.
        /// </summary>
        public static string CapAllWords(string s, char wordDelim)
        {
            char[] chars = s.ToCharArray();
            chars[0] = char.ToUpper(chars[0]);
            for (int i = 1; i < chars.Length - 1; i++)
            {
                if (chars[i] == wordDelim)
                {
                    chars[i + 1] = char.ToUpper(chars[i + 1]);
                }
            }
            return new string(chars);
        }
        public static string UncapAllWords(string s, char wordDelim)
        {
            char[] chars = s.ToCharArray();
            chars[0] = char.ToLower(chars[0]);
            for (int i = 1; i < chars.Length - 1; i++)
            {
                if (chars[i] == wordDelim)
                {
                    chars[i + 1] = char.ToLower(chars[i + 1]);
                }
            }
            return new string(chars);
        }

        /// <summary>
        /// Decodes only these three lowercase escapes. %25 is replaced last, so %252f becomes %2f
        /// rather than /. Null or empty input is returned as is.
        /// </summary>
        public static string ReformatWebCode(string original)
        {
            if (string.IsNullOrEmpty(original)) return original;
            string res = original;
            res = res.Replace("%5c", @"\");
            res = res.Replace("%2f", "/");
            res = res.Replace("%25", "%"); 
            return res;
        }

        public static string ToCrLf(string str)
        {
            return TO_CRLF_REGEX.Replace(str, "\r\n");
        }

        /// <summary>
        /// Returns the text between the first startQuote and its matching endQuote, counting nested
        /// pairs: with ( and ), f(a(b)c)d gives a(b)c. The result is null when startQuote is absent
        /// or is the last character, or when no matching endQuote follows. With equal quote
        /// characters the end test runs first, so the next one closes.
        /// </summary>
        public static string FirstQuotedWord(string s,char startQuote,char endQuote)
        {
            var start = s.IndexOf(startQuote);
            if (start == -1 || start == s.Length - 1)
                return null; 
            var open = 0;
            var end = -1;
            for (int i = start+1; i < s.Length; i++)
            {
                if (s[i] == endQuote)
                {
                    if (open==0)
                    {
                        end = i;
                        break;
                    }
                    else if (open > 0)
                        open--;
                }
                if (s[i] == startQuote)
                    open++; 
            }

            if (end == -1)
                return null;
            var count = end - start -1 ;
            return s.Substring(start+1, count);
        }
    }
}
