/*
 * Answers whether the current session holds a privilege in an image library, caching each
 * library's role privilege URNs by library key. The first check for a library fetches them from
 * the server while holding the shared lock, so other checks wait; later checks only scan the
 * cached array.
 */
using System.Collections;
using QuabeVia.Utils;

namespace VpxClient.ImageLibrary.Permissions
{
   public static class PermissionManager
   {
      public static bool CheckPrivilege(ViLibrary library, string privilegeUrn)
      {
         bool checkResult = false;
         string[] isrvPrivelegeUrns;

         lock (mLibraryPermissions) {
            if (mLibraryPermissions.ContainsKey(library.Key)) {
               isrvPrivelegeUrns = (string[])mLibraryPermissions[library.Key];
            } else {
               try {
                  isrvPrivelegeUrns = FetchUserPermissions(library);
                  // A null result (no matching role) is cached too, so that library keeps
                  // answering false without refetching.
                  mLibraryPermissions.Add(library.Key, isrvPrivelegeUrns);
               } catch (ILException e) {
                  // The server does not report permissions; no privilege
                  // is granted and nothing is cached.
                  isrvPrivelegeUrns = null;
                  Log.Trace(e);
               }
            }

            checkResult = CheckPrivilege(isrvPrivelegeUrns, privilegeUrn);
         }

         return checkResult;
      }

      /// <summary>
      /// Returns the privilege URNs of the first role matching the session's role URN, or null if
      /// none does.
      /// </summary>
      static string[] FetchUserPermissions(ViLibrary library)
      {
         ImageLibraryClient isrv = new ImageLibraryClient(library);
         RoleSet roleSet = isrv.GetRoles();
         SessionInfo sessionInfo = isrv.GetSessionInfo();

         string[] isrvPrivelegeUrns = null;
         foreach (Role role in roleSet.Roles) {
            if (sessionInfo.RoleUrn == role.Urn) {
               isrvPrivelegeUrns = role.PrivilegeUrns;
               break;
            }
         }
         return isrvPrivelegeUrns;
      }

      static bool CheckPrivilege(string[] privilegeUrns, string privilegeUrn)
      {
         // Null grants nothing; matching is exact, case-sensitive equality.
         if (privilegeUrns != null) {
            foreach (string isrvPrivilegeUrn in privilegeUrns) {
               if (isrvPrivilegeUrn == privilegeUrn) {
                  return true;
               }
            }
         }
         return false;
      }

      /// <summary>
      /// Touched only inside its own lock.
      /// </summary>
      static Hashtable mLibraryPermissions = new Hashtable();
   }
}
