/*
 * Debug tracing helpers. TraceCall writes the calling method's class and name, indented by its
 * stack depth relative to the first traced call. The asserts forward to VpxDebug and, like
 * TraceCall, are dropped from non-debug builds.
 */
using System;

using System.Diagnostics;
using System.Reflection;

namespace VpxClient.VMConfig
{
   public class Tracer
   {
      /// <remarks> the conditional attribute causes calls to this method to be
      /// omitted in non-debug builds
      /// </remarks>
      [Conditional("DEBUG")]
      public static void TraceCall() {
         Debug.WriteLine(GetCallerName());
      }

      /// <summary>
      /// Asserts through the client's debug helper; in debug builds only, as TraceCall.
      /// </summary>
      [Conditional("DEBUG")]
      public static void Assert(bool condition) {
         VpxDebug.Assert(condition);
      }

      [Conditional("DEBUG")]
      public static void Assert(bool condition, string message) {
         VpxDebug.Assert(condition, message);
      }

      /// <summary>
      /// Not conditional itself, but Debug.WriteLine is, so the text is written only in debug
      /// builds.
      /// </summary>
      public static void TraceTodo(string what) {
         Debug.WriteLine("TODO: " + what);
      }

      /// <summary>
      /// Stack depth of the first traced call, which serves as the indentation baseline; -1 until
      /// that call. It is static and shared by all callers.
      /// </summary>
      private static int sOffset = -1;
      private static string GetCallerName() {
         int skipFrames = 2;  // one for this method, the other for who called this method

         StackTrace st = new StackTrace(skipFrames);
         int n = st.FrameCount;
         if (sOffset < 0) {
            sOffset = n;
         }

         // Depth is relative to the baseline. For example, a baseline of 10 and a depth of 13 give
         // n=3, which is six spaces. A shallower call at depth 8 lowers the baseline to 8 and sets
         // n to 0.
         n -= sOffset;
         if (n < 0) {
            sOffset += n;
            n = 0;
         }

         // Manager::SetData   or   PageSavings::OnWizardNext
         StackFrame sf = new StackFrame(skipFrames);
         MethodBase methodInfo = sf.GetMethod();
         string methodName = methodInfo.Name;

         // e.g., "    PageSavings"
         string constClassName = new string( ' ', n * 2 ) + methodInfo.ReflectedType.Name;

         // Produces text such as "  PageSavings::OnWizardNext", using the reflected type name.
         return String.Format( "{0:s}::{1:s}", constClassName, methodName );
      }
   }
}
