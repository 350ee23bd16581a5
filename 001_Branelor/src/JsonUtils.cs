using System.IO;
using System.Reflection;
using Newtonsoft.Json;
using Newtonsoft.Json.Serialization;

namespace Branelor
{
    /// <summary>
    /// JSON text and files through Newtonsoft.Json: public fields and properties are written, a
    /// read-only property of its own type (Vector3.normalized) is left out. Files are written
    /// indented, into a folder created when missing; relative paths are taken from the working
    /// directory.
    /// </summary>
    public static class JsonUtils
    {
        private static readonly JsonSerializerSettings s_settings = new JsonSerializerSettings { ContractResolver = new ContractResolver() };

        public static string JsonSerialize(object obj)
        {
            return JsonConvert.SerializeObject(obj, s_settings);
        }

        public static string JsonSerialize<T>(T obj)
        {
            return JsonConvert.SerializeObject(obj, s_settings);
        }

        public static T JsonDeserialize<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json, s_settings);
        }

        public static T JsonDeserializeFromFile<T>(string path)
        {
            return JsonDeserialize<T>(File.ReadAllText(path));
        }

        public static void JsonSerializeToFile(object obj, string path)
        {
            string folder = Path.GetDirectoryName(Path.GetFullPath(path));
            Directory.CreateDirectory(folder);
            File.WriteAllText(path, JsonConvert.SerializeObject(obj, Formatting.Indented, s_settings));
        }

        private class ContractResolver : DefaultContractResolver
        {
            protected override JsonProperty CreateProperty(MemberInfo member, MemberSerialization memberSerialization)
            {
                JsonProperty property = base.CreateProperty(member, memberSerialization);
                // Such a property is derived from the other members and would nest without end.
                if (member is PropertyInfo && !property.Writable && property.PropertyType == property.DeclaringType)
                    property.Ignored = true;
                return property;
            }
        }
    }
}
