/*
 * Lets the configuration system hand a registered section's XML to AltatroConfigManager, and the
 * parsed manager becomes the section object.
 */
using System.Configuration;
using System.Xml;

namespace Com.Altatro.ConfigSettings
{
    public class AltatroConfigHandler : IConfigurationSectionHandler
    {
        #region IConfigurationSectionHandler

        public AltatroConfigHandler() { }

        public object Create(object parent, object configContext, XmlNode section)
        {
            return AltatroConfigManager.CreateInstance(section);
        }

        #endregion
    }
}
