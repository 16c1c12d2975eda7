// Stand-ins for 2D Toolkit's sprite and text renderers: they keep what they would draw.
using UnityEngine;

public class tk2dSprite : MonoBehaviour
{
	public string spriteName;
	public Color color { get; set; }

	public void SetSprite(string name)
	{
		spriteName = name;
	}
}

public class tk2dTextMesh : MonoBehaviour
{
	public string text;
}
