/*
 * Starts the application. It creates the logger, loads the application settings and exits with a
 * warning if they can't be read, then hooks saving of user settings and runs the splash form. Log
 * and LogEx pass text and exceptions through a MessageGenerator wrapping a LogMessage, which
 * stamps each line and writes it to the shared pLog.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;
using LandaRa.Project;
using LandaRa.Properties;

namespace LandaRa
{
    using System;

    public class LogMessage : IMessageGenerator
    {
        public LogMessage()
        {
        }
        public void SendMessage(string message)
        {
            // The date and time come from two separate DateTime.Now reads and use the current
            // culture's short formats.
            Program.pLog.WriteLine(DateTime.Now.ToShortDateString() + ", " + DateTime.Now.ToShortTimeString() + ": " + message);
        }
        public void SendExceptionMessage(Exception ex)
        {
            SendMessage(Program.pLog.BuildExceptionMessage(ex));
        }
    }

    //Contains an instance of a Generic Messaging Contract 
    public class MessageGenerator
    {
        IMessageGenerator action = null;

        public MessageGenerator(IMessageGenerator concreteAction)
        {
            action = concreteAction;
        }

        public void SendMessageToUser(string message)
        {
            action.SendMessage(message);
        }
        public void SendExceptionToUser(Exception ex)
        {
            action.SendExceptionMessage(ex);
        }
    }

    static class Program
    {
        private const string ORGANIZATION_NAME = @"\Renvoto";
        private const string LOG_FILE_NAME = @"\LandaRa.Log";

        public static List<ProjectINP> projectInps { get; set; }

        public static ApplicationLogger pLog;

        /// <summary>
        /// Saves the whole settings store whenever any one setting changes.
        /// </summary>
        static void SaveSettings(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            Settings.Default.Save();
        }

        [STAThread]
        static void Main()
        {
            // Created first so that Log calls made later have a logger to write through.
            pLog = new ApplicationLogger(LOG_FILE_NAME, ORGANIZATION_NAME);

            if (!ApplicationSettings.InitAppSettings())
            {
                MessageBox.Show("Unable to read LandaRa.xml. Exiting.", "GARTATOR Bridge Notes", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            projectInps = new List<ProjectINP>();

            // Removing the handler before adding it keeps SaveSettings attached once, so each
            // change saves the settings a single time.
            Settings.Default.PropertyChanged -= new System.ComponentModel.PropertyChangedEventHandler(SaveSettings);
            Settings.Default.PropertyChanged += new System.ComponentModel.PropertyChangedEventHandler(SaveSettings);

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new FrmSplash());
        }

        public static void PWErrorMessages()
        {
            Log("pwErrorInfo" + pwbridge.net.PwBridge.ErrorMessage());
        }

        public static void Log(string message)
        {
            // A new generator and LogMessage are made on each call; neither holds state, so pLog
            // is the only shared piece.
            MessageGenerator mg = new MessageGenerator(new LogMessage());
            mg.SendMessageToUser(message);
        }
        public static void LogEx(Exception ex)
        {
            MessageGenerator mg = new MessageGenerator(new LogMessage());
            mg.SendExceptionToUser(ex);
        }


    }
}
