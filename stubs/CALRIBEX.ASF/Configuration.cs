// Stand-in for the CALRIBEX ASF framework's configuration: Config/<root>.config under the application's folder, read and written with XmlSerializer.
using System;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;
using CALRIBEX.ASF.Config.Attribute;

namespace CALRIBEX.ASF.Config
{
    public static class Configuration
    {
        private static string GetPath<T>() => Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Config",
            typeof(T).GetCustomAttribute<ConfigurationRootAttribute>().Name + ".config");

        public static bool Exists<T>() => File.Exists(GetPath<T>());

        public static T Load<T>() where T : new() => Exists<T>() ? LoadFromFile<T>(true) : new T();

        public static T LoadFromFile<T>(bool throwOnError) where T : new()
        {
            try
            {
                using (FileStream stream = File.OpenRead(GetPath<T>()))
                    return (T)new XmlSerializer(typeof(T)).Deserialize(stream);
            }
            catch (InvalidOperationException e) when (throwOnError)
            {
                throw new InvalidConfigurationFileException(e.InnerException?.Message ?? e.Message);
            }
            catch (InvalidOperationException)
            {
                return new T();
            }
        }

        public static void Save<T>(T configuration)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(GetPath<T>()));
            using (FileStream stream = File.Create(GetPath<T>()))
                new XmlSerializer(typeof(T)).Serialize(stream, configuration);
        }
    }

    public class InvalidConfigurationFileException : Exception
    {
        public InvalidConfigurationFileException(string message) : base(message)
        {
        }
    }
}

namespace CALRIBEX.ASF.Config.Attribute
{
    public class ConfigurationRootAttribute : System.Attribute
    {
        public ConfigurationRootAttribute(string name) => this.Name = name;

        public string Name { get; }
    }
}
