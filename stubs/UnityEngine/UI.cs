// Stand-in for Unity's UI (not Unity itself): the fields of the widgets the game's scripts set.
namespace UnityEngine.UI
{
	public class Image : Behaviour
	{
		public float fillAmount { get; set; } = 1;
	}

	public class Button : Behaviour
	{
		public bool interactable { get; set; } = true;
	}

	public class Text : Behaviour
	{
		public string text { get; set; } = "";
	}
}
