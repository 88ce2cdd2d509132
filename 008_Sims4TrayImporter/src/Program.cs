/*
 * The entry point starts an Eto application on the detected platform and runs MainForm until it
 * closes.
 */
using System;
using Eto.Forms;
using Eto.Drawing;
using System.Xml.Serialization;
using SharpCompress.Readers;
using SharpCompress.Writers;
using SharpCompress.Archives;
using Sims4TrayImporter.Forms;
using Sims4.UserData;

namespace Sims4TrayImporter
{
    public class Program
    {
        /// <summary>
        /// STAThread gives the main thread the single-threaded apartment that Windows UI back ends
        /// require.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            var app = new Eto.Forms.Application(Eto.Platform.Detect);
            app.Run(new MainForm());
        }
    }
}
