// A stand-in for the Unity engine's UI, not the engine itself: only the members that the game's
// scripts and the example use.
namespace UnityEngine.UI
{
    public class Button : Component
    {
        public bool interactable = true;
    }

    public class Text : Component
    {
        public string text = "";
    }
}
