using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Small helpers the scene layouts share: placeholder art and sound, scene objects, prefabs and
/// the GUI pieces the menus are made of.
/// </summary>
public static class Kit {

	/// <summary>
	/// Prefabs of the scene being laid out, by name, so that one layout can hand them to another.
	/// </summary>
	public static Dictionary<string, GameObject> Prefabs = new Dictionary<string, GameObject>();

	/// <summary>
	/// A blank placeholder texture.
	/// </summary>
	public static Texture2D Tex (string Name) {
		return new Texture2D(Name);
	}

	/// <summary>
	/// A silent placeholder clip.
	/// </summary>
	public static AudioClip Clip (string Name, float Length = 1f) {
		return new AudioClip(Name, Length);
	}

	/// <summary>
	/// A scene object, optionally tagged, placed at a position (local to its parent if given).
	/// </summary>
	public static GameObject Object (string Name, string Tag = null, GameObject Parent = null, Vector3 Position = default(Vector3)) {
		GameObject Made = new GameObject(Name);
		if (Tag != null) {
			Made.tag = Tag;
		}
		if (Parent != null) {
			Made.transform.parent = Parent.transform;
			Made.transform.localPosition = Position;
		} else {
			Made.transform.position = Position;
		}
		return Made;
	}

	/// <summary>
	/// A prefab (outside the scene), registered in Prefabs under its name.
	/// </summary>
	public static GameObject Prefab (string Name, string Tag = null) {
		GameObject Made = Engine.Prefab(Name);
		if (Tag != null) {
			Made.tag = Tag;
		}
		Prefabs[Name] = Made;
		return Made;
	}

	/// <summary>
	/// A prefab registered under Name, or null when no layout has made it.
	/// </summary>
	public static GameObject Find_Prefab (string Name) {
		GameObject Found;
		return Prefabs.TryGetValue(Name, out Found) ? Found : null;
	}

	/// <summary>
	/// An AudioSource with a placeholder clip; Play_On_Awake starts it when its object joins.
	/// </summary>
	public static AudioSource Sound (GameObject Owner, string Clip_Name, float Length = 1f, bool Loop = false, bool Play_On_Awake = false) {
		AudioSource Source = Owner.AddComponent<AudioSource>();
		if (Clip_Name != null) {
			Source.clip = Clip(Clip_Name, Length);
		}
		Source.loop = Loop;
		Source.playOnAwake = Play_On_Awake;
		return Source;
	}

	/// <summary>
	/// A prefab that only plays a sound and goes away after it.
	/// </summary>
	public static GameObject Sound_Prefab (string Name, float Length = 1f) {
		GameObject Made = Prefab(Name);
		Sound(Made, Name, Length, false, true);
		Made.AddComponent<Destroy_By_Time>().Life_Time = Length;
		return Made;
	}

	/// <summary>
	/// A Gui_Texture_Pos_Scale object drawn at (X, Y) with size (W, H) in the 1366x597 layout, its
	/// texture named after the object. Buttons get the AudioSource their press plays.
	/// </summary>
	public static Gui_Texture_Pos_Scale Gui (string Name, float X, float Y, float W, float H, int Depth = 0, bool Button = false, bool Enabled = true) {
		GameObject Made = Object(Name);
		Gui_Texture_Pos_Scale Gui_Texture = Made.AddComponent<Gui_Texture_Pos_Scale>();
		Gui_Texture.Pos = new Vector2(X, Y);
		Gui_Texture.Size = new Vector2(W, H);
		Gui_Texture.Tex = Tex(Name);
		Gui_Texture.Depth = Depth;
		Gui_Texture.Is_Button = Button;
		Gui_Texture.enabled = Enabled;
		if (Button) {
			Sound(Made, "Button_Click", 0.2f);
		}
		return Gui_Texture;
	}

	/// <summary>
	/// A Gui_Fade object covering (X, Y, W, H), its texture named after the object.
	/// </summary>
	public static Gui_Fade Fade (string Name, float X, float Y, float W, float H, int Depth, float Fade_Rate, float Initial_Opacity, float Value_To_Fade, bool Fade_In, bool Fade_Out, bool Can_Fade, bool Enabled = true) {
		GameObject Made = Object(Name);
		Gui_Fade Fade = Made.AddComponent<Gui_Fade>();
		Fade.Pos = new Vector2(X, Y);
		Fade.Size = new Vector2(W, H);
		Fade.Tex = Tex(Name);
		Fade.Depth = Depth;
		Fade.Fade_Rate = Fade_Rate;
		Fade.Initial_Opacity = Initial_Opacity;
		Fade.Value_To_Fade = Value_To_Fade;
		Fade.Fade_In = Fade_In;
		Fade.Fade_Out = Fade_Out;
		Fade.Can_Fade = Can_Fade;
		Fade.enabled = Enabled;
		return Fade;
	}

	/// <summary>
	/// A GUIText object with its text and font size.
	/// </summary>
	public static GUIText Text (string Name, string Content, int Font_Size, bool Enabled = true) {
		GameObject Made = Object(Name);
		GUIText Text = Made.AddComponent<GUIText>();
		Text.text = Content;
		Text.fontSize = Font_Size;
		Text.enabled = Enabled;
		return Text;
	}

	/// <summary>
	/// Fills every public Texture2D and Font field of a script with a placeholder named after the
	/// field; returns the script.
	/// </summary>
	public static T Named<T> (T Script) {
		foreach (FieldInfo Field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance)) {
			if (Field.FieldType == typeof(Texture2D)) {
				Field.SetValue(Script, Tex(Field.Name));
			} else if (Field.FieldType == typeof(Font)) {
				Field.SetValue(Script, new Font(Field.Name));
			}
		}
		return Script;
	}

	/// <summary>
	/// A Progress_Bar on Owner drawn at (X, Y) with size (W, H).
	/// </summary>
	public static Progress_Bar Bar (GameObject Owner, float X, float Y, float W, float H) {
		Progress_Bar Bar = Named(Owner.AddComponent<Progress_Bar>());
		Bar.Pos = new Vector2(X, Y);
		Bar.Size = new Vector2(W, H);
		return Bar;
	}

	/// <summary>
	/// A picture of words whose texture follows the language (Gui_Change_Title), Persian at first.
	/// </summary>
	public static Gui_Change_Title Title (string Name, float X, float Y, float W, float H, int Depth = 0, bool Enabled = true) {
		Gui_Texture_Pos_Scale Gui_Texture = Gui(Name, X, Y, W, H, Depth, false, Enabled);
		Gui_Change_Title Change = Named(Gui_Texture.gameObject.AddComponent<Gui_Change_Title>());
		Gui_Texture.Tex = Change.Title_Per;
		return Change;
	}

	/// <summary>
	/// A medal of the profile page: a Gui_Texture_Pos_Scale whose Gui_Medal_Texture shows
	/// Normal_Tex once the medal is earned and Shadow_Tex until then (shown at first).
	/// </summary>
	public static Gui_Medal_Texture Medal (string Name, float X, float Y, float W, float H, int Depth = 0, bool Button = false, bool Enabled = true) {
		Gui_Texture_Pos_Scale Gui_Texture = Gui(Name, X, Y, W, H, Depth, Button, Enabled);
		Gui_Medal_Texture Medal = Named(Gui_Texture.gameObject.AddComponent<Gui_Medal_Texture>());
		Gui_Texture.Tex = Medal.Shadow_Tex;
		return Medal;
	}
}
