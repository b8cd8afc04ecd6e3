using System.Xml;
using UnityEngine;

/// <summary>
/// Tekstovi igre iz Resources/Lokalizacija.xml; xmlHolder.ChildNodes[n].InnerText je tekst broj n
/// </summary>
public class Lokalizacija
{
    public static XmlNode xmlHolder;

    static Lokalizacija()
    {
        XmlDocument dokument = new XmlDocument();
        dokument.LoadXml(((TextAsset)Resources.Load("Lokalizacija")).text);
        xmlHolder = dokument.DocumentElement;
    }
}
