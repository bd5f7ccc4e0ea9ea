/*
 * Loads settings from LandaRa.xml in the executable's folder into static properties.
 * InitAppSettings returns false if the document has no ApplicationSettings element. Otherwise it
 * reads each setting from the value attribute of the root child with the same name. GetValue turns
 * any lookup failure into an exception that names the element, so a missing setting stops loading
 * partway, after the earlier properties have already been set.
 */
using System;
using System.IO;
using System.Linq;
using System.Xml;
using System.Xml.Linq;

namespace LandaRa
{
    class ApplicationSettings
    {
        public static string HelpFilePath { get; set; }
        public static string HelpFileName { get; set; }
        public static string PDFFileName { get; set; }
        public static string TextEditor { get; set; }
        public static string BridgeEnglish { get; set; }
        public static string HydraulicEnglish { get; set; }
        public static string WallEnglish { get; set; }
        public static string BridgeMetric { get; set; }
        public static string HydraulicMetric { get; set; }
        public static string WallMetric { get; set; }

        public static bool InitAppSettings()
        {
            XDocument xdoc = null;
            string file = $@"{ApplicationFolders.AppExecutable}\LandaRa.xml";
            if (File.Exists(file))
            {
                using (XmlReader reader = XmlReader.Create(file))
                {
                    Program.Log($"Doc Path = {file}");
                    xdoc = XDocument.Load(file);
                    // Descendants searches the whole tree, including the root, so this check
                    // passes even when the element sits deeper than the root children that the
                    // values are read from.
                    if (!xdoc.Descendants("ApplicationSettings").Any())
                    {
                        Program.Log($"{file} is not app settings.");
                        return false;
                    }
                    HelpFilePath = GetValue("HelpFilePath", "value", ref xdoc);
                    HelpFileName = GetValue("HelpFileName", "value", ref xdoc);
                    PDFFileName = GetValue("PDFFileName", "value", ref xdoc);
                    TextEditor = GetValue("TextEditor", "value", ref xdoc);
                    BridgeEnglish = GetValue("BridgeEnglish", "value", ref xdoc);
                    HydraulicEnglish = GetValue("HydraulicEnglish", "value", ref xdoc);
                    WallEnglish = GetValue("WallEnglish", "value", ref xdoc);
                    BridgeMetric = GetValue("BridgeMetric", "value", ref xdoc);
                    HydraulicMetric = GetValue("HydraulicMetric", "value", ref xdoc);
                    WallMetric = GetValue("WallMetric", "value", ref xdoc);
                }
            }
            // A missing file also reaches this return, so true does not mean that any property was
            // loaded.
            return true;
        }

        static string GetValue(string element, string attribute, ref XDocument xdoc)
        {
            string value;
            try
            {
                // Element and Attribute return null when the name is absent, and the next member
                // access then throws; given <HelpFileName value="x.chm"/> under the root, the
                // result is x.chm.
                value = xdoc.Root.Element(element).Attribute(attribute).Value;
            }
            catch
            {
                // The caught exception is not attached as an inner exception, so only the element
                // name reaches the caller.
                throw new Exception($"Failed to get the following attribute: {element}");
            }

            return value;
        }
    }
}
