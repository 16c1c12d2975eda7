/*
 * Indexes an XML resource's child elements by their integer id attribute, where a later duplicate
 * replaces an earlier one. GetProperty gives null for an absent attribute and throws for an
 * unknown id.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using UnityEngine;

public class IData
{
	private Dictionary<int, XElement> rows = new Dictionary<int, XElement>();

	protected void InitData(string path)
	{
		foreach (XElement row in XElement.Parse(Resources.Load<TextAsset>(path).text).Elements())
			rows[(int)row.Attribute("id")] = row;
	}

	protected string GetProperty(string name, int id)
	{
		return (string)rows[id].Attribute(name);
	}
}
