using System.Xml;
using HtmlAgilityPack;

/// <summary>
/// Reads the chat's HTML leniently and gives it as XML under a ROOT element, element and
/// attribute names upper-cased, text and values as they are.
/// </summary>
public class HtmlParser
{
	public static XmlDocument Parser(string html)
	{
		HtmlDocument htmlDoc = new HtmlDocument();
		htmlDoc.LoadHtml(html);
		XmlDocument xmlDoc = new XmlDocument();
		XmlElement root = xmlDoc.CreateElement("ROOT");
		xmlDoc.AppendChild(root);
		AppendNodes(xmlDoc, root, htmlDoc.DocumentNode);
		return xmlDoc;
	}

	private static void AppendNodes(XmlDocument xmlDoc, XmlElement parent, HtmlNode node)
	{
		foreach (HtmlNode child in node.ChildNodes) {
			if (child.NodeType == HtmlNodeType.Text) {
				parent.AppendChild(xmlDoc.CreateTextNode(HtmlEntity.DeEntitize(child.InnerText)));
			}
			else if (child.NodeType == HtmlNodeType.Element) {
				XmlElement element = xmlDoc.CreateElement(XmlConvert.EncodeLocalName(child.Name.ToUpper()));
				foreach (HtmlAttribute attr in child.Attributes) {
					element.SetAttribute(XmlConvert.EncodeLocalName(attr.Name.ToUpper()), HtmlEntity.DeEntitize(attr.Value));
				}
				parent.AppendChild(element);
				AppendNodes(xmlDoc, element, child);
			}
		}
	}
}
