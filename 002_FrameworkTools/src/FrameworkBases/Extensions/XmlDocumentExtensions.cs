using System.Xml;
using System.Xml.Linq;

namespace FrameworkBases.Extensions
{
    public static class XmlDocumentExtensions
    {
        /// <summary>
        /// Gives an XDocument holding the same content as the XmlDocument
        /// </summary>
        public static XDocument ToXDocument(this XmlDocument xmlDocument)
        {
            using (XmlNodeReader nodeReader = new XmlNodeReader(xmlDocument))
            {
                return XDocument.Load(nodeReader);
            }
        }
    }
}
