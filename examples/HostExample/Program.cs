// Does the telephony client's part: loads the connector as an ITfEvent and turns lines of standard
// input into its call events, e.g. "settings", "incoming 123", "cleared 123", "quit".
using System;
using System.Threading;
using System.Windows.Forms;
using NorleRix;

namespace HostExample
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            ITfEvent connector = new MJPEGEventConnector.Class();
            connector.OnTCStartUp();
            int caps = 0;
            connector.GetConnectorCaps(ref caps);
            Console.WriteLine("caps: " + caps);

            // Calls from the reader thread run on this, the UI thread, through ui.Invoke, which needs
            // the control's window: reading Handle creates it.
            Control ui = new Control();
            IntPtr handle = ui.Handle;
            new Thread(() =>
            {
                string line;
                while ((line = Console.ReadLine()) != null && line.Trim() != "quit")
                {
                    string[] words = line.Trim().Split(new[] { ' ' }, 2);
                    string argument = words.Length > 1 ? words[1] : "";
                    OLEEventConnectorInfo info = new OLEEventConnectorInfo { callerNumber = argument };
                    ui.Invoke((MethodInvoker)delegate
                    {
                        switch (words[0])
                        {
                            case "incoming": connector.OnIncomingCall(info); break;
                            case "established": connector.OnEstablishedCall(info); break;
                            case "cleared": connector.OnClearedCallCall(info); break;
                            case "cancelled": connector.OnCancelledRinging(info); break;
                            case "settings": connector.OpenSettings(); break;
                            case "language": connector.SetLanguage(argument); break;
                            default: Console.WriteLine("unknown command: " + line); break;
                        }
                    });
                }
                ui.Invoke((MethodInvoker)delegate
                {
                    connector.OnTCShutDown();
                    Application.Exit();
                });
            }) { IsBackground = true }.Start();
            Application.Run();
        }
    }
}
