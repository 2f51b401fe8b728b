// Stand-in for Unity's scene manager, UI and TextMesh Pro modules: only the members that src/ and
// example/ call.
namespace UnityEngine.SceneManagement
{
    public static class SceneManager
    {
        // The methods that build each scene, by build index: scenes are made in the Unity editor.
        public static List<Action> buildList = new();

        public static void LoadScene(int sceneBuildIndex)
        {
            GameObject.scene.Clear();
            buildList[sceneBuildIndex]();
        }
    }
}

namespace UnityEngine.UI
{
    public class RawImage : Component { public Color color; }
}

namespace TMPro
{
    public class TextMeshProUGUI : UnityEngine.Component { public string text; }
}
