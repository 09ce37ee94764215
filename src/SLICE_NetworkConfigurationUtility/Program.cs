/*
 * Starts the utility by making sure the log folder exists under the application's base directory,
 * opening a text logger there and running the main window with that logger. Logger write failures
 * go to OnLoggerException, which shows a message box. Any exception that escapes startup or the
 * window's run is written through APILogger instead.
 */
using DTS.Utilities.Logging;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SLICE_NetworkConfigurationUtility.Properties;
using System.IO;

namespace SLICE_NetworkConfigurationUtility
{
    static class Program
    {
        /// <summary>
        /// A user exception anywhere in the tree is reported as a failed test open with its own
        /// message; any other error shows a message built from the whole exception tree.
        /// </summary>
        public static void OnLoggerException(Exception ex)
        {
            if (DTS.Utilities.Exceptional.ExceptionTreeContainsUserException(ex))
            {
                DTS.Utilities.Exceptional.UserException userException = DTS.Utilities.Exceptional.ExtractFirstExceptionOfTypeFromExceptionTree<DTS.Utilities.Exceptional.UserException>(ex);
                MessageBox.Show("Test open failed because " + userException.Message, "Could Not Open Test");
            }
            else
            {
                MessageBox.Show("The text logger reported an error:\n" + DTS.Utilities.Exceptional.GenerateUIMessageFromExceptionTree(ex), "Logging Error", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        /// <summary>
        /// The main entry point for the application.
        /// </summary>
        [STAThread]
        static void Main()
        {
            try
            {
                if (!Directory.Exists(AppDomain.CurrentDomain.BaseDirectory + Settings.Default.LogFileFolder))
                {
                    Directory.CreateDirectory(AppDomain.CurrentDomain.BaseDirectory + Settings.Default.LogFileFolder);
                }
                // The using block disposes the logger only after Application.Run returns, once the
                // main window has closed.
                using (TextLogger logger = new TextLogger(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, Settings.Default.LogFileFolder, Settings.Default.LogFileName),
                                                          new TextLogger.WriteCycleExceptionHandler(OnLoggerException),
                                                          1000000))
                {
                    List<TextLogger> loggers = new List<TextLogger>();
                    loggers.Add(logger);

                    Application.EnableVisualStyles();
                    Application.SetCompatibleTextRenderingDefault(false);
                    Application.Run(new MainWindow(loggers));
                }
            }
            catch (Exception ex)
            {
                // Nothing is shown to the user here; only the stack trace, target method and
                // message are logged.
                APILogger.LogString(ex.StackTrace + "\n" + ex.TargetSite + "\n" + ex.Message);
            }

        }
    }
}
