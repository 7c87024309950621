// A stand-in for Unity's UI, not Unity itself: the widgets that the scripts in src/ and the player
// in player/ call, holding the values the player types, moves and picks.
namespace UnityEngine.UI {

	public class Text : Component {
		public string text = "";
	}

	/// <summary>A widget the player works; show leaves these out.</summary>
	public class Selectable : Component {
	}

	public class InputField : Selectable {
		public string text = "";
	}

	public class Slider : Selectable {
		public float value;
	}

	public class Dropdown : Selectable {
		public int value;
	}

	public class Button : Selectable {
	}
}
