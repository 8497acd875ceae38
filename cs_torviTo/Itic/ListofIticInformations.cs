/*
 * Keeps a list of IticInformations records and moves it to and from XML, by default itic.xml under
 * the common application data folder. The constructor loads at once, so construction throws if
 * that file cannot be read.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace cs_torviTo.Itic
{
    [Serializable]
    public class ListofIticInformations
    {
        private readonly string _path =
            Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) + @"\JALVIRIA_PMS\Config\itic.xml";

        public List<IticInformations> Limits = new List<IticInformations>();

        public ListofIticInformations()
        {
            Load();
        }

        public void Load()
        {
            Load(_path);
        }
        public void Load(String path)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(List<IticInformations>));

            using (System.Xml.XmlReader reader = System.Xml.XmlReader.Create(path))
            {
                // Load replaces Limits with the deserialized list rather than merging into it.
                this.Limits = (List<IticInformations>)serializer.Deserialize(reader);
            };
        }

        public void Save()
        {
            Save(_path);
        }
        public void Save(String path)
        {
            XmlSerializer serializer = new XmlSerializer(typeof(List<IticInformations>));

            // XmlWriter.Create overwrites any file at path, but its folder must already exist.
            using (System.Xml.XmlWriter writer = System.Xml.XmlWriter.Create(path))
            {
                serializer.Serialize(writer, this.Limits);
            };
        }
    }
}
