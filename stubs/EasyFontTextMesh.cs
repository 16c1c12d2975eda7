// Stand-in for the EasyFont text renderer: it keeps the text it would draw.
using UnityEngine;

public class EasyFontTextMesh : MonoBehaviour
{
	public string text;
}
