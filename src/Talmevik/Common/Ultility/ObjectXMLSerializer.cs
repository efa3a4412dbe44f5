/*
 * Reads and writes a whole object of type T as a single XML document in a file, using
 * XmlSerializer. Load and Save use the same type, so a file written by Save reads back with Load.
 */
namespace Talmevik.Common.Ultility
{
    using System.IO;
    using System.Xml.Serialization;

    /// <summary>
    /// Keeps an object of type T in an XML file.
    /// </summary>
    public static class ObjectXMLSerializer<T> where T : class
    {
        public static T Load(string path)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            using (FileStream stream = File.OpenRead(path))
            {
                return (T)serializer.Deserialize(stream);
            }
        }

        public static void Save(T obj, string path)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            // File.Create empties an existing file first, so each save replaces the file's whole
            // content.
            using (FileStream stream = File.Create(path))
            {
                serializer.Serialize(stream, obj);
            }
        }
    }
}
