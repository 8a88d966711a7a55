using System.IO;
using System.Xml;

namespace RtdView
{
    // reads and writes the settings of rtdConfig.xml, one element per key under the root
    public class XmlReadWrite
    {
        private string fileName;

        public XmlReadWrite(string file)
        {
            fileName = file;
        }

        // value of the key, "" when the file or the key is missing
        public string getItem(string key)
        {
            if (!File.Exists(fileName))
                return "";
            XmlDocument doc = new XmlDocument();
            doc.Load(fileName);
            XmlNode node = doc.DocumentElement.SelectSingleNode(key);
            if (node == null)
                return "";
            return node.InnerText;
        }

        // set the key, creating the file when missing and keeping the other keys
        public void writeItem(string key, string value)
        {
            XmlDocument doc = new XmlDocument();
            if (File.Exists(fileName))
            {
                doc.Load(fileName);
            }
            else
            {
                doc.AppendChild(doc.CreateXmlDeclaration("1.0", "utf-8", null));
                doc.AppendChild(doc.CreateElement("rtdConfig"));
            }
            XmlNode node = doc.DocumentElement.SelectSingleNode(key);
            if (node == null)
            {
                node = doc.CreateElement(key);
                doc.DocumentElement.AppendChild(node);
            }
            node.InnerText = value;
            doc.Save(fileName);
        }
    }
}
