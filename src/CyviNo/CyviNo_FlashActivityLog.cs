/*
 * Helpers for the main form: caller-tagged console tracing, a startup gate for notifications,
 * turning a flash reading into a translated activity-log line, passing server messages to the UI
 * thread, two language-string diagnostic buttons, and disposal. AddFlashToActivityLog reads the
 * unit choice from clientConfiguration and the ranges from btdConfiguration, then hands the
 * finished text to ActivityText. HandleMessageFromServer queues MessageHandler on the form's
 * thread unless ReplayingData is set.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Net.Sockets;
using System.Media;
using System.Management;

using Microsoft.Win32;

using BRATEVEL.BTD.Common;
using BRATEVEL.XMLClientSettings;
using System.ServiceProcess;


namespace CyviNo
{
    public partial class CyviNo : Form, IFormAlignment
    {

        /// <summary>
        /// The compiler fills the three trailing parameters at each call site, so callers pass only
        /// Message and the console shows where the call came from.
        /// </summary>
        private void SomethingHappened(string Message,
            [CallerMemberName] string memberName = "", [CallerFilePath] string sourceFilePath = "", [CallerLineNumber] int sourceLineNumber = 0)
        {
            Console.WriteLine("Message: " + Message);
            Console.WriteLine("Member Name: " + memberName);
            Console.WriteLine("Source File Path: " + sourceFilePath);
            Console.WriteLine("Source Line Number: " + sourceLineNumber);

        }

        /// <summary>
        /// Returns true until GoodBTDStatusReceived is set, so notifications are held back until a
        /// good status has arrived.
        /// </summary>
        private Boolean NotificationStartupDelay()
        {
            if (GoodBTDStatusReceived == false)
                return true;
            return false;
        }

        /// <summary>
        /// Ranges are tested in ascending order and the first match logs and returns. With ohRange
        /// 50, vRange 200 and dRange 500, a dist of 120 fails the overhead test and logs a Vicinity
        /// warning. A dist above dRange logs nothing.
        /// </summary>
        void AddFlashToActivityLog(FlashInfoStruct flash)
        {
            string s;
            int dist = flash.flashDistance;
            int direction = flash.flashDirection;


            // Index 0 selects kilometres. Any other index falls to the miles branch.
            if (clientConfiguration.DistanceUnitIndex == 0) // Kilometres
            {
                // Only the displayed number is converted. The range tests below still compare the
                // raw dist.
                int dtk = DamToKmInt(dist);

                // Overhead
                if (dist <= btdConfiguration.ohRange)
                {
                    s = GenericTranslate("Alert") + " - " + GenericTranslate("Overhead") + ": " + dtk.ToString() + " " + GenericTranslate("Km") + " ";
                    // The bearing is added only when dfFitted is set. Date and time always end the
                    // line.
                    if (btdConfiguration.dfFitted) s = s + direction.ToString() + "° ";
                    s = s + flash.flashTime.ToShortDateString() + " " + flash.flashTime.ToLongTimeString();
                    ActivityText(s);
                    
                    return;
                }

                // Vicinity
                if (dist <= btdConfiguration.vRange)
                {
                    s = GenericTranslate("Warning") + " - " + GenericTranslate("Vicinity") + ": " + dtk.ToString() + " " + GenericTranslate("Km") + " ";
                    if (btdConfiguration.dfFitted) s = s + direction.ToString() + "° ";
                    s = s + flash.flashTime.ToShortDateString() + " " + flash.flashTime.ToLongTimeString();
                    ActivityText(s);
                    return;
                }

                //Distant
                if (dist <= btdConfiguration.dRange)
                {
                    s = GenericTranslate("Warning") + " - " + GenericTranslate("Distant") + ": " + dtk.ToString() + " " + GenericTranslate("Km") + " ";
                    if (btdConfiguration.dfFitted) s = s + direction.ToString() + "° ";
                    s = s + flash.flashTime.ToShortDateString() + " " + flash.flashTime.ToLongTimeString();
                    ActivityText(s);
                    return;
                }
            }
            else
            {
                // This branch mirrors the kilometre branch. Because the thresholds compare the
                // unconverted dist, the same flash gets the same category in either unit.
                int dtm = DamToMilesInt(dist);

                // Overhead
                if (dist <= btdConfiguration.ohRange)
                {
                    s = GenericTranslate("Alert") + " - " + GenericTranslate("Overhead") + ": " + dtm.ToString() + " " + GenericTranslate("Miles") + " ";
                    if (btdConfiguration.dfFitted) s = s + direction.ToString() + "° ";
                    s = s + flash.flashTime.ToShortDateString() + " " + flash.flashTime.ToLongTimeString();
                    ActivityText(s);
                    return;
                }

                // Vicinity
                if (dist <= btdConfiguration.vRange)
                {
                    s = GenericTranslate("Warning") + " - " + GenericTranslate("Vicinity") + ": " + dtm.ToString() + " " + GenericTranslate("Miles") + " ";
                    if (btdConfiguration.dfFitted) s = s + direction.ToString() + "° ";
                    s = s + flash.flashTime.ToShortDateString() + " " + flash.flashTime.ToLongTimeString();
                    ActivityText(s);
                    return;
                }

                // Distant
                if (dist <= btdConfiguration.dRange)
                {
                    s = GenericTranslate("Warning") + " - " + GenericTranslate("Distant") + ": " + dtm.ToString() + " " + GenericTranslate("Miles") + " ";
                    if (btdConfiguration.dfFitted) s = s + direction.ToString() + "° ";
                    s = s + flash.flashTime.ToShortDateString() + " " + flash.flashTime.ToLongTimeString();
                    ActivityText(s);
                    return;
                }
            }
        }


        /// <summary>
        /// BeginInvoke posts MessageHandler to the form's thread and returns at once, so this can
        /// be called from another thread. While ReplayingData is true, incoming messages are
        /// dropped, not queued.
        /// </summary>
        public void HandleMessageFromServer(string message)
        {
            if ((ReplayingData==false))
            {
                BeginInvoke(new MessageHandlerDelegate(this.MessageHandler), new object[] { message });
            }
        }




        private void CheckTranslateCallsButton_Click(object sender, EventArgs e)
        {
            // Each click builds a new LanguageUtils that writes its findings to the debug log
            // writer.
            LanguageUtils langUtils = new LanguageUtils(_swDebugLogFile);
            langUtils.CheckTranslateCalls(_languageStrings);
        }

        private void ListTagsWithSpacesButton_Click(object sender, EventArgs e)
        {
            LanguageUtils langUtils = new LanguageUtils(_swDebugLogFile);
            langUtils.ListTagsWithSpaces(_languageStrings);
            // The list itself goes to the debug log. The dialog only reports that it was written.
            MessageBox.Show("Tags with spaces writtent to SW debug log", "List Tags With Spaces");
        }

        // Clean up any resources being used.
        protected override void Dispose(bool disposing)
        {
            // Child components are released only on the explicit dispose path. The base class is
            // always called afterwards.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

    }

}
