using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using LandaRa.Project;
using Xunit;

namespace LandaRa.Tests
{
    /// <summary>
    /// Starts the program's parts as Program.Main does before the splash: the logger, the
    /// settings from LandaRa.xml and the list of checked-out INPs. The text editor is a command
    /// that opens nothing.
    /// </summary>
    public class AppFixture
    {
        public AppFixture()
        {
            Program.pLog = new ApplicationLogger(@"\LandaRa.Log", @"\Renvoto");
            Assert.True(ApplicationSettings.InitAppSettings());
            ApplicationSettings.TextEditor = "/bin/true";
            Program.projectInps = new List<ProjectINP>();
        }

        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "landara-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        public static FrmMain NewMainWindow()
        {
            FrmMain form = new FrmMain(new FrmSplash());
            form.Show();
            return form;
        }

        public static T Field<T>(object owner, string name)
        {
            return (T)owner.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        public static void ClickColumnHeader(ListView checklist)
        {
            typeof(ListView).GetMethod("OnColumnClick", BindingFlags.NonPublic | BindingFlags.Instance)
                .Invoke(checklist, new object[] { new ColumnClickEventArgs(0) });
        }
    }

    [CollectionDefinition("App")]
    public class AppCollection : ICollectionFixture<AppFixture> { }
}
