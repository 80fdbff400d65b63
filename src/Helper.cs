/*
 * Extension methods that turn an object into an XML string and back with XmlSerializer, using the
 * static type T in both directions.
 */
using UnityEngine;
using System.Xml;
using System.Xml.Serialization;
using System.IO;

public static class Helper
{
    public static string Serialize<T>(this T toSerialize)
    {
        XmlSerializer xml = new XmlSerializer(typeof(T));
        StringWriter writer = new StringWriter();
        xml.Serialize(writer, toSerialize);
        return writer.ToString();
    }

    public static T Deserialize<T>(this string toDeserialize)
    {
        XmlSerializer xml = new XmlSerializer(typeof(T));
        StringReader reader = new StringReader(toDeserialize);
        XmlReaderSettings settings = new XmlReaderSettings();
        // Documents carrying a DTD are rejected, and no external resources are resolved while
        // reading.
        settings.DtdProcessing = DtdProcessing.Prohibit;
        settings.XmlResolver = null;
        return (T)xml.Deserialize(XmlReader.Create(reader, settings));
    }
}
