// Stand-in for Windows Live Messenger as the add-in's host: it creates the add-in and calls
// Initialize, shows the personal status message the add-in sets, raises ShowOptionsDialog from its
// button and runs the message loop that the add-in's timer needs.
using System;
using System.Windows.Forms;
using Microsoft.Messenger;

namespace MessengerHost
{
    static class Program
    {
        [STAThread]
        static void Main()
        {
            MessengerClient messenger = new MessengerClient();
            Form window = new Form();
            window.ClientSize = new System.Drawing.Size(360, 90);
            Label status = new Label();
            status.Dock = DockStyle.Fill;
            status.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            Button options = new Button();
            options.Dock = DockStyle.Bottom;
            options.Text = "Add-in Settings...";
            options.Click += delegate { messenger.RaiseShowOptionsDialog(); };
            messenger.AddInProperties.PersonalStatusMessageChanged += delegate
            {
                status.Text = messenger.AddInProperties.PersonalStatusMessage;
            };
            window.Controls.Add(status);
            window.Controls.Add(options);

            new Twessenger.Twessenger().Initialize(messenger);
            window.Text = string.Format("Messenger - {0}", messenger.AddInProperties.FriendlyName);
            Application.Run(window);
        }
    }
}
