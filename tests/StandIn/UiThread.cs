using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using Xunit.Sdk;

[assembly: VpxClient.Tests.StandIn.UiThread]

namespace VpxClient.Tests.StandIn
{
    /// <summary>
    /// Runs before each test on the thread that runs it: Mono's Windows Forms posts every
    /// synchronization context's callbacks (the server's updates, the answers of asynchronous
    /// calls) to one control, made on the first thread that used Windows Forms, and only that
    /// thread's message loop runs them. The tests run on whichever pool thread xunit gives them,
    /// so that control is made anew on each test's thread, whose waits run its messages. The
    /// start-up tests, which run the program's own message loop, keep Windows Forms' own.
    /// An exception thrown while a window handles a message goes, as in the program, to a
    /// thread-exception handler (without one, Mono ends every message loop of the process, the
    /// next test's dialog among them); the test it was thrown in fails with it.
    /// </summary>
    public sealed class UiThreadAttribute : BeforeAfterTestAttribute
    {
        static readonly FieldInfo InvokeControl = typeof(WindowsFormsSynchronizationContext)
            .GetField("invoke_control", BindingFlags.Static | BindingFlags.NonPublic);

        [ThreadStatic]
        static Control _control;

        static bool _handling;

        static Exception _threadException;

        static bool StartsTheProgram(MethodInfo test)
        {
            return test.DeclaringType.GetCustomAttributesData().Any(a => a.AttributeType == typeof(TraitAttribute)
                && (string)a.ConstructorArguments[1].Value == "StartUp");
        }

        public override void Before(MethodInfo methodUnderTest)
        {
            if (StartsTheProgram(methodUnderTest))
            {
                return;
            }
            if (!_handling)
            {
                Application.ThreadException += (sender, e) => _threadException = _threadException ?? e.Exception;
                _handling = true;
            }
            if (_control == null)
            {
                _control = new Control();
                _control.CreateControl();
                _ = _control.Handle;
            }
            InvokeControl.SetValue(null, _control);
            _threadException = null;
        }

        public override void After(MethodInfo methodUnderTest)
        {
            if (StartsTheProgram(methodUnderTest))
            {
                return;
            }
            Exception thrown = _threadException;
            _threadException = null;
            if (thrown != null)
            {
                throw new Exception("A window's message handler threw", thrown);
            }
        }
    }
}
