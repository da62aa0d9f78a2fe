/*
 * Loads an XML file into a read-only XPath document and returns the string value of the first node
 * matched by a caller-supplied XPath expression, with DTDs ignored and no resolver for external
 * references.
 */
using System.Windows.Forms;
using System.Net.NetworkInformation;
using System.IO;
using System.Xml;

public class HalderHeper {
    public HalderHeper() {
    }

	public static string ReadText(string file_path_name,string nodeName)
    {
        // 获取要读取的XML文件路径
        // 加载XML文件
        string pathXML = file_path_name;
        XmlReaderSettings readerSettings = new XmlReaderSettings();
        readerSettings.DtdProcessing = DtdProcessing.Ignore;
        readerSettings.XmlResolver = null;
        System.Xml.XPath.XPathDocument pathDoc;
        using (XmlReader reader = XmlReader.Create(pathXML, readerSettings))
        {
            pathDoc = new System.Xml.XPath.XPathDocument(reader);
        }

        System.Xml.XPath.XPathNavigator pathNav = pathDoc.CreateNavigator();

        // nodeName is an XPath expression, not a bare element name; if nothing matches,
        // SelectSingleNode returns null and reading Value throws.
        return pathNav.SelectSingleNode(nodeName).Value.ToString();
    }
}
