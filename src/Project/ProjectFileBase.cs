/*
 * Base for project files; it records whether construction succeeded, the source path, its local
 * working copy and the last error text. Derived constructors set these values, and check-in and
 * freeing pass the source path to ProjectCommon.
 */
namespace LandaRa.Project
{
   using System;

   public abstract class ProjectFileBase
   {
      public bool IsValid { get; protected set; } = false;
      public string SourcePath { get; protected set; }
      public string LocalPath { get; protected set; }
      public string LastExceptionMessage { get; protected set; } = "";

      protected ProjectFileBase() { }

      public ProjectDiscipline.Type GetDiscipline()
      {
         if (IsValid)
         {
            return ProjectDiscipline.GetFromPath(SourcePath);
         }
         return ProjectDiscipline.Type.None;
      }

      public bool TryCheckIn()
      {
         return ProjectCommon.TryCheckIn(SourcePath);
      }

      public bool TryFreeDoc()
      {
         return ProjectCommon.TryFreeDoc(SourcePath);
      }
   }
}
