using System.Configuration;

namespace JalviBex.Web.Settings
{
    /// <summary>
    /// The site's settings: the "siteSettings" section of the application's configuration file.
    /// </summary>
    public class SiteSettings : ConfigurationSection
    {
        public static SiteSettings Settings
        {
            get { return (SiteSettings)ConfigurationManager.GetSection("siteSettings"); }
        }

        /// <summary>
        /// The site's name.
        /// </summary>
        [ConfigurationProperty("name", IsRequired = true)]
        public string Name
        {
            get { return (string)this["name"]; }
        }

        /// <summary>
        /// The line that says what the site holds.
        /// </summary>
        [ConfigurationProperty("content", IsRequired = true)]
        public string Content
        {
            get { return (string)this["content"]; }
        }
    }
}
