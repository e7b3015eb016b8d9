/*
 * An XmlDocument loaded from a file when it is built, with shortcuts that run an XPath query and
 * return the first match, its children or its text.
 */
namespace WinForm
{
    using System.Xml;

    public class XmlFiles : XmlDocument
    {
        private string _xmlFileName;

        public XmlFiles(string xmlFile)
        {
            this.XmlFileName = xmlFile;
            this.Load(xmlFile);
        }

        public XmlNode FindNode(string xPath)
        {
            return this.SelectSingleNode(xPath);
        }

        public XmlNodeList GetNodeList(string xPath)
        {
            // GetNodeList and GetNodeValue need the path to match, because a missing node makes
            // SelectSingleNode return null and the next member access throws.
            return this.SelectSingleNode(xPath).ChildNodes;
        }

        public string GetNodeValue(string xPath)
        {
            return this.SelectSingleNode(xPath).InnerText;
        }

        public string XmlFileName
        {
            get
            {
                return this._xmlFileName;
            }
            set
            {
                this._xmlFileName = value;
            }
        }
    }
}
