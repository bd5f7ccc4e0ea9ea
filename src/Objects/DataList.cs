using System.Collections.Generic;
using System.Xml.Serialization;

namespace LandaRa.Objects
{
    /// <summary>
    /// One checklist's notes as a notes file holds them: the name of the list view that shows
    /// them, the title of its column and the notes themselves.
    /// </summary>
    public class DataList
    {
        [XmlAttribute]
        public string Name { get; set; }
        [XmlAttribute]
        public string Title { get; set; }
        [XmlElement("Note")]
        public List<string> Notes { get; set; }
    }
}
