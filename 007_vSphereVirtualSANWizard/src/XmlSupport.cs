/*
 * Reads and writes the text of XmlDocument elements found by tag name whose direct parent has a
 * given name.
 */
using System.Xml;

namespace vSphereVirtualSANWizard
{
    public class XmlSupport
    {
        public void ModifyKeyValueByName(XmlDocument xmlData, string key, string parent, string value)
        {
            XmlNodeList nodeList = xmlData.GetElementsByTagName(key);

            for (int i = 0; i < nodeList.Count; i++)
            {
                if (nodeList[i].ParentNode.Name == parent)
                {
                    // Every matching element is changed, and value is parsed as markup.
                    nodeList[i].InnerXml = value;
                }
            }
        }

        public string GetKeyValueByName(XmlDocument xmlData, string parentNode, string keyName)
        {
            XmlNodeList nodeList = xmlData.GetElementsByTagName(keyName);

            for (int i = 0; i < nodeList.Count; i++)
            {
                if (nodeList[i].ParentNode.Name == parentNode)
                {
                    // Only the first match is used, cut at the first slash: "a/b" gives "a". With
                    // no match, null is returned.
                    return nodeList[i].InnerText.Split('/')[0].ToString();

                }
            }

            return null;
        }
    }
}
