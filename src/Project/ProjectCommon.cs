/*
 * Resolves a ProjectWise path to its document and project ids and uses them to check in, free, or
 * test the check-out state of that document. The ids live in two static fields shared by every
 * method, so each public method resets them to -1, resolves them, and reads them straight away; a
 * set of ids holds only until the next call resolves another path.
 */
using LandaRa.Utility;
using pwbridge.net;
using System;

namespace LandaRa.Project
{
   public class ProjectCommon
   {
      private static int docId = -1;
      private static int projId = -1;

      /// <summary>
      /// Runs path to moniker array, first moniker, document GUID, then ids, in that order, and
      /// stops at the first step that reports failure.
      /// </summary>
      private static bool UpdateIdsFromPath(string path)
      {
         IntPtr monikers = IntPtr.Zero;
         IntPtr moniker = IntPtr.Zero;
         IntPtr guid = IntPtr.Zero;

         return SuccessChain.BreakOnFirst(
            () => PwBridge.StringsToMonikers(new string[] { path }, ref monikers),
            () => PwBridge.AccessArrayMoniker(monikers, 0, ref moniker),
            () => PwBridge.Guid.GetDocumentGuidFromMoniker(moniker, ref guid),
            () => PwBridge.GetDocumentIdsByGUID(guid, ref docId, ref projId));
      }

      public static bool TryCheckIn(string path)
      {
         // A path that is not under ProjectWise has nothing to check in, so it counts as success.
         if (ProjectDiscipline.GetFromPath(path) != ProjectDiscipline.Type.ProjectWise)
            return true;

         docId = -1;
         projId = -1;

         if (!UpdateIdsFromPath(path)) return false;

         if (PwBridge.IsDocumentCheckedOutToMe(projId, docId))
         {
            if (!PwBridge.DocumentCheckIn(projId, docId)) return false;
         }
         return true;
      }

      public static bool TryFreeDoc(string path)
      {
         if (ProjectDiscipline.GetFromPath(path) != ProjectDiscipline.Type.ProjectWise)
            return true;

         docId = -1;
         projId = -1;

         if (!UpdateIdsFromPath(path))
            return false;

         if (PwBridge.IsDocumentCheckedOutToMe(projId, docId))
            if (PwBridge.FreeDocument(projId, docId) == 0)
               return false;
         return true;
      }

      public static bool IsProjectCheckedOutToMe(string path)
      {
         docId = -1;
         projId = -1;

         if (!UpdateIdsFromPath(path))
            return false;

         if (PwBridge.IsDocumentCheckedOutToMe(projId, docId))
            return true;

         return false;
      }
   }
}
