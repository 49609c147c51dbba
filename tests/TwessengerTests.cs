using Xunit;
using Settings = Twessenger.Properties.Settings;

namespace Twessenger.Tests
{
    public class TwessengerTests
    {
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
    }
}
