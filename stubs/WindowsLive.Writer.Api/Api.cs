// Stand-in for the plug-in API of Windows Live Writer, a host program that can't run here: only
// what JalviBexPlugIn uses, so that it compiles and the host stand-in (stubs/LiveWriterHost) can
// load it.
using System;
using System.Windows.Forms;

namespace WindowsLive.Writer.Api
{
    [AttributeUsage(AttributeTargets.Class)]
    public class WriterPluginAttribute : Attribute
    {
        public WriterPluginAttribute(string id, string name)
        {
            Name = name;
        }

        public string Name { get; private set; }
        public string PublisherUrl { get; set; }
        public string Description { get; set; }
        public bool HasEditableOptions { get; set; }
    }

    public enum Position
    {
        AfterContent
    }

    public interface IProperties
    {
        bool GetBoolean(string name, bool defaultValue);
        void SetBoolean(string name, bool value);
    }

    public interface ISmartContent
    {
    }

    public interface IPostInfo
    {
        string Permalink { get; }
    }

    public interface IPublishingContext
    {
        IPostInfo PostInfo { get; }
    }

    public abstract class HeaderFooterSource
    {
        public virtual void Initialize(IProperties pluginOptions)
        {
        }

        public virtual void EditOptions(IWin32Window dialogOwner)
        {
        }

        public virtual bool RequiresPermalink
        {
            get { return false; }
        }

        public abstract string GeneratePreviewHtml(ISmartContent smartContent, IPublishingContext publishingContext, out Position position);

        public abstract string GeneratePublishHtml(IWin32Window dialogOwner, ISmartContent smartContent, IPublishingContext publishingContext, bool publish, out Position position);
    }
}
