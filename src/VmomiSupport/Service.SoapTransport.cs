using System;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using QuabeVia;
using QuabeVia.Exceptions;
using QuabeVia.Soap;
using QuabeVia.Utils;

namespace VmomiSupport {
   /// <summary>
   /// One SOAP service the client talks to: its URL, its session cookie and SOAP headers, the
   /// API it speaks (name maps and reflector maps) and its managed objects. Each call is a SOAP
   /// 1.1 request posted to the URL; the reply is read into data objects, or its fault thrown as
   /// the exception of the fault's type.
   /// </summary>
   public partial class Service {
      private readonly ClientSpec mClientSpec;
      private readonly CookieContainer mCookies = new CookieContainer();
      private readonly SoapHeaders mHeaders = new SoapHeaders();
      private readonly ManagedObjectTable mManagedObjects;
      private Uri mUrl;
      private Cookie mSessionCookie;

      public Service(ClientSpec spec) {
         if (spec == null || spec.SoapServiceInfo == null) {
            throw new ArgumentException("The client spec names no SOAP service", "spec");
         }
         mClientSpec = spec;
         mManagedObjects = new ManagedObjectTable(this);
      }

      public SoapServiceInfo SoapServiceInfo {
         get { return mClientSpec.SoapServiceInfo; }
      }

      public Uri Url {
         get { return mUrl; }
      }

      /// <summary>
      /// The cookie the server last set, or the one the connection spec handed in; it goes with
      /// every request.
      /// </summary>
      public Cookie SessionCookie {
         get { return mSessionCookie; }
      }

      /// <summary>
      /// Seconds a call may take; 0 leaves the HTTP default.
      /// </summary>
      public int DefaultTimeoutSecs { get; set; }

      public SoapHeaders Headers {
         get { return mHeaders; }
      }

      [ThreadStatic]
      private static System.Collections.Generic.Dictionary<Service, SoapHeaders> tThreadLocalHeaders;

      /// <summary>
      /// The header entries sent, besides Headers, with the requests that the calling thread makes
      /// to this service, and with no others.
      /// </summary>
      public SoapHeaders ThreadLocalHeaders {
         get {
            if (tThreadLocalHeaders == null) {
               tThreadLocalHeaders = new System.Collections.Generic.Dictionary<Service, SoapHeaders>();
            }
            SoapHeaders headers;
            if (!tThreadLocalHeaders.TryGetValue(this, out headers)) {
               headers = new SoapHeaders();
               tThreadLocalHeaders[this] = headers;
            }
            return headers;
         }
      }

      public ManagedObjectTable ManagedObjects {
         get { return mManagedObjects; }
      }

      /// <summary>
      /// Points the service at the spec's URL (its connection info names it) and adds the spec's
      /// cookie, if any, for it.
      /// </summary>
      public virtual void EstablishConnection(ConnectionSpec spec) {
         if (spec == null || spec.Url == null || !spec.Url.IsAbsoluteUri) {
            throw new ArgumentException("The connection spec names no absolute URL", "spec");
         }
         mUrl = spec.Url;
         ConnectionInfo = new ConnectionInfo(mUrl, null);
         if (spec.Cookie != null) {
            Cookie cookie = new Cookie(spec.Cookie.Name, spec.Cookie.Value);
            mCookies.Add(mUrl, cookie);
            mSessionCookie = cookie;
         }
      }

      internal Logger Log {
         get { return mClientSpec.Log ?? Logger.Unknown; }
      }

      /// <summary>
      /// Sends the operation and returns its result, read as the blocking method's result type.
      /// The operation is the one the method map gives the method, or else the method's API name
      /// with a capital first letter.
      /// </summary>
      internal object InvokeMethod(ManagedObject target, MethodName method, object[] args) {
         MethodInfo m = method.Method;
         if (m == null) {
            throw new MissingMethodException(target.GetType().FullName, method.Name);
         }
         string operation = SoapServiceInfo.NameMap.OperationOf(MethodName.PathOf(m))
            ?? StringOps.CapFirstChar(method.WireName);
         return Call(operation, target, m.GetParameters(), args, m.ReturnType, MethodTimeouts[method]);
      }

      /// <summary>
      /// Reads the property by sending the blocking accessor that carries its name
      /// (PropertyAccessor), such as GetRuntime for "runtime", as an operation of that name; the
      /// rest of a dotted path is then read from the value.
      /// </summary>
      internal object InvokePropertyGet(ManagedObject target, PropertyPath path) {
         string[] segments = path.ToString().Split('.');
         MethodInfo accessor = FindAccessor(target.GetType(), segments[0]);
         if (accessor == null) {
            throw new MissingMemberException(target.GetType().FullName, segments[0]);
         }
         string operation = SoapServiceInfo.NameMap.OperationOf(MethodName.PathOf(accessor)) ?? accessor.Name;
         object value = Call(operation, target, new ParameterInfo[0], new object[0], accessor.ReturnType,
            DefaultTimeoutSecs);
         for (int i = 1; i < segments.Length && value != null; i++) {
            value = new SoapSerializer(this).FieldValue(value, segments[i]);
         }
         return value;
      }

      internal static MethodInfo FindAccessor(Type type, string property) {
         foreach (MethodInfo m in type.GetMethods(BindingFlags.Public | BindingFlags.Instance)) {
            if (m.IsDefined(typeof(AsyncAttribute), false)) {
               continue;
            }
            foreach (PropertyAccessorAttribute a in m.GetCustomAttributes(typeof(PropertyAccessorAttribute), false)) {
               if (a.Name == property) {
                  return m;
               }
            }
         }
         return null;
      }

      private object Call(string operation, ManagedObject target, ParameterInfo[] parameters, object[] args,
            Type returnType, int timeoutSecs) {
         if (mUrl == null) {
            throw new InvalidOperationException("The service has no connection");
         }
         SoapSerializer serializer = new SoapSerializer(this);
         DateTime id = QuabeVia.Events.ServerRequest.Start(operation);
         string reply;
         try {
            reply = Post(serializer.WriteRequest(operation, target, parameters, args), timeoutSecs);
         } finally {
            QuabeVia.Events.ServerRequest.End(id, operation);
         }
         return serializer.ReadResponse(reply, returnType);
      }

      /// <summary>
      /// The connections the process may hold open to one server at once.
      /// </summary>
      private const int MaxConnections = 16;

      /// <summary>
      /// Posts the request and returns the reply's text; the call may take timeoutSecs seconds,
      /// without limit for a negative value, as long as HTTP allows for 0. An HTTP error whose
      /// body is a SOAP fault returns that body, for the fault to be read from it; any other
      /// transport error is thrown as a ConnectionError holding it.
      /// </summary>
      private string Post(string request, int timeoutSecs) {
         HttpWebRequest http = (HttpWebRequest)WebRequest.Create(mUrl);
         http.Method = "POST";
         http.ContentType = "text/xml; charset=utf-8";
         http.Headers.Add("SOAPAction", "\"" + SoapServiceInfo.SoapAction + "\"");
         http.CookieContainer = mCookies;
         // Each service's update request waits at the server for as long as nothing changes; with
         // the server's default of two connections, two such waits would hold every other call of
         // the process back until one of them ends.
         if (http.ServicePoint.ConnectionLimit < MaxConnections) {
            http.ServicePoint.ConnectionLimit = MaxConnections;
         }
         if (timeoutSecs != 0) {
            int ms = timeoutSecs < 0 ? System.Threading.Timeout.Infinite : timeoutSecs * 1000;
            http.Timeout = ms;
            http.ReadWriteTimeout = ms;
         }
         byte[] body = new UTF8Encoding(false).GetBytes(request);
         http.ContentLength = body.Length;
         try {
            using (Stream s = http.GetRequestStream()) {
               s.Write(body, 0, body.Length);
            }
            using (HttpWebResponse response = (HttpWebResponse)http.GetResponse()) {
               if (response.Cookies.Count > 0) {
                  mSessionCookie = response.Cookies[0];
               }
               return ReadBody(response);
            }
         } catch (WebException e) {
            HttpWebResponse response = e.Response as HttpWebResponse;
            if (response != null) {
               using (response) {
                  string text = ReadBody(response);
                  if (SoapSerializer.IsFault(text)) {
                     return text;
                  }
               }
            }
            Log.Trace("Call to " + mUrl + " failed", e);
            throw ConnectionError.ToConnectionError(e, null);
         }
      }

      /// <summary>
      /// Reads the file at uri, relative to the service's URL, with the session cookie, as text.
      /// </summary>
      internal string Download(string uri) {
         if (mUrl == null) {
            throw new InvalidOperationException("The service has no connection");
         }
         HttpWebRequest http = (HttpWebRequest)WebRequest.Create(new Uri(mUrl, uri));
         http.CookieContainer = mCookies;
         if (DefaultTimeoutSecs > 0) {
            http.Timeout = DefaultTimeoutSecs * 1000;
         }
         using (HttpWebResponse response = (HttpWebResponse)http.GetResponse()) {
            return ReadBody(response);
         }
      }

      private static string ReadBody(HttpWebResponse response) {
         using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8)) {
            return reader.ReadToEnd();
         }
      }
   }
}
