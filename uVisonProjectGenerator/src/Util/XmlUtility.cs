using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace uVisonProjectGenerator.Util
{
    /// <summary>
    /// Object to XML text and back, through the serializers SerializerCache keeps. The text is indented
    /// with CR LF line breaks and starts with the XML declaration, the layout every Save relies on. The root
    /// element declares no namespaces (Save replaces it), so any that an element needs is declared on it.
    /// </summary>
    public static class XmlUtility
    {
        public static string Obj2XmlStr(object obj)
        {
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.Indent = true;
            settings.NewLineChars = "\r\n";
            settings.NewLineHandling = NewLineHandling.Replace;
            XmlSerializerNamespaces namespaces = new XmlSerializerNamespaces();
            namespaces.Add("", "");
            using (StringWriter text = new StringWriter())
            {
                using (XmlWriter writer = XmlWriter.Create(text, settings))
                    SerializerCache.GetSerializer(obj.GetType()).Serialize(writer, obj, namespaces);
                return text.ToString();
            }
        }

        public static T XmlStr2Obj<T>(string xml)
        {
            // XmlReader keeps text that is only whitespace (the " " of an empty define), which the
            // serializer's own text reader drops.
            using (XmlReader reader = XmlReader.Create(new StringReader(xml)))
                return (T)SerializerCache.GetSerializer(typeof(T)).Deserialize(reader);
        }
    }
}
