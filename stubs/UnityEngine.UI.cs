// Stand-in for the Unity engine's UI components (UnityEngine.UI), which are not rebuilt: a Text holds
// its text, and a RawImage shows while enabled.
namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text { get; set; }
    }

    public class RawImage : Behaviour { }
}
