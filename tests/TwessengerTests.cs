using System.Windows.Forms;
using Xunit;
using Settings = Twessenger.Properties.Settings;

namespace Twessenger.Tests
{
    public class TwessengerTests
    {
        /// <summary>
        /// Settings.Default is shared by every test in the process, so each test sets all three
        /// values before building its run.
        /// </summary>
        private static void Configure(string userName, bool ignoreReplies)
        {
            Settings.Default.UserName = userName;
            Settings.Default.RefreshInterval = 2;
            Settings.Default.IgnoreReplies = ignoreReplies;
        }

        [Fact]
        public void StartHandsTheAddInPropertiesToTheHost()
        {
            Configure(string.Empty, true);
            using (AddInRun run = new AddInRun())
            {
                run.Start();

                Assert.Equal("Jordan Blake", run.Messenger.AddInProperties.Creator);
                Assert.Equal("Twitter Add-in for Windows Live Messenger", run.Messenger.AddInProperties.Description);
                Assert.Equal("Twessenger 2.0.0.061308", run.Messenger.AddInProperties.FriendlyName);
                Assert.Equal("http://addin-author.example/", run.Messenger.AddInProperties.Url.ToString());
                Assert.Null(run.Messenger.AddInProperties.PersonalStatusMessage);
            }
        }

        [Fact]
        public void UpdateCheckReadsTheNewestVersionPost()
        {
            Configure(string.Empty, true);
            using (AddInRun run = new AddInRun())
            {
                // Post appends, so the timeline reads current version, 1.0, current version; the
                // last line is the newest and must be the one the check reads.
                run.Post("twessenger", "1.0", Twessenger.CurrentVersion);
                run.Start();
                Assert.Contains("Installed version is up-to-date.", run.Log);

                run.Unpost("twessenger");
                run.Start();
                Assert.Contains("[ERROR]: Update check failed", run.Log);
            }
        }

        [Fact]
        public void StartMirrorsTheNewestPost()
        {
            Configure("alice", true);
            using (AddInRun run = new AddInRun())
            {
                run.Post("alice", "older post", "newest <post> & more");
                run.Start();

                Assert.Equal("newest <post> & more", run.Messenger.AddInProperties.PersonalStatusMessage);
                Assert.Contains("Status Update: newest <post> & more", run.Log);
            }
        }

        [Theory]
        [InlineData(true, "earlier status")]
        [InlineData(false, "@bob hello")]
        public void ReplyIsMirroredOnlyWhenRepliesAreNotIgnored(bool ignoreReplies, string expected)
        {
            Configure("alice", ignoreReplies);
            using (AddInRun run = new AddInRun())
            {
                run.Post("alice", "a post", "@bob hello");
                // A status set before Start shows whether the add-in replaced it; when replies are
                // ignored it stays, so the older "a post" is not used in the reply's place.
                run.Messenger.AddInProperties.PersonalStatusMessage = "earlier status";
                run.Start();

                Assert.Equal(expected, run.Messenger.AddInProperties.PersonalStatusMessage);
            }
        }

        [Fact]
        public void UnknownUserLeavesTheStatusAndLogsAnError()
        {
            Configure("nobody", true);
            using (AddInRun run = new AddInRun())
            {
                run.Messenger.AddInProperties.PersonalStatusMessage = "earlier status";
                run.Start();

                Assert.Equal("earlier status", run.Messenger.AddInProperties.PersonalStatusMessage);
                Assert.Contains("[ERROR]: ", run.Log);
            }
        }
    
        /// <summary>
        /// Raises ShowOptionsDialog as the host does; a timer ticking inside the dialog's modal loop
        /// fills its controls, typing the interval as a user does, and presses the named button.
        /// </summary>
        private static void UseOptionsDialog(AddInRun run, string userName, string interval, bool ignoreReplies, string button)
        {
            // This is a Windows Forms timer, so Tick runs only while a message loop pumps, which
            // here is the dialog's modal loop started from RaiseShowOptionsDialog.
            Timer timer = new Timer();
            timer.Interval = 100;
            timer.Tick += delegate
            {
                foreach (Form form in Application.OpenForms)
                {
                    if (form is SettingsForm)
                    {
                        // Stopping first keeps later ticks from filling the form again while the
                        // click closes it.
                        timer.Stop();
                        Assert.Equal("Twessenger 2.0.0.061308", form.Text);
                        // Controls[name] finds direct children by their Name, so these keys must
                        // match the dialog's control names.
                        form.Controls["_usernameTextBox"].Text = userName;
                        form.Controls["_refreshIntervalUpDown"].Text = interval;
                        ((CheckBox)form.Controls["_ignoreRepliesCheckBox"]).Checked = ignoreReplies;
                        ((Button)form.Controls[button]).PerformClick();
                        return;
                    }
                }
            };
            timer.Start();
            run.Messenger.RaiseShowOptionsDialog();
            timer.Dispose();
        }

        [Fact]
        public void OptionsDialogSavesTheSettingsAndMirrorsTheNewUserAtOnce()
        {
            Configure("alice", true);
            using (AddInRun run = new AddInRun())
            {
                run.Post("alice", "alice's post");
                run.Post("carol", "carol's post");
                run.Start();

                // The status is checked right after the dialog returns, so the new user's post
                // must be fetched then, not at the next refresh.
                UseOptionsDialog(run, "carol", "4.5", false, "_okButton");

                Assert.Equal("carol", Settings.Default.UserName);
                Assert.Equal(5, Settings.Default.RefreshInterval); // 4.5 shows as 5 in the field
                Assert.False(Settings.Default.IgnoreReplies);
                Assert.Equal("carol's post", run.Messenger.AddInProperties.PersonalStatusMessage);
            }
        }

        [Theory]
        [InlineData("_cancelButton", "carol", "alice", 2)]
        [InlineData("_okButton", "", "", 5)]
        public void OptionsDialogCancelOrEmptyUserLeavesTheStatus(string button, string userName, string savedUserName, int savedInterval)
        {
            Configure("alice", true);
            using (AddInRun run = new AddInRun())
            {
                run.Post("alice", "alice's post");
                run.Post("carol", "carol's post");
                run.Start();

                // Cancel must keep alice and the interval 2; OK with an empty user saves the empty
                // name and 5, yet in neither case is alice's status replaced.
                UseOptionsDialog(run, userName, "5", true, button);

                Assert.Equal(savedUserName, Settings.Default.UserName);
                Assert.Equal(savedInterval, Settings.Default.RefreshInterval);
                Assert.Equal("alice's post", run.Messenger.AddInProperties.PersonalStatusMessage);
            }
        }
    }
}
