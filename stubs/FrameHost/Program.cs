// Stand-in for the frame application that hosts the user interface of a DTM: a window that creates
// MainView, initialises it with the stand-in DTM of a data folder and shows it.
using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Interop.dtmMANAGERSatellite_01;
using Jigfdt.Fdt100;
using Mx80HARTGatewayGUI;

namespace FrameHost
{
    /// <summary>
    /// Starts the frame: <c>FrameHost.exe &lt;data folder&gt;</c>. Each line "&lt;reason&gt; &lt;details&gt;"
    /// of the standard input is passed to the user interface as the DTM's UpdateUI.
    /// </summary>
    internal static class Program
    {
        private const string InvokeId = "1";

        [STAThread]
        private static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            using (Form frame = new Form { Text = "Mx80 HART Gateway", ClientSize = new Size(1200, 720) })
            {
                MainView view = new MainView { Dock = DockStyle.Fill };
                frame.Controls.Add(view);
                StandInDtm dtm = new StandInDtm(args.Length > 0 ? args[0] : "data");
                bool released = false;

                // The frame closes the window of the invoke id once the current event is handled.
                dtm.CloseRequested += invokeId =>
                {
                    if (invokeId == InvokeId && !released)
                    {
                        frame.BeginInvoke((Action)frame.Close);
                    }
                };
                frame.FormClosing += (sender, e) =>
                {
                    released = true;
                    ((IFdtActiveX)view).PrepareToRelease();
                };

                ((IFdtActiveX)view).Init(InvokeId, dtm);
                // Lines are read once the window has a handle to invoke on.
                frame.Shown += (sender, e) => new Thread(() => ReadUpdates(frame, dtm)) { IsBackground = true }.Start();
                Application.Run(frame);
            }
        }

        /// <summary>
        /// Passes each line of the standard input to the registered user interface on the UI thread.
        /// </summary>
        private static void ReadUpdates(Form frame, StandInDtm dtm)
        {
            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] parts = line.Split(new[] { ' ' }, 2);
                int reason;
                IUpdateUI control = dtm.RegisteredControl as IUpdateUI;
                if (parts.Length == 2 && int.TryParse(parts[0], out reason) && control != null)
                {
                    frame.BeginInvoke((Action)(() => control.UpdateUI(reason, parts[1])));
                }
            }
        }
    }
}
