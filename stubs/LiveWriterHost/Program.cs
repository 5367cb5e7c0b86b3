// Stand-in for Windows Live Writer's part in running a plug-in, and no more: it loads the plug-in
// assembly, starts its [WriterPlugin] class with an in-memory property store, opens its options when
// asked, and prints the preview and publish HTML for a post's permalink.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using WindowsLive.Writer.Api;

namespace LiveWriterHost
{
    public class Program
    {
        /// <summary>
        /// Arguments: the plug-in's assembly, the post's permalink and optionally --options.
        /// </summary>
        [STAThread]
        public static void Main(string[] args)
        {
            var type = Assembly.LoadFrom(args[0]).GetTypes().First(t => t.IsDefined(typeof(WriterPluginAttribute), false));
            var attribute = (WriterPluginAttribute)Attribute.GetCustomAttribute(type, typeof(WriterPluginAttribute));
            Console.WriteLine("{0}: {1}", attribute.Name, attribute.Description);

            var plugIn = (HeaderFooterSource)Activator.CreateInstance(type);
            plugIn.Initialize(new Properties());
            if (args.Length > 2 && args[2] == "--options" && attribute.HasEditableOptions)
                plugIn.EditOptions(null);

            var post = new PublishingContext(args[1]);
            Position position;
            var html = plugIn.GeneratePreviewHtml(null, post, out position);
            Console.WriteLine("Preview ({0}): {1}", position, html);
            html = plugIn.GeneratePublishHtml(null, null, post, true, out position);
            Console.WriteLine("Publish ({0}): {1}", position, html);
        }
    }

    /// <summary>
    /// The host's property store, kept in memory for one run.
    /// </summary>
    public class Properties : IProperties
    {
        private readonly Dictionary<string, bool> _values = new Dictionary<string, bool>();

        public bool GetBoolean(string name, bool defaultValue)
        {
            bool value;
            return _values.TryGetValue(name, out value) ? value : defaultValue;
        }

        public void SetBoolean(string name, bool value)
        {
            _values[name] = value;
        }
    }

    /// <summary>
    /// The post being previewed or published; only its permalink is known.
    /// </summary>
    public class PublishingContext : IPublishingContext, IPostInfo
    {
        public PublishingContext(string permalink)
        {
            Permalink = permalink;
        }

        public IPostInfo PostInfo
        {
            get { return this; }
        }

        public string Permalink { get; private set; }
    }
}
