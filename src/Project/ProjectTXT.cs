/*
 * Represents the project text file paired with an INP, either on disk or checked out from
 * ProjectWise. Construction records success in IsValid and logs failures instead of throwing. The
 * path-based constructor catches everything. The INP-based one has no catch: it relies on the
 * file-system check never failing for a ".txt" path and on the ProjectWise branch catching its own
 * errors.
 */
namespace LandaRa.Project
{
   using LandaRa.Utility;
   using pwbridge.net;
   using System;
   using System.IO;

   public class ProjectTXT : ProjectFileBase
   {
      /// <summary>
      /// Cuts off the last four characters, whatever they are: "plan.inp" gives "plan.txt" and
      /// "plan.dat" also gives "plan.txt"; a string shorter than four characters throws
      /// ArgumentOutOfRangeException.
      /// </summary>
      public static string GetProjectPathFromInpPath(string inpPath)
      {
         return inpPath.Substring(0, inpPath.Length - ".inp".Length) + ".txt";
      }

      /// <summary>
      /// Being a static field, the template path beside the executable is computed once, before the
      /// type is first used.
      /// </summary>
      public static string TemplateTextPath = System.IO.Path.Combine(ApplicationFolders.AppExecutable, "notetemplate.txt");

      public ProjectTXT(string sourcePath)
      {
         try
         {
            if (string.IsNullOrWhiteSpace(sourcePath)) throw new Exception("Null or whitespace INP source path.");

            switch (ProjectDiscipline.GetFromPath(sourcePath))
            {
               case ProjectDiscipline.Type.FileSystem: ConstructForFileSystem(sourcePath); break;
               case ProjectDiscipline.Type.ProjectWise: ConstructForProjectWise(sourcePath); break;
            }
         }
         catch (Exception ex)
         {
            this.LastExceptionMessage = ex.Message;
            Program.LogEx(ex);
         }
      }

      /// <summary>
      /// The matching path replaces a trailing ".inp", in any case, with ".txt" or else appends
      /// ".txt", so "x.dat" becomes "x.dat.txt". An invalid INP leaves this TXT invalid.
      /// </summary>
      public ProjectTXT(ProjectINP projInp)
      {
         //   Create a TXT Path that 'corresponds' to the INP.
         if (!projInp.IsValid) return;

         string correspondingPath;
         if (projInp.SourcePath.EndsWith(".inp", StringComparison.OrdinalIgnoreCase))
         {
            correspondingPath = projInp.SourcePath.Substring(0, projInp.SourcePath.Length - ".inp".Length) + ".txt";
         }
         else
         {
            correspondingPath = projInp.SourcePath + ".txt";
         }

         switch (ProjectDiscipline.GetFromPath(correspondingPath))
         {
            case ProjectDiscipline.Type.FileSystem: ConstructForFileSystem(correspondingPath); break;
            case ProjectDiscipline.Type.ProjectWise: ConstructForProjectWise(correspondingPath); break;
         }
      }

      /// <summary>
      /// A file on disk is its own working copy; it must end in ".txt".
      /// </summary>
      private void ConstructForFileSystem(string sourcePath)
      {
         // The paths are set before the check, so a rejected object still reports them; the check
         // is case-sensitive, so "NOTES.TXT" fails, and the file need not exist.
         this.SourcePath = sourcePath;
         this.LocalPath = sourcePath;

         if (!this.LocalPath.EndsWith(".txt")) throw new Exception("Local path of file is not a TXT.");

         this.IsValid = true;
      }

      private void ConstructForProjectWise(string sourcePath)
      {
         try
         {
            IntPtr monikers = IntPtr.Zero;
            IntPtr moniker = IntPtr.Zero;
            IntPtr guid = IntPtr.Zero;
            // Receives the local path of the checked-out copy.
            System.Text.StringBuilder localPath = new System.Text.StringBuilder(256);

            if (!PwBridge.StringsToMonikers(new string[] { sourcePath }, ref monikers)) throw new Exception("Failed to get moniker from URI of " + sourcePath);
            PwBridge.AccessArrayMoniker(monikers, 0, ref moniker);
            if (!PwBridge.Guid.GetDocumentGuidFromMoniker(moniker, ref guid)) throw new Exception("Failed to get GUID from moniker with URI of " + sourcePath);
            if (!PwBridge.Guid.DocumentCheckOut(guid, null, ref localPath)) throw new Exception("Failed to check out document with URI of " + sourcePath);

            this.SourcePath = sourcePath;
            this.LocalPath = localPath.ToString();

            // Case-sensitive, unlike the INP check, so a working copy ending in ".TXT" is
            // rejected.
            if (!this.LocalPath.EndsWith(".txt")) throw new Exception("Local path of checked out file is not a TXT.");

            this.IsValid = true;
         }
         catch (Exception ex)
         {
            this.LastExceptionMessage = ex.Message;
            Program.LogEx(ex);
         }
      }
   }
}
