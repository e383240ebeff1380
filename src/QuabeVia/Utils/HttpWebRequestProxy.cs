/*
 * Wraps an HttpWebRequest in a remoting proxy that intercepts calls made through it, so that a
 * request failing with a secure-channel error can be rebuilt and retried. Until the first
 * GetResponse or GetRequestStream call, or its Begin/End pair, finishes, other calls are recorded
 * in a history. CopyRequest replays that history and the headers onto a fresh request made by the
 * same creator. On a SecureChannelFailure the copy replaces the live request and the call is
 * repeated, up to four attempts in all. StopSSLHandling then ends recording, and later calls go
 * straight to the live request.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Net;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Security.Cryptography.X509Certificates;
using System.Security.Permissions;
using System.Threading;

namespace QuabeVia.Utils
{
	internal class HttpWebRequestProxy : RealProxy
	{

        #region "Fields"
        
/// <summary>
/// Total attempts per call: a request is retried after the first, second and third secure-channel
/// failure, and the fourth failure is returned to the caller.
/// </summary>
private const int SSL_MAX_TRY_COUNT = 4;
/// <summary>
/// Factory used both for the first request and for every copy built for a retry.
/// </summary>
private WebRequestPatch.CreateWR _creator;
/// <summary>
/// The live request. Every intercepted call runs against it, and SetRequest swaps it out on retry.
/// </summary>
private HttpWebRequest _original;

        #endregion

        #region "Static "
        private static readonly Type TheType = typeof(System.Net.HttpWebRequest);
        private static readonly Type TransportContextType = null;
        private static readonly Type TransportContextRefType = null;
        /// <summary>
        /// Builds the dispatch table once per process. Each public method of HttpWebRequest is
        /// keyed by its name and full parameter type names and paired with a handler chosen by
        /// name. Methods with by-ref parameters are noted so OnSimpleInvoke can return their out
        /// values. _methods and _hasRefArgs are usable here because static field initializers run
        /// before the static constructor body.
        /// </summary>
        static HttpWebRequestProxy()
        {
            // Looks up TransportContext by name in the assembly that defines HttpWebRequest. When
            // it is found, the EndGetRequestStream overload with an out TransportContext becomes
            // the end method for BeginGetRequestStream; otherwise the one-argument overload is
            // used.
            var mscorlib = typeof(HttpWebRequest).Assembly;
            TransportContextType = mscorlib.GetType("System.Net.TransportContext");
            if (TransportContextType != null)
            {
                TransportContextRefType = TransportContextType.MakeByRefType();
            }

            var allMethod = TheType.GetMethods();
            var endGEtRequest= TransportContextRefType != null ? TheType.GetMethod("EndGetRequestStream", new Type[] { typeof(IAsyncResult), TransportContextRefType }) : null;
            if (endGEtRequest == null)
                endGEtRequest= TheType.GetMethod("EndGetRequestStream", new Type[] { typeof(IAsyncResult)});
            var endGetResponse= TheType.GetMethod("EndGetResponse", new Type[] { typeof(IAsyncResult) });
            foreach (var method in allMethod)
	        {
		        MethodInvoker invoker=null;
                switch(method.Name)
                {
                case "GetRequestStream":
                case "GetResponse":
                    invoker = new StdMethodInvoker(method, OnSyncInvoke);
                    break;
                case "BeginGetRequestStream":
                    invoker = new BeginMethodInvoker(method, endGEtRequest, OnBeginAsyncInvoke);
                    break;
                case "BeginGetResponse":
                    invoker = new BeginMethodInvoker(method, endGetResponse, OnBeginAsyncInvoke);
                    break;
                case "EndGetRequestStream":
                case "EndGetResponse":
                    invoker = new StdMethodInvoker(method, OnEndAsyncInvoke);
                    break;
                // Everything else, including property getters and setters (GetMethods returns
                // accessors too), is recorded and replayed on copies while recording is on.
                default:
                    invoker = new StdMethodInvoker(method, OnSimpleRecordingInvoke);
                    break;
                }
                _methods[GetMethodSignature(method)] = invoker;
                var parameters = method.GetParameters();
                bool hasRef=false;
                foreach (var par in parameters)
                {
                    if (par.ParameterType.IsByRef)
                    {
                        hasRef = true;
                        break;
                    }
                }
                if (hasRef)
                    _hasRefArgs.Add(method);
            }
        }

        private delegate InvokeResult BeginInvokeHandler(HttpWebRequestProxy proxy, MethodInfo mi, MethodInfo miEnd, object[] args);
        private delegate InvokeResult InvokeHandler(HttpWebRequestProxy proxy, MethodInfo mi, object[] args);
        /// <summary>
        /// Outcome of one intercepted call, which PerformExplicitRemoting turns into a return
        /// message. Error becomes the exception thrown to the caller when ReturnValue is null.
        /// </summary>
        private struct InvokeResult
        {
            public object ReturnValue;
            public Exception Error;
            public object[] OutArgs;
            public int OutArgsCount;
        }

        private abstract class MethodInvoker
        {
            public readonly MethodInfo Method;
            public MethodInvoker(MethodInfo mi)
            {
                Method = mi;
            }
            /// <summary>
            /// Any exception escaping a handler is logged and returned as the result's error rather
            /// than thrown, so it reaches the caller through the return message.
            /// </summary>
            public InvokeResult Invoke(HttpWebRequestProxy proxy, object[] args)
            {
                try
                {
                    return OnInvoke(proxy, args);
                }
                catch (Exception ex)
                {
                    Log.Trace(ex);
                    return new InvokeResult { Error = ex };
                }
            }
            protected abstract InvokeResult OnInvoke(HttpWebRequestProxy proxy, object[] args);
        }
        private  class BeginMethodInvoker : MethodInvoker
        {
            private readonly MethodInfo EndMethod;
            private readonly BeginInvokeHandler Handler;
            public BeginMethodInvoker(MethodInfo mi, MethodInfo miEnd, BeginInvokeHandler h)
                : base(mi)
            {
                EndMethod = miEnd;
                Handler = h;
            }
            protected override InvokeResult OnInvoke(HttpWebRequestProxy proxy, object[] args)
            {
                return Handler(proxy, Method, EndMethod, args);
            }
        }

        private  class StdMethodInvoker : MethodInvoker
        {
            private readonly InvokeHandler Handler;
            public StdMethodInvoker(MethodInfo mi, InvokeHandler h)
                : base(mi)
            {
                Handler = h;
            }
            protected override InvokeResult OnInvoke(HttpWebRequestProxy proxy, object[] args)
            {
                return Handler(proxy, Method, args);
            }
        }
        private static readonly Map<string, MethodInvoker> _methods = new Map<string, MethodInvoker>();
        private static readonly Set<MethodInfo> _hasRefArgs = new Set<MethodInfo>();

        /// <summary>
        /// Stands in for the IAsyncResult of a Begin call while retries are possible. It starts the
        /// real Begin call with its own callback and retries on secure-channel failure. Only then
        /// does it call the caller's callback with itself, so the caller's End call reaches End
        /// here. Args holds the caller's callback at index 0 and state at index 1.
        /// </summary>
        private class AsyncResultProxy : IAsyncResult
        {
            private readonly HttpWebRequestProxy Proxy;
            private readonly MethodInfo BeginMethod;
            private readonly MethodInfo EndMethod;
            private readonly object[] Args;

            private readonly ManualResetEvent _asyncWaitHandle = new ManualResetEvent(false);
            public AsyncCallback RealAsyncCallback { get {return Args[0] as AsyncCallback; }}

            /// <summary>
            /// Copy taken before each attempt, installed as the live request if that attempt fails
            /// with a secure-channel error.
            /// </summary>
            private HttpWebRequest _retryWR;
            private InvokeResult _result;
            private IAsyncResult _asyncResult;
            private bool _done;
            private int _sslRetry;
            public AsyncResultProxy(HttpWebRequestProxy proxy, MethodInfo begin, MethodInfo end, object[] args)
            {
                Proxy = proxy;
                BeginMethod = begin;
                EndMethod = end;
                Args = args;
            }
            public void Invoke()
            {
                ThreadPool.QueueUserWorkItem(OnInvoke);
            }
            /// <summary>
            /// Runs on a thread-pool thread. The copy is made before Begin so it reflects the
            /// recorded state rather than a request already in use. A failure to start completes
            /// the operation with that error.
            /// </summary>
            private void OnInvoke(object obj)
            {
                try
                {
                    _retryWR = Proxy.CopyRequest();
                    _asyncResult = BeginMethod.Invoke(Proxy._original, new object[] { new AsyncCallback(OnCallback), null }) as IAsyncResult;
                }
                catch (Exception ex)
                {
                    InvokeResult r=default(InvokeResult);
                    r.Error = ex;
                    Done(r);
                }
            }
            /// <summary>
            /// Calls the end method itself with the real result, so the caller never sees the inner
            /// IAsyncResult. On the first three secure-channel failures the saved copy replaces the
            /// live request, and Invoke queues a new attempt, which takes a new copy. Any other
            /// outcome, success or error, completes the operation.
            /// </summary>
            private void OnCallback(IAsyncResult result)
            {
                if (_asyncResult == null)
                    _asyncResult = result;
                var r = HttpWebRequestProxy.OnSimpleInvoke(Proxy,EndMethod, new object[] { result });
                if (r.Error != null)
                {
                    WebException webEx = r.Error as WebException;
                    if (webEx !=null && webEx.Status == WebExceptionStatus.SecureChannelFailure)
                    {
                        _sslRetry++;
                        if (_sslRetry < SSL_MAX_TRY_COUNT)
                        {
                            Log.Trace(string.Format("Retry HttpRequest {0} - {1}", BeginMethod.Name, _sslRetry));
                            Proxy.SetRequest(_retryWR);
                            r.Error = null;
                            this.Invoke();
                            return;
                        }
                    }
                }

                Done(r);
            }

            /// <summary>
            /// Only the first completion counts. Recording is stopped and the wait handle set
            /// before the caller's callback runs, so an End call made inside that callback returns
            /// at once. The callback is never null here because OnBeginAsyncInvoke only builds this
            /// class when one was given.
            /// </summary>
            private void Done(InvokeResult result)
            {
                if (!_done)
                {
                    _result = result;
                    Proxy.StopSSLHandling();
                    _done = true;
                    _asyncWaitHandle.Set();
                    RealAsyncCallback(this);
                }
            }
            public InvokeResult End()
            {
                if (!_done)
                   _asyncWaitHandle.WaitOne();
                return _result;
            }
            public object AsyncState { get { return Args[1]; } }

            public WaitHandle AsyncWaitHandle { get { return _asyncWaitHandle; } }

            public bool CompletedSynchronously { get { return false; } }

            public bool IsCompleted { get { return _done && _asyncResult != null && _asyncResult.IsCompleted; } }
        }
        #endregion

		#region "Contructors"

		[PermissionSet(SecurityAction.LinkDemand)]
		public HttpWebRequestProxy(WebRequestPatch.CreateWR creator,Uri uri)
			: base(typeof(HttpWebRequest))
		{
            _creator = creator;
            _original = (HttpWebRequest)creator(uri);
        }

        #endregion

        #region "Methods"

        [SecurityPermissionAttribute(SecurityAction.LinkDemand, Flags = SecurityPermissionFlag.Infrastructure)]
        public override IMessage Invoke(IMessage message)
        {
            return PerformExplicitRemoting(message);
        }

        /// <summary>
        /// Builds a fresh request for the same URI. Recorded calls are replayed in order under the
        /// lock, each failure logged and skipped. Then every header whose value differs is copied,
        /// with failures traced rather than thrown. The cookie container is shared by reference,
        /// while client certificates go into a new collection. Returns null when the creator does
        /// not yield an HttpWebRequest.
        /// </summary>
        private HttpWebRequest CopyRequest()
        {
            var r = _creator(_original.RequestUri) as HttpWebRequest;
            if (r==null)
                return null;
            //replay history
            lock (_historyLock)
            {
                foreach (var item in _invokeHistory)
                {
                    try
                    {
                        ApplyHistoryItem(r,item);
                    }
                    catch (Exception ex)
                    {
                        Log.Trace(ex);
                    }
                }
            }
            //copy header
            var old = _original.Headers;
            var newHeader=r.Headers;
            foreach(var key in old.AllKeys)
            {
                var oldVal = old[key];
                var newVal = newHeader[key];
				if (oldVal != newVal)
				{
					try {
						if (oldVal == null)
							newHeader.Remove(key);
						else 
							newHeader[key] = oldVal;
					}
					catch (Exception ex)
					{
						System.Diagnostics.Trace.WriteLine("Headers: \"" + key + "\" " + ex.Message);
					}
				}
            }
            r.CookieContainer = _original.CookieContainer;
            r.ClientCertificates = new X509CertificateCollection(_original.ClientCertificates);
            return r;
        }
        /// <summary>
        /// Aborts the current request, ignoring any exception from that, and makes wr the target of
        /// all later calls.
        /// </summary>
        public void SetRequest(HttpWebRequest wr)
        {
            try
            {
                this._original.Abort();
            }
            catch { }
            _original = wr;
        }

        #endregion

        #region "Explicit Remoting"

        /// <summary>
        /// Reads the method name, parameter types and arguments from the standard remoting message
        /// properties. It finds the invoker by the same signature string the static constructor
        /// built, then runs it.
        /// </summary>
        private IMessage PerformExplicitRemoting(IMessage message)
        {
            IDictionary properties = message.Properties;

            var callCtx = ((LogicalCallContext)properties["__CallContext"]);
            var msg = new MethodCall(message);
            var signature = (Type[])properties["__MethodSignature"];
            var methodName = (string)properties["__MethodName"];
            var args = (object[])properties["__Args"];
            var invoker = _methods[GetMethodSignature(methodName, signature)];
            if (invoker == null)
            {
                var error = string.Format("Failed to invoke {0} on an object of type {1}.", methodName, TheType.FullName);
                throw new InvalidOperationException(error);
            }

            var result = invoker.Invoke(this,args);
            ReturnMessage retMessage;
            // A non-null return value is sent as a normal return even if Error is set. Otherwise
            // an error becomes an exception message, which the transparent proxy rethrows to the
            // caller.
            if (result.ReturnValue != null || result.Error == null)
                retMessage = new ReturnMessage(result.ReturnValue, result.OutArgs, result.OutArgsCount, callCtx, msg);
            else
                retMessage = new ReturnMessage(result.Error, msg);
            return retMessage;
        }

		#endregion

        #region "Invokers"
        private static void ApplyHistoryItem(HttpWebRequest wr, KeyValuePair<string, object[]> hi)
        {
             var invoker = _methods[hi.Key];
            if (invoker == null)
            {
                var error = string.Format("Failed to ApplyHistoryItem {0} on an object of type {1}.",hi.Key, TheType.FullName);
                Log.Trace(error);
            }
            invoker.Method.Invoke(wr,hi.Value);
        }
        /// <summary>
        /// Produces keys such as GetResponse() or EndGetRequestStream(System.IAsyncResult,
        /// System.Net.TransportContext&amp;). By-ref types keep the trailing ampersand in FullName,
        /// so ref and plain overloads get different keys.
        /// </summary>
        private static string GetMethodSignature(MethodInfo method)
        {
            ParameterInfo[] parameters = method.GetParameters();
            Type[] types = new Type[parameters.Length];
            for (int i = 0; i < parameters.Length; i++)
            {
                types[i] = parameters[i].ParameterType;
            }
            return GetMethodSignature(method.Name, types);
        }

        private static string GetMethodSignature(string methodName, Type[] argTypes)
        {
            string[] types = new string[argTypes.Length];
            for (int i = 0; i < argTypes.Length; i++)
            {
                types[i] = argTypes[i].FullName;
            }
            return string.Format("{0}({1})",methodName, string.Join(", ", types));
        }

        /// <summary>
        /// The recording decision and the history append happen together under the lock, so they
        /// cannot interleave with StopSSLHandling clearing the history. The same argument array is
        /// stored and reused when copies are built.
        /// </summary>
        private static InvokeResult OnSimpleRecordingInvoke(HttpWebRequestProxy proxy, MethodInfo mi, object[] args)
        {
            bool record;
            lock (proxy._historyLock)
            {
                record = proxy._sslCheckRequired;
                if (record)
                    proxy._invokeHistory.Add(new KeyValuePair<string, object[]>(GetMethodSignature(mi), args));
            }
            if (!record)
                return OnSimpleInvoke(proxy, mi, args);
            // The call is made once, directly on the live request.
            InvokeResult res = default(InvokeResult);
            try
            {
                res.ReturnValue = mi.Invoke(proxy._original, args);
            }
            catch (TargetInvocationException ex)
            {
                res.Error = ex.InnerException;
            }
            catch (Exception ex2)
            {
                res.Error = ex2;
            }
            return res;
        }
        /// <summary>
        /// Calls mi on the live request by reflection and unwraps TargetInvocationException, so the
        /// caller sees the original exception, such as a WebException. For by-ref methods, Invoke
        /// writes out values back into args, and those slots are copied to OutArgs at the same
        /// positions.
        /// </summary>
        private static InvokeResult OnSimpleInvoke(HttpWebRequestProxy proxy, MethodInfo mi, object[] args)
        {
            InvokeResult res = default(InvokeResult);
            try
            {
                if (!_hasRefArgs.Contains(mi))
                {
                    res.ReturnValue = mi.Invoke(proxy._original, args);
                }
                else
                {
                    var miPar = mi.GetParameters();
                    //extend arg list if parameters with default values are missing
                    if (args.Length < miPar.Length)
					{
                        // For example, OnCallback passes only the IAsyncResult to the
                        // two-parameter EndGetRequestStream. The array therefore grows to two, and
                        // the call fills the TransportContext slot.
                        var newArgs = new object[miPar.Length];
                        args.CopyTo(newArgs, 0);
                        args = newArgs;
                    }
                    res.ReturnValue = mi.Invoke(proxy._original, args);
                    var newOutArgs = new object[miPar.Length];
                    int newOutArgsCount = 0;
                    for (int i = 0; i < miPar.Length; i++)
                    {
                        if (miPar[i].ParameterType.IsByRef)
                        {
                            newOutArgs[i] = args[i];
                            newOutArgsCount++;
                        }
                    }
                    if (newOutArgsCount > 0)
                    {
                        res.OutArgs = newOutArgs;
                        res.OutArgsCount = newOutArgsCount;
                    }
                }
            }
            catch (TargetInvocationException ex)
            {
                res.Error = ex.InnerException;
            }
            catch (Exception ex2)
            {
                res.Error = ex2;
            }
            return res;
        }
        private static T GetFirstItem<T>(object[] list) where T : class
        {
            if (list == null || list.Length == 0)
                return null;
            return list[0] as T;
        }

        /// <summary>
        /// An IAsyncResult made by OnBeginAsyncInvoke is unwrapped by waiting for its stored
        /// result. Any other one goes to the real End method.
        /// </summary>
        private static InvokeResult OnEndAsyncInvoke(HttpWebRequestProxy proxy, MethodInfo mi, object[] args)
        {
            var simulated = GetFirstItem<AsyncResultProxy>(args);
            if (simulated != null)
                return simulated.End();
            return OnSimpleInvoke(proxy, mi, args);
        }
        /// <summary>
        /// Async calls are only wrapped while recording is on and a callback was given. Without a
        /// callback, the real Begin runs directly and gets no retry.
        /// </summary>
        private static InvokeResult OnBeginAsyncInvoke(HttpWebRequestProxy proxy, MethodInfo mi, MethodInfo miEnd, object[] args)
        {
            if (!proxy._sslCheckRequired)
                return OnSimpleInvoke(proxy, mi, args);
            var cb = GetFirstItem<AsyncCallback>(args);
            if (cb != null)
            {
                InvokeResult res = default(InvokeResult);
                var asyncInvoke = new AsyncResultProxy(proxy, mi, miEnd, args);
                asyncInvoke.Invoke();
                res.ReturnValue = asyncInvoke;
                return res;
            }
            return OnSimpleInvoke(proxy, mi, args);
        }
        /// <summary>
        /// Each attempt first takes a copy of the request. On a secure-channel failure that copy
        /// becomes the live request, including after the final failure, and the call repeats until
        /// four attempts have failed. Recording stops after any outcome, so only the first such
        /// call on a proxy gets retries.
        /// </summary>
        private static InvokeResult OnSyncInvoke(HttpWebRequestProxy proxy, MethodInfo mi, object[] args)
        {
            if (!proxy._sslCheckRequired)
                return OnSimpleInvoke(proxy, mi, args); 
            InvokeResult res ;
            int sslRetry = 0;
            bool retry;
            do
            {
                var tmpReq = proxy.CopyRequest();
                res = OnSimpleInvoke(proxy, mi, args);
                retry = false;
                if (res.Error != null)
                {
                    WebException webEx = res.Error as WebException;
                    if (webEx !=null && webEx.Status == WebExceptionStatus.SecureChannelFailure)
                    {
                        proxy.SetRequest(tmpReq); 
                        sslRetry++;
                        if (sslRetry < 4)
                        {
                            Log.Trace(string.Format("Retry HttpRequest {0} - {1}", mi.Name, sslRetry));
                            retry = true;
                        }
                    }
                }
            } while (retry);
            proxy.StopSSLHandling();
            return res;
        }

        #endregion

        /// <summary>
        /// True from construction until the first send-type call completes. Handlers read it to
        /// choose between recording, retrying and plain pass-through.
        /// </summary>
        private bool _sslCheckRequired = true;
        private List<KeyValuePair<string, object[]>> _invokeHistory = new List<KeyValuePair<string, object[]>>();
        /// <summary>
        /// Guards the history and the recording flag, which both callers and thread-pool retries
        /// touch.
        /// </summary>
        private readonly object _historyLock = new object();

        /// <summary>
        /// After this the history is gone and every handler takes its pass-through path. Calling it
        /// again changes nothing further.
        /// </summary>
        private void StopSSLHandling()
        {
            lock (_historyLock)
            {
                _sslCheckRequired=false;
                if (_invokeHistory != null)
                    _invokeHistory.Clear();
                _invokeHistory = null;
            }
        }

    }
}
