// Stand-in for the management server (see Program.cs): its query service, which the client's
// search reaches at http://<host>/Query (the client's queryService option names the host; pointed
// at the stand-in's own port, the stand-in answers it there). A session's clone ticket
// (SessionManager.AcquireCloneTicket) logs in once at /Query/login/?action=loginByTicket&ticket=T,
// which sets the query session's cookie; ?action=logout ends it. A logged-in session posts a
// query to /Query/secure/query/ and gets the matching inventory entities as a resultSet of items;
// GET /Query/secure/xyz/?test=true is the client's ping.
//
// Each inventory entity is a document of its type: its properties as the wire names them, a
// managed object as a link (xlink:href="urn:vmomi:<type>:<id>:<server uuid>", which is also its
// own @qs:id), and a virtual machine's ancestorRp the pools it is below. A query is read as far as
// the client's searches write it: let clauses that define sets (/<type>, /vim25:*, $<set> or a
// set in parentheses, filtered by [predicates] of xhive:fts(path, 'terms'), path="value",
// path!="value" (either path may be lower-case(path)) or path = $<set>/path, in parentheses or
// not, joined by and; sets joined by intersect), one for clause over a set (its first N with
// [fn:position() = (0 to N)]), the lets that follow it (sets of each entity of the for clause, its
// $target) and the return clause's item, whose {$target/@qs:id}, {data($target/path)} and
// {$target/path} (or those of a set of the entity) are filled for each entity. Anything else is
// refused.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using QuabeVia;
using Vmomi;

namespace ServerStandIn {
   internal partial class Methods {
      private const string QueryCookieName = "qs_session";
      private static readonly XNamespace XLink = "http://www.w3.org/1999/xlink";

      private static readonly Regex sQueryToken = new Regex(@"\s*(""(?:[^""]|"""")*""|'(?:[^']|'')*'|!=|[()\[\],=]|/vim25:\*|[\w$@:/.-]+)");

      private readonly Dictionary<string, Session> mTickets = new Dictionary<string, Session>();
      private readonly HashSet<string> mQuerySessions = new HashSet<string>();

      private void DefineQuery() {
         // A ticket logs in to the query service once, as the session that acquired it.
         On("SessionManager.AcquireCloneTicket", c => {
            string ticket = "cst-" + Guid.NewGuid();
            mTickets[ticket] = c.Session;
            return ticket;
         });
      }

      /// <summary>
      /// Answers a request to the query service (/Query/...); false for any other request.
      /// </summary>
      public bool AnswerQuery(HttpListenerContext context) {
         string url = context.Request.Url.AbsolutePath;
         if (!url.StartsWith("/Query/", StringComparison.Ordinal)) {
            return false;
         }
         HttpListenerResponse response = context.Response;
         try {
            string body;
            using (StreamReader reader = new StreamReader(context.Request.InputStream, Encoding.UTF8)) {
               body = reader.ReadToEnd();
            }
            string reply = "";
            lock (mStore.Lock) {
               response.StatusCode = AnswerQuery(context.Request, response, body, ref reply);
            }
            if (Environment.GetEnvironmentVariable("STANDIN_TRACE") != null) {
               Console.Error.WriteLine("<<< " + context.Request.Url.PathAndQuery + " " + body + "\n>>> " + reply);
            }
            response.ContentType = "text/xml; charset=utf-8";
            byte[] bytes = new UTF8Encoding(false).GetBytes(reply);
            response.ContentLength64 = bytes.Length;
            response.OutputStream.Write(bytes, 0, bytes.Length);
            response.OutputStream.Close();
         } catch (Exception e) {
            Console.Error.WriteLine("stand-in: " + e);
            try {
               response.Abort();
            } catch (Exception) {
            }
         }
         return true;
      }

      private int AnswerQuery(HttpListenerRequest request, HttpListenerResponse response, string body, ref string reply) {
         string path = request.Url.AbsolutePath.TrimEnd('/');
         Cookie cookie = request.Cookies[QueryCookieName];
         bool loggedIn = cookie != null && mQuerySessions.Contains(cookie.Value);
         if (path == "/Query/login" && request.QueryString["action"] == "loginByTicket") {
            Session session;
            string ticket = request.QueryString["ticket"] ?? "";
            if (!mTickets.TryGetValue(ticket, out session) || !mSessions.ContainsValue(session)) {
               return 401;
            }
            mTickets.Remove(ticket);
            string key = Guid.NewGuid().ToString();
            mQuerySessions.Add(key);
            response.AppendCookie(new Cookie(QueryCookieName, key, "/Query"));
            return 200;
         }
         if (path == "/Query/login" && request.QueryString["action"] == "logout") {
            if (loggedIn) {
               mQuerySessions.Remove(cookie.Value);
            }
            return 200;
         }
         if (!path.StartsWith("/Query/secure/", StringComparison.Ordinal)) {
            return 400;
         }
         if (!loggedIn) {
            return 401;
         }
         if (path == "/Query/secure/xyz" && request.QueryString["test"] == "true") {
            reply = ResultSet("");
            return 200;
         }
         if (path != "/Query/secure/query" || request.HttpMethod != "POST") {
            return 400;
         }
         try {
            reply = ResultSet(RunQuery(body));
            return 200;
         } catch (FormatException e) {
            reply = e.Message;
            return 400;
         }
      }

      private static string ResultSet(string items) {
         return "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<resultSet xmlns:qs=\"urn:evteto:queryservice\" xmlns=\"urn:vim25\" "
            + "xmlns:xlink=\"http://www.w3.org/1999/xlink\">" + items + "</resultSet>";
      }

      /// <summary>
      /// The items the query returns, one for each entity of its for clause's set.
      /// </summary>
      private string RunQuery(string query) {
         Dictionary<string, List<ManagedObject>> sets = new Dictionary<string, List<ManagedObject>>();
         List<ManagedObject> targets = null;
         List<Match> targetLets = new List<Match>();
         StringBuilder items = new StringBuilder();
         foreach (string text in query.Split('\n')) {
            string line = text.Trim();
            Match m;
            if (line.Length == 0 || line.StartsWith("declare ", StringComparison.Ordinal)) {
               continue;
            } else if ((m = Regex.Match(line, @"^let \$(\w+) := (.*)$")).Success && targets == null) {
               sets[m.Groups[1].Value] = SetOf(m.Groups[2].Value, sets);
            } else if (m.Success) {
               targetLets.Add(m);
            } else if ((m = Regex.Match(line, @"^for \$target in \$(\w+)(?:\[fn:position\(\) = \(0 to (\d+)\)\])?$")).Success
                  && sets.ContainsKey(m.Groups[1].Value)) {
               targets = sets[m.Groups[1].Value];
               if (m.Groups[2].Success) {
                  targets = targets.Take(int.Parse(m.Groups[2].Value, CultureInfo.InvariantCulture)).ToList();
               }
            } else if ((m = Regex.Match(line, @"^return (<item .*</item>)$")).Success && targets != null) {
               foreach (ManagedObject target in targets) {
                  // The for clause's own lets are the sets of this target.
                  Dictionary<string, List<ManagedObject>> bound = new Dictionary<string, List<ManagedObject>>(sets);
                  bound["target"] = new List<ManagedObject> { target };
                  foreach (Match let in targetLets) {
                     bound[let.Groups[1].Value] = SetOf(let.Groups[2].Value, bound);
                  }
                  items.Append(Regex.Replace(m.Groups[1].Value, @"\{(data\()?\$(\w+)/([^{}()]+)\)?\}",
                     f => Fill(Bound(bound, f.Groups[2].Value), f.Groups[3].Value, f.Groups[1].Success)));
               }
               return items.ToString();
            } else {
               throw new FormatException("The query service stand-in does not read: " + line);
            }
         }
         throw new FormatException("The query has no return clause");
      }

      private static List<ManagedObject> Bound(Dictionary<string, List<ManagedObject>> sets, string name) {
         if (!sets.ContainsKey(name)) {
            throw new FormatException("The query service stand-in knows no set $" + name);
         }
         return sets[name];
      }

      /// <summary>
      /// An item's enclosed expression: the text of the values at the entities' path, or (raw)
      /// each value as an element named by the path's last step.
      /// </summary>
      private string Fill(List<ManagedObject> entities, string path, bool data) {
         List<object> values = entities.SelectMany(entity => Values(entity, path)).ToList();
         string step = path.Substring(path.LastIndexOf('/') + 1);
         if (data || step.StartsWith("@", StringComparison.Ordinal)) {
            return SecurityElement.Escape(string.Join(" ", values.Select(QueryText)));
         }
         StringBuilder nodes = new StringBuilder();
         foreach (object value in values) {
            XElement e = value is ManagedObject ? new XElement(step, new XAttribute(XNamespace.Xmlns + "xlink", XLink.NamespaceName),
                  new XAttribute(XLink + "href", QueryUri((ManagedObject)value)))
               : value is DataObject ? XElement.Parse(mService.TypeDomainConverter.FromObjectToXml(value))
               : new XElement(step, QueryText(value));
            e.Name = step;
            nodes.Append(e.ToString(SaveOptions.DisableFormatting));
         }
         return nodes.ToString();
      }

      /// <summary>
      /// The entities that a set definition selects: sets joined by intersect.
      /// </summary>
      private List<ManagedObject> SetOf(string expr, Dictionary<string, List<ManagedObject>> sets) {
         List<string> tokens = sQueryToken.Matches(expr).Cast<Match>().Select(t => t.Groups[1].Value).ToList();
         int at = 0;
         List<ManagedObject> set = Intersection(tokens, ref at, sets);
         if (at < tokens.Count) {
            throw new FormatException("The query service stand-in does not read the set " + expr);
         }
         return set;
      }

      private List<ManagedObject> Intersection(List<string> tokens, ref int at, Dictionary<string, List<ManagedObject>> sets) {
         List<ManagedObject> set = FilteredSet(tokens, ref at, sets);
         while (at < tokens.Count && tokens[at] == "intersect") {
            at++;
            set = set.Intersect(FilteredSet(tokens, ref at, sets)).ToList();
         }
         return set;
      }

      /// <summary>
      /// A source (/<type>, /vim25:*, $<set> or a parenthesized set definition) and the
      /// [predicates] that filter it.
      /// </summary>
      private List<ManagedObject> FilteredSet(List<string> tokens, ref int at, Dictionary<string, List<ManagedObject>> sets) {
         string source = at < tokens.Count ? tokens[at++] : "";
         IEnumerable<ManagedObject> set;
         if (source == "(") {
            set = Intersection(tokens, ref at, sets);
            Expect(tokens, ref at, ")");
         } else {
            Match m = Regex.Match(source, @"^(?:/vim25:\*|/(\w+)|\$(\w+))$");
            Type type = m.Groups[1].Success ? Data.TypeOf(m.Groups[1].Value) : null;
            if (!m.Success || (m.Groups[1].Success && type == null) || (m.Groups[2].Success && !sets.ContainsKey(m.Groups[2].Value))) {
               throw new FormatException("The query service stand-in does not read the set " + source);
            }
            set = m.Groups[2].Success ? sets[m.Groups[2].Value]
               : mStore.Objects.OfType<ManagedEntity>().Where(mo => (type == null || type.IsInstanceOfType(mo)) && mStore.IsBelow(mo, RootFolder));
         }
         while (at < tokens.Count && tokens[at] == "[") {
            at++;
            Func<ManagedObject, bool> predicate = Predicate(tokens, ref at, sets);
            Expect(tokens, ref at, "]");
            set = set.Where(predicate).ToList();
         }
         return set.ToList();
      }

      private static void Expect(List<string> tokens, ref int at, string token) {
         if (at >= tokens.Count || tokens[at] != token) {
            throw new FormatException("The query service stand-in expected " + token + " in " + string.Join(" ", tokens));
         }
         at++;
      }

      /// <summary>
      /// Conditions joined by and.
      /// </summary>
      private Func<ManagedObject, bool> Predicate(List<string> tokens, ref int at, Dictionary<string, List<ManagedObject>> sets) {
         Func<ManagedObject, bool> all = Condition(tokens, ref at, sets);
         while (at < tokens.Count && tokens[at] == "and") {
            at++;
            Func<ManagedObject, bool> first = all, second = Condition(tokens, ref at, sets);
            all = mo => first(mo) && second(mo);
         }
         return all;
      }

      /// <summary>
      /// A parenthesized predicate, a full-text match or a comparison, true where a value of one
      /// side equals (or, for !=, differs from) one of the other.
      /// </summary>
      private Func<ManagedObject, bool> Condition(List<string> tokens, ref int at, Dictionary<string, List<ManagedObject>> sets) {
         if (at < tokens.Count && tokens[at] == "(") {
            at++;
            Func<ManagedObject, bool> inner = Predicate(tokens, ref at, sets);
            Expect(tokens, ref at, ")");
            return inner;
         }
         if (at < tokens.Count && tokens[at] == "xhive:fts") {
            at++;
            Expect(tokens, ref at, "(");
            string path = tokens[at++];
            Expect(tokens, ref at, ",");
            Regex terms = FullTextTerms(Literal(tokens[at++]));
            Expect(tokens, ref at, ")");
            return mo => Values(mo, path).Any(v => terms.IsMatch(QueryText(v)));
         }
         Func<ManagedObject, IEnumerable<string>> left = Operand(tokens, ref at, sets);
         bool unequal = at < tokens.Count && tokens[at] == "!=";
         Expect(tokens, ref at, unequal ? "!=" : "=");
         Func<ManagedObject, IEnumerable<string>> right = Operand(tokens, ref at, sets);
         if (unequal) {
            return mo => left(mo).Any(l => right(mo).Any(r => l != r));
         }
         return mo => left(mo).Intersect(right(mo)).Any();
      }

      /// <summary>
      /// A literal, a path of the entity, a path of each entity of a set, or lower-case of one of
      /// these (the text of its value, lower-cased; "" for none).
      /// </summary>
      private Func<ManagedObject, IEnumerable<string>> Operand(List<string> tokens, ref int at, Dictionary<string, List<ManagedObject>> sets) {
         string token = at < tokens.Count ? tokens[at++] : "";
         if (token == "lower-case") {
            Expect(tokens, ref at, "(");
            Func<ManagedObject, IEnumerable<string>> text = Operand(tokens, ref at, sets);
            Expect(tokens, ref at, ")");
            return mo => new[] { string.Concat(text(mo)).ToLowerInvariant() };
         }
         if (token.StartsWith("\"", StringComparison.Ordinal) || token.StartsWith("'", StringComparison.Ordinal)) {
            string value = Literal(token);
            return mo => new[] { value };
         }
         Match m = Regex.Match(token, @"^\$(\w+)/(.+)$");
         if (m.Success && sets.ContainsKey(m.Groups[1].Value)) {
            List<string> values = sets[m.Groups[1].Value].SelectMany(mo => Values(mo, m.Groups[2].Value)).Select(QueryText).ToList();
            return mo => values;
         }
         if (!Regex.IsMatch(token, @"^[\w@:]+(/[\w@:]+)*$")) {
            throw new FormatException("The query service stand-in does not read " + token);
         }
         return mo => Values(mo, token).Select(QueryText);
      }

      private static string Literal(string token) {
         char quote = token[0];
         return token.Substring(1, token.Length - 2).Replace(new string(quote, 2), quote.ToString()).Replace("&amp;", "&");
      }

      /// <summary>
      /// A full-text match of space-separated terms, any of which may match a whole word of the
      /// text, case aside: a word's * stands for any characters and \ keeps the next one as it
      /// is; a quoted phrase matches its words in a row.
      /// </summary>
      private static Regex FullTextTerms(string terms) {
         List<string> patterns = new List<string>();
         foreach (Match term in Regex.Matches(terms, @"""[^""]*""|\S+")) {
            string text = term.Value;
            bool phrase = text.StartsWith("\"", StringComparison.Ordinal);
            StringBuilder pattern = new StringBuilder();
            for (int i = phrase ? 1 : 0; i < text.Length - (phrase ? 1 : 0); i++) {
               if (text[i] == '\\' && i + 1 < text.Length) {
                  pattern.Append(Regex.Escape(text[++i].ToString()));
               } else if (text[i] == '*' && !phrase) {
                  pattern.Append(@"\S*");
               } else {
                  pattern.Append(char.IsWhiteSpace(text[i]) ? @"\s+" : Regex.Escape(text[i].ToString()));
               }
            }
            patterns.Add(@"(?<!\S)" + pattern + @"(?!\S)");
         }
         return new Regex(patterns.Count == 0 ? "(?!)" : string.Join("|", patterns), RegexOptions.IgnoreCase);
      }

      /// <summary>
      /// The values at a path of the entity's document: its properties step by step (each
      /// element of an array), @qs:id its link, @xlink:href the link of a managed object.
      /// </summary>
      private List<object> Values(ManagedObject entity, string path) {
         List<object> values = new List<object> { entity };
         foreach (string step in path.Split('/')) {
            List<object> next = new List<object>();
            foreach (object value in values) {
               object v = step == "@qs:id" && value == entity ? QueryUri(entity)
                  : step == "@xlink:href" && value is ManagedObject ? QueryUri((ManagedObject)value)
                  : value == entity && step == "ancestorRp" && entity is VirtualMachine ? AncestorPools(entity)
                  : value == entity ? mStore.Get(entity, step)
                  : value is DataObject ? Data.Get(value, step) : null;
               if (v is IEnumerable && !(v is string)) {
                  next.AddRange(((IEnumerable)v).Cast<object>());
               } else if (v != null) {
                  next.Add(v);
               }
            }
            values = next;
         }
         return values;
      }

      /// <summary>
      /// The pool of the virtual machine and the pools above it.
      /// </summary>
      private List<object> AncestorPools(ManagedObject vm) {
         List<object> pools = new List<object>();
         for (ManagedObject pool = mStore.Get(vm, "resourcePool") as ManagedObject; pool is ResourcePool;
              pool = mStore.Get(pool, "parent") as ManagedObject) {
            pools.Add(pool);
         }
         return pools;
      }

      private string QueryUri(ManagedObject mo) {
         return "urn:vmomi:" + WireTypeOf(mo) + ":" + IdOf(mo) + ":"
            + mStore.Get(mStore.Find<ServiceInstance>(), "content.about.instanceUuid");
      }

      /// <summary>
      /// A value's text in a document: a flag as true or false, a number as the wire writes it, a
      /// managed object's element as empty (it is a link).
      /// </summary>
      private static string QueryText(object value) {
         return value is bool ? ((bool)value ? "true" : "false")
            : value is ManagedObject ? ""
            : value is IFormattable ? ((IFormattable)value).ToString(null, CultureInfo.InvariantCulture)
            : value.ToString();
      }
   }
}
