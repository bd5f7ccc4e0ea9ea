/*
 * Opens a project input file from disk or from ProjectWise and, when asked, finds or creates the
 * matching text file. Construction never throws: a failure is logged, kept in LastExceptionMessage
 * and leaves IsValid false, so callers must test IsValid. OpenMatchingProjectText builds a
 * ProjectTXT from this INP; when that fails and creation is allowed, it creates the text document
 * and then builds the ProjectTXT again.
 */
using LandaRa.Utility;
using pwbridge.net;
using System;

namespace LandaRa.Project
{
   public class ProjectINP : ProjectFileBase
   {
      public FrmMain form { get; set; }
      
      /// <summary>
      /// GetFromPath yields only FileSystem or ProjectWise, so the switch covers every case it can
      /// receive.
      /// </summary>
      public ProjectINP(string sourcePath, FrmMain form)
      {
         try
         {
            this.form = form;

            if (string.IsNullOrWhiteSpace(sourcePath))
            {
               throw new Exception("Null or whitespace INP source path.");
            }

            switch (ProjectDiscipline.GetFromPath(sourcePath))
            {
               case ProjectDiscipline.Type.FileSystem: ConstructForFileSystem(sourcePath); break;
               case ProjectDiscipline.Type.ProjectWise: ConstructForProjectWise(sourcePath); break;
            }
         }
         catch(Exception ex)
         {
            this.LastExceptionMessage = ex.Message;
            Program.LogEx(ex);
         }
      }

      /// <summary>
      /// Builds and opens the file; a file on disk is its own working copy.
      /// </summary>
      private void ConstructForFileSystem(string sourcePath)
      {
         // The input file is built before the object is marked valid, so an exception from
         // building reaches the constructor's catch with IsValid still false.
         FormatINP.BuildProjectInputFile(sourcePath, form);
         this.SourcePath = sourcePath;
         this.LocalPath = sourcePath;
         this.IsValid = true;

         //   Open the file for viewing
         FileUtility.OpenTextFile(sourcePath);
      }

      /// <summary>
      /// This branch only checks out the document and records its working copy; unlike the
      /// file-system branch it neither builds nor opens the file. It has its own catch, so its
      /// failures are logged and recorded here and never reach the constructor's catch.
      /// </summary>
      private void ConstructForProjectWise(string sourcePath)
      {
         try
         {
            IntPtr monikers = IntPtr.Zero;
            IntPtr moniker = IntPtr.Zero;
            IntPtr guid = IntPtr.Zero;
            // Buffer that DocumentCheckOut fills with the local path of the checked-out copy.
            System.Text.StringBuilder localPath = new System.Text.StringBuilder(256);

            if (!PwBridge.StringsToMonikers(new string[] { sourcePath }, ref monikers)) throw new Exception("Failed to get moniker from URI of " + sourcePath);
            PwBridge.AccessArrayMoniker(monikers, 0, ref moniker);
            if (!PwBridge.Guid.GetDocumentGuidFromMoniker(moniker, ref guid)) throw new Exception("Failed to get GUID from moniker with URI of " + sourcePath);
            if (!PwBridge.Guid.DocumentCheckOut(guid, null, ref localPath)) throw new Exception("Failed to check out document with URI of " + sourcePath);

            this.SourcePath = sourcePath;
            this.LocalPath = localPath.ToString();

            // The extension is tested in any case, so a working copy ending in ".INP" passes.
            if (!this.LocalPath.EndsWith(".inp", StringComparison.OrdinalIgnoreCase)) throw new Exception("Local path of checked out file is not a INP.");

            this.IsValid = true;
         }
         catch(Exception ex)
         {
            this.LastExceptionMessage = ex.Message;
            Program.LogEx(ex);
         }
      }

      public ProjectTXT OpenMatchingProjectText(bool PopulateTextIfItDoesNotMatchCsv, bool CreateTextIfItDoesNotExist, bool NotifyOnCreation=true)
      {
         // The ProjectTXT constructor works out the matching path itself; for the file system it
         // checks only the extension, not whether the file exists.
         ProjectTXT txt = new ProjectTXT(this);
         if (!txt.IsValid)
         {
            // An INP that failed to open has no path to name a TXT by; its invalid TXT is returned.
            if (CreateTextIfItDoesNotExist && this.IsValid)
            {
               string matchingPath = ProjectTXT.GetProjectPathFromInpPath(System.IO.Path.GetFileName(this.SourcePath));

               if (this.GetDiscipline() == ProjectDiscipline.Type.ProjectWise)
               {
                  IntPtr monikers = IntPtr.Zero;
                  IntPtr moniker = IntPtr.Zero;
                  IntPtr guid = IntPtr.Zero;
                  // These ids are local and separate from the static ones in ProjectCommon, so
                  // this lookup leaves those untouched.
                  int rawDocId = 0;
                  int rawProjId = 0;
                  bool success = SuccessChain.BreakOnFirst(
                     () => PwBridge.StringsToMonikers(new string[] { this.SourcePath }, ref monikers),
                     () => PwBridge.AccessArrayMoniker(monikers, 0, ref moniker),
                     () => PwBridge.Guid.GetDocumentGuidFromMoniker(moniker, ref guid),
                     () => PwBridge.GetDocumentIdsByGUID(guid, ref rawDocId, ref rawProjId));

                  // Unlike the constructors, this method has no catch, so this exception reaches
                  // the caller.
                  if (!success) throw new Exception("Failed to create matching ProjectWise Text for the following INP: " + this.SourcePath);

                  // The result of creation is not tested here; success is judged below by building
                  // the TXT again, which checks the new document out.
                  PwBridge.CreateNewDocument(
                     rawProjId,
                     ProjectTXT.TemplateTextPath,
                     matchingPath,
                     "");

                  Program.PWErrorMessages();

                  // Must come after creation, because this works out the matching ProjectWise path
                  // from the INP again and checks that document out.
                  txt = new ProjectTXT(this);

                  if (!txt.IsValid) throw new Exception("Failed to create matching ProjectWise Text for the following INP: " + this.SourcePath);

                  if(NotifyOnCreation)
                  {
                     StatusMessages.Message(form.StatusLabel, StatusMessages.Type.Info, "The project TXT was not found. A new one has been created.");
                  }
               }
               else if (this.GetDiscipline() == ProjectDiscipline.Type.FileSystem)
               {
                  // File.Create returns an open stream; closing it releases the handle before the
                  // contents are written below.
                  System.IO.File.Create(matchingPath).Close();

                  txt = new ProjectTXT(this);
                  TextFileUtility.CreateTXTFileFromINP(matchingPath, this.LocalPath);
               }

               return txt;
            }
         }

         return txt;
      }
   }
}
