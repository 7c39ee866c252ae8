// Stand-in for the Unity engine's UI: not the engine, only what the scripts call.
namespace UnityEngine.UI {
	public class Text : Behaviour {
		public string text;
	}

	public class Image : Behaviour {
	}

	public class GraphicRaycaster : Behaviour {
	}
}
