/*
 * Checks asynchronously that user and group names exist in the server's user directory and reports
 * once, through a callback. BeginValidate splits each list into unique names, starts one
 * RetrieveUserGroups call per name, and keeps every call in mPending. OnLookupReturned removes the
 * call from mPending and records the name as failed when no matching principal came back.
 * CompleteIfDone fires the callback once the pending list is empty, after which the failure
 * properties hold the outcome.
 */
using System;
using System.Collections.Generic;
using QuabeVia;

namespace VpxClient.Common.Util {
   /// <summary>
   /// Checks, through the server's user directory, that each name of a semicolon-delimited list
   /// of users and of groups exists. Each name is looked up by an exact search of its own; the
   /// handler runs once every search has returned. A name "domain\name" is searched in its domain,
   /// else in the domain given.
   /// </summary>
   public class ActiveDirectoryValidator {
      public delegate void CompletedHandler(ActiveDirectoryValidator validator);

      private readonly CompletedHandler mCallback;
      /// <summary>
      /// These are the calls still awaited; a call that returns while absent from this list, as
      /// after Abort, is ignored.
      /// </summary>
      private readonly List<MethodInvocation> mPending = new List<MethodInvocation>();
      private readonly List<string> mFailedUsers = new List<string>();
      private readonly List<string> mFailedGroups = new List<string>();
      /// <summary>
      /// This is set once, by the first completion or by Abort, so the callback runs at most once.
      /// </summary>
      private bool mDone;

      private ActiveDirectoryValidator(CompletedHandler callback) {
         mCallback = callback;
      }

      public static ActiveDirectoryValidator BeginValidate(string users, string groups, string domain,
                                                           VmomiSupport.Service service, CompletedHandler callback) {
         ActiveDirectoryValidator validator = new ActiveDirectoryValidator(callback);
         Vmomi.UserDirectory userDirectory = service.ServiceInstanceContent.UserDirectory;
         foreach (string user in UniqueNameList.ToArray(users)) {
            validator.BeginLookup(userDirectory, user, false, domain);
         }
         foreach (string group in UniqueNameList.ToArray(groups)) {
            validator.BeginLookup(userDirectory, group, true, domain);
         }
         // When both lists are empty, no lookup starts and the callback runs here, before
         // BeginValidate returns.
         validator.CompleteIfDone();
         return validator;
      }

      public bool IsDone {
         get { return mDone; }
      }

      public bool ValidationFailed {
         get { return IsFailedUsernamePresented || IsFailedGroupPresented; }
      }

      public bool IsFailedUsernamePresented {
         get { return mFailedUsers.Count > 0; }
      }

      public bool IsFailedGroupPresented {
         get { return mFailedGroups.Count > 0; }
      }

      /// <summary>
      /// The names not found, users first, one a line.
      /// </summary>
      public string FailedVerifyString {
         get { return FailedNames(); }
      }

      public string FailedAddString {
         get { return FailedNames(); }
      }

      /// <summary>
      /// Drops the searches still running; the handler is not called.
      /// </summary>
      public void Abort() {
         foreach (MethodInvocation invocation in mPending) {
            invocation.ReturnNotificationEnabled = false;
         }
         mPending.Clear();
         mDone = true;
      }

      private void BeginLookup(Vmomi.UserDirectory userDirectory, string name, bool isGroup, string domain) {
         string searchName = name;
         int separator = name.IndexOf('\\');
         if (separator >= 0) {
            domain = name.Substring(0, separator);
            searchName = name.Substring(separator + 1);
         }
         // The call asks for an exact match and for only users or only groups, depending on
         // isGroup. The original name, the search name and the kind travel in the Tag to the
         // return handler.
         MethodInvocation invocation = userDirectory.RetrieveUserGroups(domain, searchName, null, null, true,
                                                                        !isGroup, isGroup,
                                                                        new MethodInvocationReturnHandler(OnLookupReturned));
         invocation.Tag = new object[] { name, searchName, isGroup };
         mPending.Add(invocation);
      }

      private void OnLookupReturned(MethodInvocation invocation) {
         if (!mPending.Remove(invocation)) {
            return;
         }
         object[] lookup = (object[])invocation.Tag;
         string name = (string)lookup[0];
         string searchName = (string)lookup[1];
         bool isGroup = (bool)lookup[2];
         if (!Found(invocation, name, searchName, isGroup)) {
            (isGroup ? mFailedGroups : mFailedUsers).Add(name);
         }
         CompleteIfDone();
      }

      /// <summary>
      /// A name is found when a result of the requested kind has a principal equal, ignoring case,
      /// to the full name or to the part after the backslash. A call that returned an error counts
      /// as not found.
      /// </summary>
      private static bool Found(MethodInvocation invocation, string name, string searchName, bool isGroup) {
         Vmomi.UserSearchResultArray results = invocation.Error == null ? invocation.ReturnValue as Vmomi.UserSearchResultArray : null;
         if (results != null) {
            foreach (Vmomi.UserSearchResult result in results) {
               if (result.Group == isGroup &&
                   (string.Equals(result.Principal, name, StringComparison.OrdinalIgnoreCase) ||
                    string.Equals(result.Principal, searchName, StringComparison.OrdinalIgnoreCase))) {
                  return true;
               }
            }
         }
         return false;
      }

      private void CompleteIfDone() {
         if (mPending.Count == 0 && !mDone) {
            mDone = true;
            if (mCallback != null) {
               mCallback(this);
            }
         }
      }

      private string FailedNames() {
         List<string> names = new List<string>(mFailedUsers);
         names.AddRange(mFailedGroups);
         return string.Join(Environment.NewLine, names.ToArray());
      }
   }
}
