// Stand-in for NGUI, the UI kit (UILabel, UISprite, UITexture, UIAtlas, UIButton, UIEventListener,
// TweenScale): the widgets hold what the scripts set; the event listener takes the click that the
// host delivers as NGUI's input would. Nothing is drawn.
using UnityEngine;

public class UILabel : MonoBehaviour
{
	public string text = string.Empty;
}

public class UIAtlas : MonoBehaviour
{
}

public class UISprite : MonoBehaviour
{
	public UIAtlas atlas;
	public string spriteName;

	/// <summary>Puts the widget on whole pixels.</summary>
	public void MakePixelPerfect()
	{
		Vector3 pos = transform.localPosition;
		transform.localPosition = new Vector3(System.MathF.Round(pos.x), System.MathF.Round(pos.y), pos.z);
	}
}

public class UITexture : MonoBehaviour
{
	public Texture mainTexture;
	public Rect uvRect = new Rect(0f, 0f, 1f, 1f);
}

public class UIButton : MonoBehaviour
{
	public bool isEnabled = true;
}

public class TweenScale : MonoBehaviour
{
}

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate(GameObject go);

	public VoidDelegate onClick;

	public static UIEventListener Get(GameObject go)
	{
		UIEventListener listener = go.GetComponent<UIEventListener>();
		return listener != null ? listener : go.AddComponent<UIEventListener>();
	}

	void OnClick()
	{
		if (onClick != null)
		{
			onClick(gameObject);
		}
	}
}
