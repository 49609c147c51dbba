/*
 * Copies a Twitter user's latest status into the Messenger personal status message. Initialize
 * registers the options handler, builds a timer and checks for a newer release. If a username is
 * saved, it then updates once and starts the timer, whose ticks call UpdateStatus. The options
 * dialog saves new settings and restarts the timer with the new interval. _lastID, shared by these
 * calls, stops an unchanged status from being applied again.
 */
using System;
using System.Windows.Forms;
using Microsoft.Messenger;
using System.Xml;
using System.Xml.XPath;
using System.IO;

namespace Twessenger
{
	public class Twessenger : IMessengerAddIn
	{
        /// <summary>
        /// Compared with the text of the latest status of the twessenger account to detect a newer
        /// release.
        /// </summary>
        public const string CurrentVersion = "2.0.0.061308";

        private MessengerClient _messenger;
        /// <summary>
        /// A Windows Forms timer, so Tick is raised through the message loop on the thread that
        /// created it.
        /// </summary>
        private Timer _timer;
        /// <summary>
        /// Id of the last status handled; it starts empty so the first non-empty id fetched counts
        /// as new.
        /// </summary>
        private string _lastID = string.Empty;

        public void Initialize(MessengerClient messenger_)
        {
            Logger.Log(string.Format("Starting Twessenger v{0}", CurrentVersion));
            _messenger = messenger_;
            // Set up local addInProperties
            _messenger.AddInProperties.Creator       = "Jordan Blake";
            _messenger.AddInProperties.Description   = "Twitter Add-in for Windows Live Messenger";
            _messenger.AddInProperties.FriendlyName  = string.Format("Twessenger {0}", CurrentVersion);
            _messenger.AddInProperties.Url = new Uri("http://addin-author.example");         

            // Setup options event handler
            _messenger.ShowOptionsDialog += new EventHandler(_messenger_ShowOptionsDialog);
            _timer = new Timer();
            // The setting is in minutes; e.g. 2 minutes gives 2 * 60000 = 120000 ms.
            _timer.Interval = Properties.Settings.Default.RefreshInterval * (1000 * 60);
            _timer.Tick += new EventHandler(_timer_Tick);

            Logger.Log("Initialization Complete.");
            CheckForNewVersion();
            // With no username the timer is created but not started until the options dialog saves
            // one.
            if (!string.IsNullOrEmpty(Properties.Settings.Default.UserName))
            {
                Logger.Log(string.Format ("Starting Updates for {0} every {1} minutes.", 
                            Properties.Settings.Default.UserName,
                            Properties.Settings.Default.RefreshInterval.ToString ()));
                UpdateStatus();
                _timer.Start(); 
            }
        }

        private static XPathDocument LoadDocument(string url_)
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            // Ignore lets documents with a DOCTYPE load, where the default Prohibit setting would
            // throw.
            settings.DtdProcessing = DtdProcessing.Ignore;
            using (XmlReader reader = XmlReader.Create(url_, settings))
            {
                // XPathDocument loads the whole document in its constructor, so the reader can be
                // disposed on return.
                return new XPathDocument(reader);
            }
        }

        private void CheckForNewVersion()
        {
            Logger.Log("Checking for new versions.");
            string url = "http://twitter.com/statuses/user_timeline/twessenger.xml?count=1";
            try
            {
                XPathDocument document = LoadDocument(url);
                XPathNavigator navigator = document.CreateNavigator();
                XPathExpression expression = navigator.Compile("/statuses/status/text");
                XPathNavigator singleNode = navigator.SelectSingleNode(expression);
                string statusText = null;
                if (singleNode != null)
                {
                    statusText = singleNode.Value;
                }
                if (!string.IsNullOrEmpty(statusText))
                {
                    // Any non-empty text other than the exact version string, including an
                    // unrelated status, shows the update notice.
                    if (statusText != CurrentVersion)
                    {
                        MessageBox.Show(@"A new version of Twessenger is available at http://addin-author.example/twessenger",
                                       "Update Available", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        Logger.Log(string.Format("New version available: {0}", statusText));
                    }
                    else
                    {
                        Logger.Log("Installed version is up-to-date.");
                    }
                }
            }
            catch (Exception e)
            {
                // Network or XML errors are only logged, so startup continues.
                Logger.Log(string.Format("[ERROR]: Update check failed -- {0}", e.Message));
            }
        }

        private void UpdateStatus()
        {
            if (!string.IsNullOrEmpty(Properties.Settings.Default.UserName))
            {
                string url = string.Format("http://twitter.com/statuses/user_timeline/{0}.xml?count=1", Properties.Settings.Default.UserName);
                string id = null;
                string statusText = null;

                try
                {
                    XPathDocument document = LoadDocument(url);
                    XPathNavigator navigator = document.CreateNavigator();
                    XPathExpression expression = navigator.Compile("/statuses/status/id");
                    XPathNavigator singleNode = navigator.SelectSingleNode(expression);
                    if (singleNode != null)
                    {
                        id = singleNode.Value;
                    }
                    // A missing id, or one equal to _lastID, means nothing new, so the status
                    // message is left unchanged.
                    if (!string.IsNullOrEmpty(id) && id != _lastID)
                    {                        
                        expression = navigator.Compile("/statuses/status/text");
                        singleNode = navigator.SelectSingleNode(expression);
                        if (singleNode != null)
                        {
                            statusText = singleNode.Value;
                        }
                        
                        if (!string.IsNullOrEmpty(statusText))
                        {
                            // Only a leading @ counts; e.g. "@name hi" is skipped while "hi @name"
                            // is applied.
                            if (Properties.Settings.Default.IgnoreReplies &&
                                statusText.Length > 0 && statusText[0] == '@')
                            {
                                Logger.Log("Ignoring Reply.");
                            } else
                            {
                                _messenger.AddInProperties.PersonalStatusMessage = statusText;
                                Logger.Log(string.Format("Status Update: {0}", statusText));
                            }
                            // Skipped replies also record their id so they are not logged again
                            // each tick; empty text leaves _lastID unchanged, so that status is
                            // retried.
                            _lastID = id;
                        }
                    }
                }
                catch (Exception e)
                {
                    // Errors are swallowed so a failed fetch keeps the timer running and the next
                    // tick retries.
                    Logger.Log(string.Format("[ERROR]: {0}", e.Message));
                }
            }
        }

        void _messenger_ShowOptionsDialog(object sender_, EventArgs e_)
        {
            // The using block disposes the dialog, which ShowDialog does not do for a modal form.
            using (SettingsForm dialog = new SettingsForm())
            {
                Logger.Log("Displaying Settings.");
                dialog.InitializeValues(Properties.Settings.Default.UserName, 
                                        Properties.Settings.Default.RefreshInterval,
                                        Properties.Settings.Default.IgnoreReplies);
                if (DialogResult.OK == dialog.ShowDialog())
                {
                    Logger.Log(string.Format("Set Username: {0}", dialog.UserName));
                    Logger.Log(string.Format("Set Interval: {0} mins.", dialog.RefreshInterval.ToString()));
                    Logger.Log(string.Format("Set Ignore Replies: {0}", dialog.IgnoreReplies.ToString()));
                    Properties.Settings.Default.UserName = dialog.UserName;
                    Properties.Settings.Default.RefreshInterval = dialog.RefreshInterval;
                    Properties.Settings.Default.IgnoreReplies = dialog.IgnoreReplies;
                    // Save persists the settings so the next Initialize reads them.
                    Properties.Settings.Default.Save();
                    Logger.Log("Pausing Updates.");
                    // The timer is stopped before the interval changes and restarted only with a
                    // username, so clearing the username stops updates until one is set again.
                    _timer.Stop();
                    _timer.Interval = Properties.Settings.Default.RefreshInterval * (1000 * 60);
                    if (!string.IsNullOrEmpty(Properties.Settings.Default.UserName))
                    {
                        // Fetches right away instead of waiting a full new interval.
                        UpdateStatus();
                        Logger.Log("Resuming Updates.");
                        _timer.Start();
                    }
                }
            }
        }

        void _timer_Tick(object sender_, EventArgs e_)
        {
            // Each tick fetches the latest status; UpdateStatus does nothing when no username is
            // set.
            UpdateStatus();
        }
    }
}
