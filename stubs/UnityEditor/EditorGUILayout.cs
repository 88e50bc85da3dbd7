// Stand-in for Unity's editor API (UnityEditor), for the actions' editor panels: each field gives back the value
// it is given, so the designer's pick is the field's value when the panel is drawn.
using System;

namespace UnityEditor
{
    public static class EditorGUILayout
    {
        public static Enum EnumPopup(string label, Enum selected) { return selected; }
        public static string TextField(string label, string text) { return text; }
        public static int IntField(string label, int value) { return value; }
        public static UnityEngine.Object ObjectField(string label, UnityEngine.Object obj, Type objType, bool allowSceneObjects) { return obj; }
    }
}
