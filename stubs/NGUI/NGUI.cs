// Stand-in for the NGUI kit: widgets and tweens keep the state the game sets (text, shown or hidden, value)
// and draw nothing. Tweens change at once, whatever the time scale.
using UnityEngine;

public class UILabel : Behaviour
{
	public string text = "";
}

public class UISprite : Behaviour
{
}

public class UISlider : Behaviour
{
	public float value;
}

/// <summary>A panel's tween: shown after PlayForward, hidden after PlayReverse.</summary>
public class UITweener : Behaviour
{
	public bool shown;

	public void PlayForward()
	{
		shown = true;
	}

	public void PlayReverse()
	{
		shown = false;
	}
}

public class TweenAlpha : UITweener
{
}

public class TweenPosition : UITweener
{
}

public class TweenScale : UITweener
{
}
