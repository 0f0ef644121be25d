/*
 * Runs the main form's message loop and sends unhandled UI-thread exceptions to one critical
 * handler, including any that escape Run. When the text resources are connected, that handler
 * shows the localized error. Otherwise it logs fixed German messages and the exception to the XML
 * error log and shows the log. The text resources are disposed once Run returns or its exception
 * has been handled.
 */
using System;
using System.Windows.Forms;
using Aldetec.Protron.Logic.Resources;
using Aldetec.Protron.Logic.Structures;
using Aldetec.Components.ErrorHandling;

namespace Aldetec.Protron.GUI
{
    static class Program
    {
        /// <summary>
        /// Der Haupteinstiegspunkt für die Anwendung.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            // Subscribed before Run so exceptions thrown in UI event handlers reach OnAppError.
            Application.ThreadException += new System.Threading.ThreadExceptionEventHandler(OnAppError);

            try
            {
                Application.Run(new Forms.frmMain());
            }
            catch (Exception appEx)
            {
                Program.handleAppCritical(appEx);
            }
            TextResourceReader.Dispose();
        }


        private static void OnAppError(object sender, System.Threading.ThreadExceptionEventArgs e)
        {
            Program.handleAppCritical(e.Exception);
        }


        private static void handleAppCritical(Exception appEx)
        {
            if (TextResourceReader.IsConnected == true)
            {
                GUI.Forms.BaseForm.handleException(TextIDs.IDT_ERR_UNEXPECTED_CRITICAL, appEx);
            }
            else
            {
                ErrorLoggerXML.Add("[german only] Es ist ein Fehler aufgetreten.");
                ErrorLoggerXML.Add("[german only] Unerwarteter Systemfehler. Die Anwendung muß beendet werden.");
                ErrorLoggerXML.Add(appEx);
                ErrorLoggerXML.Show();
            }
        }
    }
}
