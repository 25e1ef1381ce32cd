// Stand-in for the maker's government-services library WelreNex.Gov: the servers' data live in the
// folder named by the environment variable WELRENEX_STANDIN (registers read, submissions kept).
using System;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using System.Xml.Serialization;

namespace WelreNex.Gov
{
    internal static class StandIn
    {
        public static string Path(params string[] parts)
        {
            string folder = Environment.GetEnvironmentVariable("WELRENEX_STANDIN");
            if (string.IsNullOrEmpty(folder))
            {
                throw new InvalidOperationException("Proměnná prostředí WELRENEX_STANDIN neukazuje na data služby.");
            }
            return System.IO.Path.Combine(folder, System.IO.Path.Combine(parts));
        }

        public static T Load<T>(string fileName) where T : new()
        {
            if (!File.Exists(fileName)) return new T();
            using (var stream = File.OpenRead(fileName))
            {
                return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
        }

        public static void Save<T>(string fileName, T value)
        {
            Directory.CreateDirectory(System.IO.Path.GetDirectoryName(fileName));
            using (var stream = File.Create(fileName))
            {
                new XmlSerializer(typeof(T)).Serialize(stream, value);
            }
        }

        public static string Name(X509Certificate2 certificate) => certificate?.GetNameInfo(X509NameType.SimpleName, false);
    }
}
