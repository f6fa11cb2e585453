// Stand-in for Unity's UI components (namespace UnityEngine.UI), not Unity itself: only the members
// that the game's scripts and the console example use.
namespace UnityEngine.UI
{
    public class Text : Component
    {
        public string text = string.Empty;
        /// <summary>
        /// Unity's Text.color is a Color, not a Color32.
        /// </summary>
        public Color32 color;
    }

    public class Button : Component
    {
        public bool interactable = true;
    }

    public class Image : Component
    {
        public Sprite sprite;
    }
}
