// Stand-in for NGUI: widgets (UIWidget, UILabel, UISprite, UIFilledSprite, UITexture) and UIAtlas, UIRoot, UIViewport.
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = Color.white;
	public int depth;
	public int width = 100;
	public int height = 100;

	public float alpha { get { return color.a; } set { color.a = value; } }
}

public class UILabel : UIWidget
{
	public string text = "";
	public int fontSize = 20;
	Vector2Int mPrinted;

	// Printed size: the longest line by the font size across, the lines (wrapped at width) by the font size down.
	public void ProcessText()
	{
		int perLine = Mathf.Max(1, width / fontSize), rows = 0, cols = 0;
		foreach (string line in (text ?? "").Split('\n'))
		{
			rows += Mathf.Max(1, (line.Length + perLine - 1) / perLine);
			cols = Mathf.Max(cols, Mathf.Min(line.Length, perLine));
		}
		mPrinted = new Vector2Int(cols * fontSize, rows * fontSize);
	}

	public Vector2Int printedSize
	{
		get
		{
			ProcessText();
			return mPrinted;
		}
	}
}

public class UISprite : UIWidget
{
	public string spriteName = "";
}

public class UIFilledSprite : UISprite
{
	public float fillAmount = 1f;
}

public class UITexture : UIWidget
{
	public Texture mainTexture;
}

public class UIAtlas : MonoBehaviour
{
}

public class UIRoot : MonoBehaviour
{
}

public class UIViewport : MonoBehaviour
{
}
