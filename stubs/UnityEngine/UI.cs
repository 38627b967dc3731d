// A stand-in for the Unity engine's UI, not the engine: a button that the host clicks, and a text.
using System;

namespace UnityEngine.UI
{
	public class Button : MonoBehaviour
	{
		public ButtonClickedEvent onClick = new ButtonClickedEvent();

		public class ButtonClickedEvent
		{
			Action listeners;

			public void AddListener(Action call) => listeners += call;
			public void Invoke() => listeners?.Invoke();
		}
	}

	public class Text : MonoBehaviour
	{
		public string text = "";
	}
}
