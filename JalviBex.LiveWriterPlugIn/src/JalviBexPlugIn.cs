/*
 * Adds voting badges after a post's content, each built from the post's permalink. Initialize
 * wraps the host's option store in a Settings object. EditOptions hands that same object to the
 * Options dialog, whose checkboxes write straight into it. The preview and publish overrides both
 * call GenerateBadges. It URL-encodes the permalink once and joins one linked image per enabled
 * flag. Initialize must run first, because _settings is null until then.
 */
using System.Collections.Generic;
using System.Web;
using System.Windows.Forms;
using WindowsLive.Writer.Api;

namespace JalviBex.LiveWriterPlugIn
{
    [WriterPlugin("6a512202-c1e9-465d-8dbe-924c35e55372", "JalviBex", PublisherUrl = "http://votes.example", Description = "JalviBex \"burn!\" count plugin. You can optionally enable badges for DotNetKicks, DotNetShoutout and WebDevVote.", HasEditableOptions = true)]
    public class JalviBexPlugIn : HeaderFooterSource
    {
        private Settings _settings;
        
        public override void Initialize(IProperties options)
        {
            base.Initialize(options);
            // Settings reads the store on every property access, so later dialog edits reach
            // GenerateBadges without re-creating this object.
            _settings = new Settings(options);
        }

        public override void EditOptions(IWin32Window dialogOwner)
        {
            // The result of ShowDialog is ignored because the checkbox handlers have already saved
            // each change; using disposes the form once the modal dialog returns.
            using(var optionsForm = new Options(_settings))
            {
                optionsForm.ShowDialog(dialogOwner);
            }
        }

        /// <summary>
        /// Returns true because every badge embeds the permalink in its query strings.
        /// </summary>
        public override bool RequiresPermalink
        {
            get { return true; }
        }

        public override string GeneratePreviewHtml(ISmartContent smartContent,
            IPublishingContext publishingContext, out Position position)
        {

            // Preview and publish return identical markup, so the editor shows exactly what gets
            // posted.
            return GenerateBadges(publishingContext.PostInfo.Permalink, out position);

        }

        public override string GeneratePublishHtml(IWin32Window dialogOwner, ISmartContent smartContent,
            IPublishingContext publishingContext, bool publish, out Position position)
        {
            return GenerateBadges(publishingContext.PostInfo.Permalink, out position);
        }

        private string GenerateBadges(string url, out Position position)
        {
            // The out parameter is assigned before any other work, so every badge group is placed
            // after the content.
            position = Position.AfterContent;
            var encodedUrl = HttpUtility.UrlEncode(url);
            // The order of the checks below fixes the left-to-right badge order.
            var list = new List<string>();
            if (_settings.EnableJalviBex)
                list.Add(GenerateBurnImage(encodedUrl));
            if (_settings.EnableDotNetKicks)
                list.Add(GenerateKickItImage(encodedUrl));
            if (_settings.EnableDotNetShoutOut)
                list.Add(GenerateShoutItImage(encodedUrl));
            if (_settings.EnableWebDevVote)
                list.Add(GenerateWebDevVoteImage(encodedUrl));

            // With JalviBex and DotNetKicks enabled this gives "<a…>…</a>&nbsp;<a…>…</a>". With no
            // flags enabled it returns an empty string.
            return string.Join("&nbsp;", list.ToArray());
        }

        /// <summary>
        /// Each generator takes the already-encoded URL. The anchor targets the voting page, and
        /// the image shows the current count.
        /// </summary>
        private string GenerateBurnImage(string url)
        {
            var imgUrl = string.Format("http://votes.example/image.axd?url={0}", url);
            var linkUrl = string.Format("http://votes.example/vote?url={0}", url);
            return string.Format("<a href=\"{0}\" rev=\"vote-for\"><img src=\"{1}\" style=\"border:0px\" alt=\"Burn!\"/></a>", linkUrl, imgUrl);
        }

        private string GenerateShoutItImage(string url)
        {
            var imgUrl = string.Format("http://dotnetshoutout.com/image.axd?url={0}", url);
            var linkUrl = string.Format("http://dotnetshoutout.com/Submit?url={0}", url);
            return string.Format("<a rev=\"vote-for\" href=\"{0}\"><img alt=\"Shout it\" src=\"{1}\" style=\"border:0px\"/></a>", linkUrl, imgUrl);
        }

        private string GenerateKickItImage(string url)
        {
            var imgUrl = string.Format("http://www.dotnetkicks.com/Services/Images/KickItImageGenerator.ashx?url={0}", url);
            var linkUrl = string.Format("http://www.dotnetkicks.com/kick/?url={0}", url);
            return string.Format("<a href=\"{0}\" rev=\"vote-for\"><img src=\"{1}\" style=\"border:0px\" alt=\"kick it\" /></a>", linkUrl, imgUrl);
        }

        private string GenerateWebDevVoteImage(string url)
        {
            var imgUrl = string.Format("http://webdevvote.com/Services/Images/KickItImageGenerator.ashx?url={0}", url);
            var linkUrl = string.Format("http://webdevvote.com/vote/?url={0}", url);
            return string.Format("<a href=\"{0}\" rev=\"vote-for\"><img src=\"{1}\" style=\"border:0px\" alt=\"vote it on WebDevVote.com\" /></a>", linkUrl, imgUrl);
        }
    }
}
