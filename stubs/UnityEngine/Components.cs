// Stand-in for the Unity engine, not the engine: the built-in components and assets the game's
// scripts use. Nothing is drawn; they only hold what the scripts set.
namespace UnityEngine
{
	public class Camera : Behaviour
	{
		public Color backgroundColor;

		/// <summary>The scene's camera: the first live object that has one.</summary>
		public static Camera main
		{
			get
			{
				foreach (GameObject go in Host.live)
				{
					Camera camera = go.GetComponent<Camera>();
					if (camera != null) { return camera; }
				}
				return null;
			}
		}
	}

	public class Renderer : Component
	{
		public Rendering.ShadowCastingMode shadowCastingMode;
		public bool receiveShadows;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class TextMesh : Component
	{
		public string text = "";
		public Color color = Color.white;
	}

	public class Sprite : Object { }

	public class AudioClip : Object { }
}

namespace UnityEngine.Rendering
{
	public enum ShadowCastingMode { Off, On }
}

namespace UnityEngine.UI
{
	public class Button : Behaviour
	{
		public bool interactable = true;
	}
}
