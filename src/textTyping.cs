using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// While auto_text is set, types MainMenu.entertext into the open briefing's text, a letter a frame,
/// and stops at its end.
/// </summary>
public class textTyping : MonoBehaviour {
	public static bool auto_text;
	public Text editor1;
	public Text editor2;
	public Text editor3;
	public Text editor4;
	public Text editor5;

	void Update () {
		if (!auto_text)
			return;
		foreach (Text editor in new Text[] { editor1, editor2, editor3, editor4, editor5 }) {
			if (editor.gameObject.activeInHierarchy) {
				if (editor.text.Length < MainMenu.entertext.Length)
					editor.text = MainMenu.entertext.Substring (0, editor.text.Length + 1);
				else
					auto_text = false;
			}
		}
	}
}
