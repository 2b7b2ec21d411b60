// Stand-in for the Unity engine's UI module (UnityEngine.UI): the values the game's scripts set and
// read. Setting them fires no event.
using System;

namespace UnityEngine.UI
{
	public class Text : Behaviour
	{
		public string text = "";
	}

	public class Image : Behaviour
	{
		float fill = 1;
		public Sprite sprite;

		public float fillAmount {
			get => fill;
			set => fill = Math.Clamp (value, 0, 1);
		}
	}

	public class Toggle : Behaviour
	{
		public bool isOn = true;
	}

	public class Slider : Behaviour
	{
		float current;

		public float value {
			get => current;
			set => current = Math.Clamp (value, 0, 1);
		}
	}

	public class Button : Behaviour
	{
	}
}
