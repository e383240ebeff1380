/*
 * Adds developer tools to a debug menu: checkable flags that switch test modes, items that
 * deliberately raise particular exceptions on the UI thread or on background threads, and hand-run
 * tests against the connected service. Install must be called on the single Instance first; it
 * stores the service and creates the Flags, Exceptions and Unit Tests submenus in fields, which
 * the Add methods then fill. AddMenu wires each item to a parameterless handler, and AddFlagMenu
 * wires flag items to a handler that gets the new checked state. DebugInputPrompt builds a
 * throwaway modal form for tests that need typed input.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Windows.Forms;
using System.IO;
using System.Xml;
using System.Net;

using Vmomi;
using Vmomi.Core;
using Vmomi.View;
using Vmomi.Vm;

using VpxClient.Common;
using VpxClient.Common.Util;

using QuabeVia;
using QuabeVia.Utils;
using QuabeVia.Exceptions;
using QuabeVia.Soap;

using VmomiSupport;
using Reflection = System.Reflection;

using VpxClientCommon;
using VpxClientCommon.Util;
using MetaTypes = VmomiSupport.MetaTypes;

namespace VpxClient.DevTools
{
    class UnitTests
    {
        private static readonly Logger Log = new Logger("UnitTest");
        private static readonly Diagnostics Debug = new Diagnostics(Log);

        public static bool DebugMenuShown = false;

        /// <summary>
        /// Set by Install. The timeout tests, the large request test and the event description test
        /// all call through it.
        /// </summary>
        private VcService _service;

        private ToolStripMenuItem _flagMenu;
        private ToolStripMenuItem _unitTestMenu;
        private ToolStripMenuItem _exceptionMenu;
        /// <summary>
        /// Kept so that the multi-error handler can uncheck its own item when input is cancelled or
        /// invalid.
        /// </summary>
        private ToolStripMenuItem _multiFlagMenu;

        private UnitTests()
        {
        }
        public void Install(VcService service, ToolStripMenuItem debugMenu)
        {
            _service = service;
            // Each AddMenu call appends, so the submenus appear in this order, and the fields must
            // be set before the Add methods below run.
            _flagMenu = AddMenu(debugMenu, "debugFlagsMenu", "&Flags", null);
            _exceptionMenu = AddMenu(debugMenu, "exceptionMenu", "E&xceptions", null);
            _unitTestMenu = AddMenu(debugMenu, "unitTestMenu", "Unit &Tests", null);
            AddFlagMenus();
            AddExceptionTests();
            AddUnitTests();
        }
        private void AddFlagMenus()
        {
            AddFlagMenu("floodLogMenu", "&Flood Log", new FlagEventHandler(OnFloodLoggerFlagChanged));
            ToolStripMenuItem sendErrMenu = AddFlagMenu("askEvteToMenu", "Enable &Submit Error Report Test", new FlagEventHandler(OnAskEvteToFlagChanged));
            sendErrMenu.AutoToolTip = true;
            sendErrMenu.ToolTipText = "Every other task or event selected in the Event or Task View will generate an Error Stack"; 
            _multiFlagMenu
            = AddFlagMenu("multiErrorMenu", "Enable &Multi Error Test", new FlagEventHandler(OnMultiErrorTestFlagChanged));
            _multiFlagMenu.AutoToolTip = true;
            _multiFlagMenu.ToolTipText = "Will force a batch operation to always have at least two failures";
        }
        private void AddExceptionTests()
        {
            AddExceptionTest("nullRefErrorMenu", "&Null Reference Error", new MethodInvoker(CauseNullReferenceError));
            AddExceptionTest("indexOutOfRangeErrorMenu", "Index &Out Of Range Error", new MethodInvoker(CauseIndexOutOfRangeException));
            AddExceptionTest("notSupportedErrorMenu", "Not &Supported Exception Error", new MethodInvoker(CauseNotSupportedException));
            AddExceptionTest("ioErrorMenu", "&IO Error", new MethodInvoker(CauseIOException));
            AddExceptionTest("xmlErrorMenu", "&Xml Error", new MethodInvoker(CauseXmlException));
            AddExceptionTest("unauthorizedAccessErrorMenu", "&Unauthorized Access Error", new MethodInvoker(CauseUnauthorizedAccessException));
            AddExceptionTest("timeoutErrorMenu", "&Timeout Error", new MethodInvoker(ShowTimeoutError));
            // Splits the UI-thread exceptions above from the background-thread and fatal ones
            // below; a ToolStrip turns a "-" text item into a separator.
            _exceptionMenu.DropDownItems.Add("-");
            AddExceptionTest("threadPoolErrorMenu", "Unhandled Thread Pool Error", new MethodInvoker(CauseThreadPoolError));
            AddExceptionTest("threadErrorMenu", "Unhandled Thread Error", new MethodInvoker(CauseUnhandledThreadError));
            AddExceptionTest("stackOverflowMenu", "Stack Overflow", new MethodInvoker(CauseStackOverflow));
            AddExceptionTest("fatalTimeoutMenu", "Fatal Timeout Error", new MethodInvoker(CauseFatalTimeoutError));
        }
        private void AddUnitTests()
        {
            AddUnitTest("sslSyncTestMenu", "SSL Sync Test", new MethodInvoker(SSLSyncTest));
            AddUnitTest("blockingCallTestMenu", "Blocking Call Test", new MethodInvoker(BlockingCallTest));
            AddUnitTest("largeCallTestMenu", "Large Call Test", new MethodInvoker(LargeRequestTest));
            AddUnitTest("errorDialogWrapTestMenu", "Error Dialog Wrap Test", new MethodInvoker(ErrorDialogWrapTest));
            AddUnitTest("simpleErrorWrapTestMenu", "Simple Error Wrap Test", new MethodInvoker(SimpleErrorWrapTest));
            AddUnitTest("eventLongDescTestMenu", "Event &Long Description Test", new MethodInvoker(EventLongDescTest));
            AddUnitTest("navViewTestMenu", "Nav View Test", new MethodInvoker(DoNavViewTest));
        }

        /// <summary>
        /// An &amp; in the label marks the keyboard mnemonic. A null handler leaves the item with
        /// no Click action, which is how the three submenu headers and the flag items are built.
        /// </summary>
        private ToolStripMenuItem AddMenu(ToolStripMenuItem parent, string name, string label, MethodInvoker h)
        {
            ToolStripMenuItem item
            = new ToolStripMenuItem(label);
            item.Name = name;
            if (h != null)
            {
                item.Click += delegate(object sender, EventArgs args)
                {
                    h();
                };
            }
            parent.DropDownItems.Add(item);
            return item;
        }
        private ToolStripMenuItem AddUnitTest(string name, string label, MethodInvoker h)
        {
            return AddMenu(_unitTestMenu, name, label, h);
        }
        private ToolStripMenuItem AddExceptionTest(string name, string label, MethodInvoker h)
        {
            return AddMenu(_exceptionMenu, name, label, h);
        }
        private ToolStripMenuItem AddFlagMenu(string name, string label, FlagEventHandler h)
        {
            ToolStripMenuItem item = AddMenu(_flagMenu, name, label, null); // notable: no default action in this method
            // CheckOnClick flips Checked on each click. CheckStateChanged also fires when code
            // sets Checked, so the handler runs for programmatic changes too.
            item.CheckOnClick = true;
            if (h != null)
            {
                item.CheckStateChanged += delegate(object sender, EventArgs args)
                {
                    // Reads item.Checked when the event fires, so the handler gets the state after
                    // the change.
                    h(item.Checked);
                };
            }
            return item;
        }
        #region Debug flags event handlers
        private void OnAskEvteToFlagChanged(bool isChecked)
        {
            VpxClient.RAS.DetailsTaskViewController.EnableTestData = isChecked;
        }
        private void OnFloodLoggerFlagChanged(bool isChecked)
        {
            if (isChecked)
            {
                FloodLogger.StartLogging();
            }
            else
            {
                FloodLogger.StopLogging();
            }
        }

        /// <summary>
        /// Checking the item prompts for two numbers: for example, "3" and "40" set
        /// TestFailureCount to 3 and TestWrapLen to 40. If the prompt is cancelled, or the failure
        /// count is under 2 or not a number (TryParse leaves 0), the item is unchecked. That fires
        /// CheckStateChanged again, and the re-entry takes the else branch, which resets both
        /// values to 0.
        /// </summary>
        private void OnMultiErrorTestFlagChanged(bool isChecked)
        {
            if (isChecked)
            {
                string[] inputText = DebugInputPrompt(new string[] { "Cause Failures (>= 2)", "Test Wrap Len (>= 0)" }, "Multi Error Dialog Test");
                if (inputText == null)
                {
                    _multiFlagMenu.Checked = false;
                    return;
                }
                else
                {
                    int failureCount = 0;
                    int testWrapLen = 0;
                    Int32.TryParse(inputText[0], out failureCount);
                    Int32.TryParse(inputText[1], out testWrapLen);
                    if (failureCount >= 2)
                    {
                        TaskBatch.TestFailureCount = failureCount;
                        TaskBatch.TestWrapLen = testWrapLen;
                    }
                    else
                    {
                        _multiFlagMenu.Checked = false;
                        return;
                    }
                }
            }
            else
            {
                TaskBatch.TestFailureCount = 0;
                TaskBatch.TestWrapLen = 0;
            }
        }
        #endregion
        #region Exception Tests
        private void TestFailed()
        {
            // Reached only if the line before it did not throw.
            MessageBox.Show("Test failed", "Test Failed", MessageBoxButtons.OK);
        }
        private void CauseNullReferenceError()
        {
            string temp = null;
            Console.WriteLine(temp.ToString());
            TestFailed();
        }
        private void CauseThreadPoolError()
        {
            // The exception is raised on a pool thread, outside the WinForms message loop, so no
            // UI-thread exception handler sees it; by default an unhandled exception on any thread
            // ends the process.
            ThreadPool.QueueUserWorkItem(delegate
            {
                    CauseNullReferenceError();
            });
        }
        private void CauseUnhandledThreadError()
        {
            // Raises the same null reference, but on a dedicated thread rather than a pool thread.
            Thread causeError = new Thread(delegate()
                {
                    CauseNullReferenceError();
                });
            causeError.Start();
        }

        private void ShowTimeoutError()
        {
            // CurrentTime(null) is used to obtain a MethodInvocation to pair with the simulated
            // WebException. The resulting exception is shown in a dialog, not thrown.
            MethodInvocation simpleMethodInvocation = _service.ServiceInstance.CurrentTime(null);
            WebException webEx = new WebException("Timeout", null, WebExceptionStatus.Timeout, null);
            // The cast relies on ToConnectionError mapping a Timeout status to RequestTimedOut;
            // any other result type throws InvalidCastException here.
            RequestTimedOut exception = (RequestTimedOut)QuabeVia.Exceptions.ConnectionError.ToConnectionError(webEx, simpleMethodInvocation);
            exception.Data["HOST_KEY"] = "testhost";
            Dialogs.ShowException(exception);
        }
        private void CauseFatalTimeoutError()
        {
            // Builds the same timeout exception as ShowTimeoutError but throws it on a new thread
            // with no handler, so it goes unhandled instead of being shown in a dialog.
            ThreadStart ts = delegate()
            {
                MethodInvocation simpleMethodInvocation = _service.ServiceInstance.CurrentTime(null);
                WebException webEx = new WebException("Timeout", null, WebExceptionStatus.Timeout, null);
                RequestTimedOut exception = (RequestTimedOut)QuabeVia.Exceptions.ConnectionError.ToConnectionError(webEx, simpleMethodInvocation);
                exception.Data["HOST_KEY"] = "testhost";
                throw exception;
            };
            Thread testThread = new Thread(ts);
            testThread.Start();
        }
        private void CauseStackOverflow()
        {
            try
            {
                CauseStackOverflowImpl(1);
            }
            catch (Exception ex)
            {
                Log.Trace(ex);
            }
            finally
            {
                Log.Trace("After Stack Overflow");
            }
        }
        // DO NOT INLINE; this function is deliberately elaborated to ensure it is not optimised away
        private static void CauseStackOverflowImpl(int x)
        {
            // x starts at 1 and only grows, so the condition holds for every call until the stack
            // is exhausted, long before x could wrap past Int32.MaxValue.
            if (x > 0)
            {
                CauseStackOverflowImpl(x + 1);
            }
        }
        private void CauseIndexOutOfRangeException()
        {
            string[] temp = new string[] { };
            // Index 0 of an empty array throws IndexOutOfRangeException.
            Console.WriteLine(temp[0]);
        }
        private void CauseNotSupportedException()
        {
            Byte[] rdOnlyBuf = new Byte[2];
            Byte[] overlarge_buf = new Byte[4];
            // A MemoryStream over a caller-supplied array cannot grow, so writing 4 bytes into a
            // 2-byte array throws NotSupportedException.
            using (MemoryStream stream = new MemoryStream(rdOnlyBuf))
            {
                stream.Write(overlarge_buf, 0, overlarge_buf.Length);
            }
        }

        private void CauseUnauthorizedAccessException()
        {
            // GetTempFileName creates an empty file, so there is a real file to mark read-only;
            // writing to it then throws UnauthorizedAccessException.
            string tempFile = System.IO.Path.GetTempFileName();
            System.IO.File.SetAttributes(tempFile, FileAttributes.ReadOnly);
            try
            {
                System.IO.File.WriteAllText(tempFile, "Write over readonly file");
            }
            finally     // Clean Up
            {
                // Read-only is cleared first because File.Delete also refuses a read-only file.
                // The write's exception still propagates after this cleanup.
                System.IO.File.SetAttributes(tempFile, FileAttributes.Normal);
                System.IO.File.Delete(tempFile);
            }
        }
        private void CauseIOException()
        {
            string filepath = @"C:\foobar\non_existant_file.log";
            // Reading from a folder that does not exist throws DirectoryNotFoundException, which
            // is a subclass of IOException.
            System.IO.File.ReadAllText(filepath);
        }

        private void CauseXmlException()
        {
            XmlDocument xdoc = new XmlDocument();
            // An unclosed tag makes LoadXml throw XmlException.
            xdoc.LoadXml("<invalidDoc");
        }
        #endregion

        #region Unit Tests
        private void SSLSyncTest()
        {
            string name = DebugInputPrompt("Enter the name of a VC or a host that is not registered in the client SSL cache:", "VIC Debug");
            QuabeVia.ClientSpec spec = VmomiSupport.ServiceManager.NewClientSpec();
            spec.SoapServiceInfo = new SoapServiceInfo(null);
            using (Service svc = VmomiSupport.ServiceManager.NewExtensionService(spec))
            {
                ConnectionSpec connSpec = VmomiSupport.ServiceManager.NewConnectionSpec();
                connSpec.Url = new Uri("https://" + name + "/sdk");
                svc.EstablishConnection(connSpec);
                ServiceInstance si = svc.ManagedObjects.GetObject<ServiceInstance>("ServiceInstance");
                ServiceInstanceContent content = si.RetrieveContent();
                if (content != null)
                {
                    MessageBox.Show("UUID: " + content.About.InstanceUuid, "VIC");
                }
            }
        }
        private string DebugInputPrompt(string message, string caption)
        {
            // Returns null when the dialog is not closed with OK.
            string[] result = DebugInputPrompt(new string[] { message }, caption);
            if (result != null)
            {
                return result[0];
            }
            return null;
        }
        private string[] DebugInputPrompt(string[] message, string caption)
        {
            // Each prompt gets a label and a text box, each followed by a flow break, so they
            // stack vertically in message order. The returned array lines up index for index with
            // the message array, and an empty message array gives a form with only the OK button.
            TextBox[] txt = new TextBox[message.Length];
            FlowLayoutPanel p = new FlowLayoutPanel();
            for (int ix = 0; ix < message.Length; ix++)
            {
                Label lab = new Label();
                lab.Name = String.Format("lblPrompt{0}", ix);
                lab.Text = message[ix];
                lab.AutoSize = true;
                p.Controls.Add(lab);
                p.SetFlowBreak(lab, true);

                TextBox b = new TextBox();
                txt[ix] = b;
                b.Name = String.Format("txtInput{0}", ix);
                b.Width = 300;
                p.Controls.Add(b);
                p.SetFlowBreak(b, true);
            }

            Button ok = new Button();
            ok.Name = "btnOk";
            ok.Text = "Ok";
            ok.AutoSize = true;
            // This DialogResult closes the modal form, and AcceptButton below maps Enter to it.
            // Closing the form any other way makes ShowDialog return something else, so the method
            // returns null.
            ok.DialogResult = DialogResult.OK;
            p.Controls.Add(ok);
            p.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            p.AutoSize = true;

            Form f = new Form();
            f.Name = "InputForm";
            f.Text = caption;
            f.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            f.AutoSize = true;
            f.FormBorderStyle = FormBorderStyle.FixedDialog;
            f.MinimizeBox = false;
            f.MaximizeBox = false;
            f.ShowIcon = false;
            f.AcceptButton = ok;
            f.Controls.Add(p);
            if (DialogResult.OK != f.ShowDialog())
                return null;

            string[] result = new string[txt.Length];
            for (int ix = 0; ix < txt.Length; ix++)
            {
                result[ix] = txt[ix].Text;
            }
            return result;
        }
        private void BlockingCallTest()
        {
            // Uses the first registered service and gives RetrieveContent a negative entry in that
            // service's MethodTimeouts before calling it.
            Service svc = VimServiceManager.AllServices[0];
            if (svc != null)
            {
                ServiceInstance si = svc.ManagedObjects.GetObject<ServiceInstance>("ServiceInstance");
                svc.MethodTimeouts[MetaTypes.Vmomi.ServiceInstance.RetrieveContent] = -10;
                si.RetrieveContent();
            }
        }
        private void LargeRequestTest()
        {
            // The previous RetrieveContents timeout is saved so it can be put back after the
            // request; while the request runs, the timeout is 1200.
            int oldTimeout = _service.MethodTimeouts[MetaTypes.Vmomi.Core.PropertyCollector.RetrieveContents];

            _service.MethodTimeouts[MetaTypes.Vmomi.Core.PropertyCollector.RetrieveContents] = 1200;
            TypeArray managedTypes = new TypeArray(1);
            managedTypes.Append(typeof(ManagedEntity));
            // A recursive container view over every ManagedEntity under the root folder, so the
            // request covers the whole inventory. The view is destroyed once the request returns.
            ContainerView cv = _service.ServiceInstanceContent.ViewManager.CreateContainerView(_service.ServiceInstanceContent.RootFolder, managedTypes, true);
            DoLargeContainerRequest(cv);
            cv.Destroy();

            _service.MethodTimeouts[MetaTypes.Vmomi.Core.PropertyCollector.RetrieveContents] = oldTimeout;
        }
        internal static Vmomi.Core.PropertyCollector.ObjectSpec InventoryTraversalSpec(ContainerView containerView)
        {
            // The single selection spec follows the container view's View property, so the
            // collector visits every object the view lists and not only the view itself.
            Vmomi.Core.PropertyCollector.ObjectSpec containerSpec = Vmomi.Core.PropertyCollector.ObjectSpec.NewInstance();
            containerSpec.Obj = containerView;
            // Reference to container view contents
            Vmomi.Core.PropertyCollector.TraversalSpec cvSpec = PropertyCollectorOps.ToTraversalSpec(MetaTypes.Vmomi.View.ContainerView.PropertyPath.View);
            containerSpec.SelectSet.Append(cvSpec);
            return containerSpec;
        }
        private void DoLargeContainerRequest(ContainerView cv)
        {
            if (cv == null)
            {
                return;
            }
            Vmomi.Core.PropertyCollector.FilterSpec filter = Vmomi.Core.PropertyCollector.FilterSpec.NewInstance();
            Vmomi.Core.PropertyCollector.ObjectSpec objSpec = InventoryTraversalSpec(cv);
            filter.ObjectSet.Append(objSpec);
            // The root folder is added as its own object set, alongside the view's contents.
            filter.ObjectSet.Append(PropertyCollectorOps.ToObjectSpec(_service.ServiceInstanceContent.RootFolder));
            filter.PropSet = PropertyCollectorOps.ToPropSpecs(MetaTypes.Vmomi.ManagedEntity.PropertyPath.Name,
                                                            MetaTypes.Vmomi.ManagedEntity.PropertyPath.Parent,
                                                            MetaTypes.Vmomi.VirtualMachine.PropertyPath.ResourcePool,
                                                            MetaTypes.Vmomi.VirtualMachine.PropertyPath.Summary,
                                                            MetaTypes.Vmomi.VirtualMachine.PropertyPath.Config,
                                                            MetaTypes.Vmomi.Folder.PropertyPath.ChildType);
            Vmomi.Core.PropertyCollector.FilterSpecArray filters = new Vmomi.Core.PropertyCollector.FilterSpecArray();
            filters.Append(filter);
            System.Diagnostics.Stopwatch sw = new System.Diagnostics.Stopwatch();
            sw.Start();
            int v = 0;
            // The loop runs once, and the stopwatch times both the retrieval and the counting
            // pass.
            for (int i = 0; i < 1; i++)
            {
                Vmomi.Core.PropertyCollector.ObjectContentArray objArr = _service.ServiceInstanceContent.PropertyCollector.RetrieveContents(filters);
                if (objArr != null)
                {
                    Console.WriteLine(objArr.Count);
                    foreach (Vmomi.Core.PropertyCollector.ObjectContent obj in objArr)
                    {
                        foreach (DynamicProperty d in obj.PropSet)
                        {
                            // v counts property values that are Summary objects, and that count is
                            // what the trace line reports.
                            Summary summary = d.Val as Summary;
                            if (summary != null)
                            {
                                v++;
                            }
                        }
                    }
                    Console.WriteLine(objArr.Count);
                }
            }
            sw.Stop();
            Log.Trace(String.Format("{0} names --- {1}", v, sw.Elapsed));
            Dialogs.ShowInfo("Test Done.");
        }

        private void ErrorDialogWrapTest()
        {
            string test_text = GetWrapTestMessage();
            if (test_text == null)
            {
                return;
            }
            // Thrown on the UI thread and left uncaught, so the application's unhandled-exception
            // handling displays the generated message.
            throw new NullReferenceException(test_text);
        }
        private void SimpleErrorWrapTest()
        {
            string test_text = GetWrapTestMessage();
            if (test_text == null)
            {
                return;
            }
            Dialogs.ShowError(test_text);
        }
        private string GetWrapTestMessage()
        {
            // Cancelling, an empty entry or a non-integer returns null, so the callers do nothing.
            // For example, "250" passes 250 to GenerateLenString.
            int test_text_len = 0;
            string input = DebugInputPrompt("Enter text length", "Wrap Test");
            if (String.IsNullOrEmpty(input))
            {
                return null;
            }
            if (!int.TryParse(input, out test_text_len))
            {
                return null;
            }

            return VpxClientCommon.Util.UnitTestHelper.GenerateLenString(test_text_len);
        }
        void EventLongDescTest()
        {
            // In a type position the name resolves to the EventLongDescTest form class, not to
            // this method. The form is disposed once its modal dialog closes.
            using (EventLongDescTest frm = new EventLongDescTest(_service))
            {
                frm.ShowDialog();
            }
        }

        private void DoNavViewTest()
        {
            // Shown modeless and not kept; WinForms disposes a modeless form when the user closes
            // it.
            NavViewTest navViewTestFrm = new NavViewTest();
            navViewTestFrm.Show();
        }
        #endregion

        /// <summary>
        /// The private constructor makes this the only instance, and Install is what fills the
        /// menus.
        /// </summary>
        public static readonly UnitTests Instance = new UnitTests();

        /// <summary>
        /// Receives the menu item's Checked value after the change.
        /// </summary>
        delegate void FlagEventHandler(bool isChecked);
    }
}
