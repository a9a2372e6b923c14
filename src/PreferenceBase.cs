/*
 * Stores settings of type T as XML: Load builds a T from a file or from defaults, and Save writes
 * it back with the same serializer type.
 */
using System;
using System.IO;
using System.Xml.Serialization;

namespace Common.Preferences
{
    [Serializable]
    public abstract class PreferenceBase<T> : IPreference where T : IPreference, new()
    {
        public abstract void SetStandardValues();

        protected PreferenceBase()
        {
            // Every new instance starts at standard values, including those the deserializer
            // creates, so settings absent from the XML keep their defaults.
            this.SetStandardValues();
        }

        public static T Load(string path)
        {
            FileInfo fileInfo = new FileInfo(path);
            // A missing or whitespace-only file yields a default T instead of a parse error.
            if (!fileInfo.Exists || string.IsNullOrWhiteSpace(File.ReadAllText(fileInfo.FullName)))
            {
                return new T();
            }
            else
            {
                using (StreamReader streamReader = new StreamReader(path))
                {
                    XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
                    return (T)xmlSerializer.Deserialize(streamReader);
                }
            }
        }

        public void Save(string path)
        {
            // StreamWriter replaces any existing file content.
            using (StreamWriter streamWriter = new StreamWriter(path))
            {
                XmlSerializer xmlSerializer = new XmlSerializer(typeof(T));
                xmlSerializer.Serialize(streamWriter, this);
            }
        }
    }
}
