using System;
using System.Windows.Forms;
using JalviBex.LiveWriterPlugIn;
using LiveWriterHost;
using WindowsLive.Writer.Api;
using Xunit;

namespace JalviBex.Tests
{
    public class PlugInTests
    {
        private const string Permalink = "http://blog.example/2026/my post?a=1&b=2";
        /// <summary>
        /// Lowercase escapes and a plus for the space, as the plug-in writes the permalink.
        /// </summary>
        private const string EncodedPermalink = "http%3a%2f%2fblog.example%2f2026%2fmy+post%3fa%3d1%26b%3d2";
        /// <summary>
        /// xUnit builds a new instance per test, so each test starts with an empty store and a
        /// fresh plug-in.
        /// </summary>
        private readonly Properties _store = new Properties();
        private readonly JalviBexPlugIn _plugIn = new JalviBexPlugIn();

        public PlugInTests()
        {
            _plugIn.Initialize(_store);
        }

        private string Publish()
        {
            Position position;
            var html = _plugIn.GeneratePublishHtml(null, null, new PublishingContext(Permalink), true, out position);
            Assert.Equal(Position.AfterContent, position);
            return html;
        }

        [Fact]
        public void OnlyTheJalviBexBadgeBeforeAnyChoice()
        {
            Position position;
            var preview = _plugIn.GeneratePreviewHtml(null, new PublishingContext(Permalink), out position);

            Assert.Equal(Position.AfterContent, position);
            Assert.Equal("<a href=\"http://votes.example/vote?url=" + EncodedPermalink + "\" rev=\"vote-for\"><img src=\"http://votes.example/image.axd?url="
                + EncodedPermalink + "\" style=\"border:0px\" alt=\"Burn!\"/></a>", preview);
            Assert.Equal(preview, Publish());
        }

        [Fact]
        public void BadgesFollowTheStoreInFixedOrderAndNoneGivesEmpty()
        {
            _store.SetBoolean("enableWebDevVote", true);
            _store.SetBoolean("enableDotNetShoutOut", true);
            _store.SetBoolean("enableDotNetKicks", true);
            var badges = Publish().Split(new[] { "&nbsp;" }, StringSplitOptions.None);

            Assert.Equal(4, badges.Length);
            Assert.StartsWith("<a href=\"http://votes.example/vote?url=" + EncodedPermalink, badges[0]);
            Assert.StartsWith("<a href=\"http://www.dotnetkicks.com/kick/?url=" + EncodedPermalink, badges[1]);
            Assert.StartsWith("<a rev=\"vote-for\" href=\"http://dotnetshoutout.com/Submit?url=" + EncodedPermalink, badges[2]);
            Assert.StartsWith("<a href=\"http://webdevvote.com/vote/?url=" + EncodedPermalink, badges[3]);

            // JalviBex must be switched off by name, since an unset flag leaves it on.
            foreach (var name in new[] { "enableJalviBex", "enableDotNetKicks", "enableDotNetShoutOut", "enableWebDevVote" })
                _store.SetBoolean(name, false);
            Assert.Equal(string.Empty, Publish());
        }

        [Fact]
        public void OptionsDialogShowsStoredChoicesAndStoresEachTickAtOnce()
        {
            _store.SetBoolean("enableDotNetShoutOut", true);
            var shown = string.Empty;
            var storedWhileOpen = false;
            EventHandler onIdle = null;
            // EditOptions shows the dialog modally and blocks, so the test acts inside it from
            // Application.Idle, which is raised once the dialog's message loop goes idle; the
            // handler unhooks itself first so it runs just once.
            onIdle = (sender, e) =>
            {
                Application.Idle -= onIdle;
                var dialog = Application.OpenForms[0];
                Func<string, CheckBox> box = name => (CheckBox)dialog.Controls.Find(name, true)[0];
                // Expected start: JalviBex on by default, DotNetShoutOut on from the store, and
                // the other two off.
                shown = string.Join(",", box("chkJalviBex").Checked, box("chkDNK").Checked, box("chkDNSO").Checked, box("chkWDV").Checked);
                box("chkWDV").Checked = true;
                // Read before OK is pressed, to show the tick was stored at once.
                storedWhileOpen = _store.GetBoolean("enableWebDevVote", false);
                ((Button)dialog.Controls.Find("BtnOk", true)[0]).PerformClick();
            };
            Application.Idle += onIdle;

            _plugIn.EditOptions(null);

            Assert.Equal("True,False,True,False", shown);
            Assert.True(storedWhileOpen);
            Assert.Equal(3, Publish().Split(new[] { "&nbsp;" }, StringSplitOptions.None).Length);
            Assert.Contains("webdevvote.com/vote/", Publish());
        }
    }
}
