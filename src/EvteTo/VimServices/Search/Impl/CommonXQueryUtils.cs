/*
 * Builds the XQuery fragments used by search. It gathers the definitions of the local functions a
 * constraint query calls, picks the document expression for a target type, and attaches a
 * predicate to that expression. It also turns "comparator:param:value" tokens and free text into
 * fts or equality tests. PredicatedDocsExpr relies on TypeMatchingDocsExpr, which never returns an
 * empty string, before passing the path and predicate to the private Predicator scanner. Text
 * passes through PrepareForTextComparison before the fts escaping, so quotes and ampersands are
 * handled before the backslash escapes are added. The remaining helpers format element tags and
 * variable-qualified paths.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Text.RegularExpressions;
using QuabeVia.Utils;
using EvteTo.VimServices.Query;
using VmomiSupport;

namespace EvteTo.VimServices.Search.Impl
{
   #region Helper Types

   /// <summary>
   /// Equality and the hash code use only Id, so two entries with the same Id and different
   /// descriptors count as one key in hashed collections. A null Id hashes to 0.
   /// </summary>
   internal struct PropertyProviderInfo
   {
      public string Id;
      public PropertyDescriptor PropertyDescriptor;

      public override bool Equals(Object obj)
      {
         if (obj.GetType() != typeof(PropertyProviderInfo))
         {
            return false;
         }

         return Equals((PropertyProviderInfo) obj);
      }

      public bool Equals(PropertyProviderInfo obj)
      {
         return Object.Equals(obj.Id, this.Id);
      }

      public override int GetHashCode()
      {
         if (this.Id == null)
         {
            return 0;
         }
         else
         {
            return this.Id.GetHashCode();;
         }
      }
   }

   /// <summary>
   /// ExprFormat takes the searched path as {0} and the keyword text as {1}. KeywordText is already
   /// escaped and translated for that single-quoted slot.
   /// </summary>
   internal class TextSearchInfo
   {
      public string ExprFormat;
      public string KeywordText;
   }

   #endregion

   internal class CommonXQueryUtils
   {
      /// <summary>
      /// Each match runs from a "local:" name to the '(' that follows it, so every call on a line
      /// gives its own match; only the name before the '(' is used.
      /// </summary>
      private static readonly Regex xQueryfunctionPattern = new Regex("local:[A-Za-z_][A-Za-z_0-9]*\\(", RegexOptions.IgnoreCase);
      /// <summary>
      /// Separates the comparator, the parameter and the value in tokens read by
      /// TryParseComparisonExpr.
      /// </summary>
      private const char TOKEN_SEPARATOR = ':';
      /// <summary>
      /// Fallback document expression, used when no type is given or the type has no
      /// OptimizedXQuery mapping.
      /// </summary>
      public const string ALL_DOCS = "/vim25:*";
      /// <summary>
      /// A predicate starting with this is taken as a full path and used without a type prefix.
      /// </summary>
      private const string DOC = "/";
      private const string XhiveFtsEscapeReplacementPattern = "\\$0";

      /// <summary>
      /// Returns the concatenated definitions of every known local function the query calls, plus
      /// the functions those include. Names the constraint space does not know are skipped, and a
      /// query with no local calls gives an empty string.
      /// </summary>
      internal static String FunctionDefinitionsIfApplicable(ConstraintSpaceInternal constraintSpace,
                                                             String constraintsXQuery)
      {
         String funcDefns = string.Empty;
         Dictionary<string, XQueryFunction> xQueryFunctions = new Dictionary<string, XQueryFunction>();

         // Each match holds one capture, the whole "local:name(" text.
         for (System.Text.RegularExpressions.Match match = xQueryfunctionPattern.Match(constraintsXQuery); match.Success; match = match.NextMatch())
         {
            foreach (Capture c in match.Captures)
            {
               // The name keeps its "local:" prefix as written in the query.
               String funcName = GetFunctionName(c);
               AddFunction(constraintSpace, funcName, xQueryFunctions);
            }
         }

         foreach (XQueryFunction function in xQueryFunctions.Values)
         {
            funcDefns += function.Definition;
         }

         return funcDefns;
      }

      private static string GetFunctionName(Capture capture)
      {
         String captured = capture.ToString();
         int openingBrace = captured.IndexOf('(');

         if (openingBrace < 0)
         {
            throw new ArgumentException(String.Format("Invalid query. XQuery function with name {0} is not recognized.", captured));
         }

         return captured.Substring(0, openingBrace);
      }

      /// <summary>
      /// Calls that are already present, or still being added, return early. This keeps each
      /// definition from being added twice and ends the recursion when includes form a cycle.
      /// </summary>
      private static void AddFunction(ConstraintSpaceInternal constraintSpace,
                                      string funcName,
                                      IDictionary<string, XQueryFunction> xQueryFunctions)
      {
         AddFunction(constraintSpace, funcName, xQueryFunctions, new HashSet<string>());
      }

      /// <summary>
      /// Included functions are added to the dictionary before the function that names them.
      /// </summary>
      private static void AddFunction(ConstraintSpaceInternal constraintSpace,
                                      string funcName,
                                      IDictionary<string, XQueryFunction> xQueryFunctions,
                                      HashSet<string> pending)
      {
         if (xQueryFunctions.ContainsKey(funcName) || !pending.Add(funcName))
         {
            return;
         }

         // When this lookup returns null, the name is recorded only in pending and adds no
         // definition.
         XQueryFunction qFunction = constraintSpace.XQueryFunctionBy(funcName);

         if (qFunction != null)
         {
            foreach (string includedFunc in qFunction.IncludeFunctionNames)
            {
               AddFunction(constraintSpace, includedFunc, xQueryFunctions, pending);
            }

            xQueryFunctions.Add(qFunction.Name, qFunction);
         }
      }

      /// <summary>
      /// A null type gives null, a type with no OptimizedXQuery entry gives an empty string, and
      /// any other type gives its stored path.
      /// </summary>
      internal static string TypeMatchingExpression(Type type, QueryExpressionDictionary exprDictionary)
      {
         if (type == null)
         {
             return null;
         }

         string matchingPath = exprDictionary[type, LanguageId.OptimizedXQuery];
         if (matchingPath == null)
         {
             return string.Empty;
         }
         else
         {
             return matchingPath;
         }
      }

      /// <summary>
      /// Maps both null and empty from TypeMatchingExpression to ALL_DOCS, so the result is never
      /// empty.
      /// </summary>
      internal static string TypeMatchingDocsExpr(Type type, QueryExpressionDictionary exprDictionary)
      {
          string matchingDocsExpr = TypeMatchingExpression(type, exprDictionary);
          if (string.IsNullOrEmpty(matchingDocsExpr))
          {
              matchingDocsExpr = ALL_DOCS;
          }
          return matchingDocsExpr;
      }

      internal static string PredicatedDocsExpr(Type type,
                                                string predicate,
                                                QueryExpressionDictionary exprDictionary)
      {
         if (predicate != null && predicate.StartsWith(DOC))
         {
            // Predicate is rooted
            //
            return predicate;
         }

         string matchingDocsExpr = TypeMatchingDocsExpr(type, exprDictionary);
         if (String.IsNullOrEmpty(predicate))
         {
            return matchingDocsExpr;
         }

         return PredicateCompositeExpression(matchingDocsExpr, predicate);
      }

      /// <summary>
      /// Every occurrence of "$" plus the default target id is rewritten. For example, with the
      /// replacement "t2" it becomes "$t2".
      /// </summary>
      internal static String ReplaceTargetIdWith(String expr, String replacement)
      {
         return expr.Replace("$" + Utils.DefaultTargetId, "$" + replacement);
      }

      /// <summary>
      /// The order matters. Quote and ampersand escaping comes first, then the backslash escaping
      /// of fts operators, and the translator works last on the escaped keywords.
      /// </summary>
      internal static TextSearchInfo ToTextSearchInfo(string searchText)
      {
         TextSearchInfo textSearchInfo = new TextSearchInfo();
         textSearchInfo.ExprFormat = "xhive:fts({0}, '{1}')";
         string keywordText = PrepareForTextComparison(searchText);
         keywordText = XhiveFtsEscapedString(keywordText);
         XQuerySearchTextTranslatorImpl translator = new XQuerySearchTextTranslatorImpl();
         keywordText = translator.Translate(keywordText);
         textSearchInfo.KeywordText = keywordText;

         return textSearchInfo;
      }

      /// <summary>
      /// Example: "text_equals:name:Foo" gives "lower-case(name)='foo'", while
      /// "text_equals:name:\"Foo\"" keeps the case, drops the quotes and gives "name='Foo'". A
      /// token that can't be split, or that has another comparator, gives null.
      /// </summary>
      internal static string TokenTransform(string token)
      {
         string comparator, param, value;
         if (!TryParseComparisonExpr(token, out comparator, out param, out value))
         {
            return null;
         }

         value = PrepareForTextComparison(value);

         // Only a value wrapped in one pair of double quotes keeps its case; every other value is
         // lower-cased.
         bool isLookingForExactMatch = CommonXQueryUtils.IsLookingForExactMatch(value);
         if (!isLookingForExactMatch)
         {
            value = value.ToLower();
         }

         string ocExpr;
         switch (comparator)
         {
            case "text_contains":
               ocExpr = "xhive:fts({0}, '{1}')";
               // The fts operators are escaped after lower-casing, and the quotes of an exact
               // match stay in the value here.
               value = CommonXQueryUtils.XhiveFtsEscapedString(value);
               XQuerySearchTextTranslatorImpl translator = new XQuerySearchTextTranslatorImpl();
               value = translator.Translate(value);
               break;

            case "text_equals":
               if (isLookingForExactMatch)
               {
                  value = value.Trim(new char[] {'"'});
                  ocExpr = "{0}='{1}'";
               }
               else
               {
                  ocExpr = "lower-case({0})='{1}'";
               }
               break;

            case "text_unequals":
               if (isLookingForExactMatch)
               {
                  value = value.Trim(new char[] {'"'});
                  ocExpr = "{0}!='{1}'";
               }
               else
               {
                  ocExpr = "lower-case({0})!='{1}'";
               }
               break;

            default:
               return null;
         }

         string tokenConstraint = String.Format(ocExpr, param, value);

         return tokenConstraint;
      }

      /// <summary>
      /// Splits at the first two colons, so "a:b:c:d" gives "a", "b" and "c:d". The comparator may
      /// be empty and the parameter must not be. A missing colon or an empty tail returns false.
      /// </summary>
      private static bool TryParseComparisonExpr(string text,
                                                 out string comparator,
                                                 out string param,
                                                 out string value)
      {
         int startIndex = 0;

         comparator = param = value = string.Empty;

         int indexOfColon = text.IndexOf(CommonXQueryUtils.TOKEN_SEPARATOR);
         if (indexOfColon < 0)
         {
            return false;
         }

         comparator = text.Substring(startIndex, indexOfColon);

         startIndex = indexOfColon + 1;
         if (startIndex >= text.Length)
         {
            return false;
         }

         indexOfColon = text.IndexOf(CommonXQueryUtils.TOKEN_SEPARATOR, startIndex);
         if (indexOfColon <= startIndex)
         {
            return false;
         }

         param = text.Substring(startIndex, indexOfColon - startIndex);

         startIndex = indexOfColon + 1;
         if (startIndex >= text.Length)
         {
            return false;
         }

         value = text.Substring(startIndex);

         return true;
      }

      /// <summary>
      /// True only for text that starts and ends with a double quote, has at least one character
      /// between them and has no quote inside. So "\"a b\"" matches, but "\"\"" and "\"a\"b\"" do
      /// not.
      /// </summary>
      private static bool IsLookingForExactMatch(string text)
      {
         return System.Text.RegularExpressions.Regex.IsMatch(text, "^\"[^\"]+\"$");
      }

      /// <summary>
      /// Trims the text and applies the entity-name escaping. It then doubles single quotes for
      /// single-quoted XQuery literals, so O'Neil becomes O''Neil, and replaces &amp; with
      /// &amp;amp;.
      /// </summary>
      private static string PrepareForTextComparison(string text)
      {
         string trimmed = text.Trim();

         string result = Utils.EscapeVimEntityNameSpecialChars(trimmed);
         // Make sure all single quotes are escaped
         result = result.Replace("'", "''");
         // Make sure all ampersands are escaped
         result = result.Replace("&", "&amp;");

         return result;
      }

      /// <summary>
      /// Prefixes each of + - ! ( ) : ^ [ ] { } ~ ? with a backslash ($0 is the whole match), so
      /// "a+b" becomes "a\+b". Asterisks, double quotes and spaces are left as they are.
      /// </summary>
      private static Regex XhiveFtsEscapeSearchPattern = new Regex("[+\\-!():^[\\]{}~?]", RegexOptions.Compiled);
      private static string XhiveFtsEscapedString(string text)
      {
         return XhiveFtsEscapeSearchPattern.Replace(text, XhiveFtsEscapeReplacementPattern);
      }

      /// <summary>
      /// An empty tag name gives no tag. Otherwise this returns an opening tag, with a qs:id
      /// attribute carrying providerIdXQuery when one is given.
      /// </summary>
      internal static string PropertyGroupTagFor(string tagName, string providerIdXQuery)
      {
         if (string.IsNullOrEmpty(tagName))
         {
            return string.Empty;
         }

         if (string.IsNullOrEmpty(providerIdXQuery))
         {
            return String.Format("<{0}>", tagName);
         }

         return String.Format("<{0} qs:id=\"{1}\">", tagName, providerIdXQuery);
      }

      /// <summary>
      /// Returns an empty string for an empty name, matching NodeEndTag, which also emits nothing
      /// in that case.
      /// </summary>
      internal static string NodeBeginTag(string tagName, [QuabeVia.OptionalAttribute] string attrib)
      {
         if (string.IsNullOrEmpty(tagName))
         {
            return string.Empty;
         }

         return String.Format("<{0}>", tagName);
      }
      internal static string NodeEndTag(string tagName)
      {
         //
         // Tag Name is empty if the property provide is of the target type.
         //
         if (string.IsNullOrEmpty(tagName))
         {
            return string.Empty;
         }

         return String.Format("</{0}>", tagName);
      }

      /// <summary>
      /// The default target gets an empty name, so NodeBeginTag and NodeEndTag emit nothing for it.
      /// Any other provider is tagged with the alias of its provider type's descriptor.
      /// </summary>
      internal static string PropertyGroupTagNameFor(PropertyProviderInfo provider, ConstraintDescriptorInternal descriptor)
      {
         ConstraintSpaceInternal constraintSpace = descriptor.Owner.ConstraintSpace;
         if (provider.Id != Utils.DefaultTargetId)
         {
            Type providerType = provider.PropertyDescriptor.ProviderType;
            return constraintSpace.DescriptorFor(providerType).Alias;
         }

         return String.Empty;
      }

      /// <summary>
      /// Example: ("t", "a/b") gives "$t/a/b".
      /// </summary>
      internal static string ToQualifiedXPath(string docId, string xpath)
      {
         return String.Format("${0}/{1}", docId, xpath);
      }

      /// <summary>
      /// Delegates to Predicator, which places the predicate after each top-level item of the path.
      /// </summary>
      internal static string PredicateCompositeExpression(string path, string predicate)
      {
         Predicator predicator = new Predicator(path, predicate);
         predicator.Parse();
         return predicator.ToString();
      }

      #region Internal types

      /// <summary>
      /// Single-pass character scanner that copies the path to _output and inserts "[predicate]"
      /// where a top-level item ends. Example: "/vim25:*" with "p" gives "/vim25:*[p]", and
      /// "(/a[x], /b)" gives "(/a[x][p], /b[p])".
      /// </summary>
      private class Predicator
      {
         private readonly System.IO.StringReader _input;
         private readonly StringBuilder _output;
         private readonly string _predicate;

         public Predicator(string input, string predicate)
         {
            _input = new System.IO.StringReader(input);
            // The capacity covers the path, the predicate and its two brackets for the
            // one-predicate case.
            _output = new StringBuilder(input.Length + predicate.Length + 2);
            _predicate = predicate;
         }

         /// <summary>
         /// Values above InSequence count the open '(' or '[' inside a sequence item. state++ steps
         /// into a nesting, and the default case steps back down until InSequence is reached again.
         /// </summary>
         private enum State : int
         {
            AtStart     = -3,  // leading slashes and opening parenthesis
            TopSelect   = -2,  // just one slash
            AtEnd       = -1,  // closing parethesis
            InSequence  =  0   // matching parentheses and square brackets
         }

         public void Parse()
         {
            int ch;
            State state = State.AtStart;

            // Whitespace is copied in every state, including AtEnd.
            while ((ch = _input.Read()) != -1)
            {
               if (char.IsWhiteSpace((char)ch))
               {
                  Add(ch);
                  continue;
               }

               switch (state)
               {
                  case State.AtStart:
                     Add(ch);
                     // A second '/' reaches TopSelect and falls through to
                     // CopyRemainingAndAddPredicate, so "//x" gets one predicate at the end.
                     if (ch == '/') { state = State.TopSelect; continue; }
                     if (ch == '(') { state = State.InSequence; continue; }
                     // Any other first character means a plain path, which is copied whole with
                     // the predicate appended.
                     CopyRemainingAndAddPredicate();
                     return;

                  case State.TopSelect:
                     Add(ch);
                     if (ch == '(') { state = State.InSequence; continue; }
                     CopyRemainingAndAddPredicate();
                     return;

                  case State.InSequence:
                     // At depth zero, a ',' or ')' ends an item, so the predicate is written
                     // before that character is copied.
                     if (ch == ')') { AddPredicate(); state = State.AtEnd; }
                     else if (ch == ',') { AddPredicate(); }
                     else if (ch == '(' || ch == '[') { state++; }
                     Add(ch);
                     continue;

                  case State.AtEnd:
                     // Any non-whitespace character after the closing parenthesis is rejected as
                     // invalid input.
                     throw new System.FormatException();

                  default:
                     Add(ch);
                     if (ch == ')' || ch == ']') { state--; }
                     else if (ch == '(' || ch == '[') { state++; }
                     continue;
               }
            }
         }

         private void Add(int ch)
         {
            _output.Append((char)ch);
         }

         private void AddPredicate()
         {
            _output.AppendFormat("[{0}]", _predicate);
         }

         private void CopyRemainingAndAddPredicate()
         {
            int ch;
            while ((ch = _input.Read()) != -1)
            {
               Add(ch);
            }
            AddPredicate();
         }

         public override string ToString()
         {
            return _output.ToString();
         }
      }
   }

   #endregion
}
