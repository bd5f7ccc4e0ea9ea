/*
 * Classifies a path as ProjectWise when it begins with "pw:" and as file system otherwise; the
 * test is case-sensitive, and None is never produced here.
 */
using LandaRa.Properties;

namespace LandaRa.Project
{
   public static class ProjectDiscipline
   {
      public enum Type
      {
         FileSystem,
         ProjectWise,
         None
      }

      public static Type GetFromPath(string path)
      {
         if (path.StartsWith("pw:"))
         {
            return Type.ProjectWise;
         }
         return Type.FileSystem;
      }

      public static Type GetFromFileSpec()
      {
         return GetFromPath(Settings.Default.ProjectFileSpec);
      }
   }
}
