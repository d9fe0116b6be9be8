// Stand-in for Unity's immediate-mode GUI (UnityEngine): GUI, GUILayout and styles; controls drawn in OnGUI are recorded for the host.
namespace UnityEngine
{
    public class GUISkin : ScriptableObject { }
    public class GUIStyle { }
    public class GUILayoutOption { }

    public static class GUI
    {
        public static GUISkin skin { get; set; }
        public static Matrix4x4 matrix { get; set; }
    }

    public static class GUILayout
    {
        /// <summary>
        /// Areas, layout groups and options do nothing in this stub, unlike Unity, which positions
        /// controls with them; Height ignores its value.
        /// </summary>
        public static void BeginArea(Rect screenRect, GUIStyle style = null) { }
        public static void EndArea() { }
        public static void BeginHorizontal() { }
        public static void EndHorizontal() { }
        public static void BeginVertical() { }
        public static void EndVertical() { }
        public static GUILayoutOption Height(float height) => new GUILayoutOption();

        public static void Label(string text) => Engine.drawing.Add("Label: " + text);

        public static bool Button(string text, params GUILayoutOption[] options)
        {
            Engine.drawing.Add("Button: " + text);
            return Clicked(text);
        }

        public static int SelectionGrid(int selected, string[] texts, int xCount, params GUILayoutOption[] options)
        {
            Engine.drawing.Add("SelectionGrid: " + string.Join("|", texts));
            for (int i = 0; i < texts.Length; i++)
                if (Clicked(texts[i])) return i;
            return selected;
        }

        static bool Clicked(string text)
        {
            if (Engine.click != text) return false;
            Engine.click = null;
            return true;
        }
    }
}
