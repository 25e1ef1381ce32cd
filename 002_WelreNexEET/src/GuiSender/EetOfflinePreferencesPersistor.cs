using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Xml.Linq;

namespace WelreNex.EET.GuiSender
{
    /// <summary>
    /// Keeps the preferences in one XML file in the user's application-data folder, one element per
    /// setting.
    /// </summary>
    internal sealed class EetOfflinePreferencesPersistor
    {
        internal static string FileName => Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "WelreNex", "EET", "EetOfflinePreferences.xml");

        public void Save(EetOfflinePreferences preferences)
        {
            var root = new XElement("EetOfflinePreferences");
            foreach (PropertyInfo property in typeof(EetOfflinePreferences).GetProperties())
            {
                object value = property.GetValue(preferences);
                root.Add(new XElement(property.Name, TypeDescriptor.GetConverter(property.PropertyType).ConvertToInvariantString(value)));
            }
            Directory.CreateDirectory(Path.GetDirectoryName(FileName));
            root.Save(FileName);
        }

        /// <summary>
        /// The saved preferences; the defaults when nothing was saved yet. A setting missing from the
        /// file keeps its default.
        /// </summary>
        public EetOfflinePreferences Load()
        {
            var preferences = new EetOfflinePreferences();
            if (!File.Exists(FileName))
            {
                return preferences;
            }

            XElement root = XElement.Load(FileName);
            foreach (PropertyInfo property in typeof(EetOfflinePreferences).GetProperties())
            {
                XElement element = root.Element(property.Name);
                if (element != null)
                {
                    property.SetValue(preferences, TypeDescriptor.GetConverter(property.PropertyType).ConvertFromInvariantString(element.Value));
                }
            }
            return preferences;
        }
    }
}
