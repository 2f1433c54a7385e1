// Stand-in for the Unity engine, not Unity itself: the scenes, UI, pointer events and video that src/ calls.
using System;
using UnityEngine.EventSystems;

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public string name;
        public int buildIndex;
    }

    /// <summary>Scenes by name, in the build order the host lists: loading one ends every object of the scene left.</summary>
    public static class SceneManager
    {
        internal static string[] buildScenes = Array.Empty<string>();
        static string activeScene;

        public static Scene GetActiveScene() => new Scene { name = activeScene, buildIndex = Array.IndexOf(buildScenes, activeScene) };
        public static void LoadScene(int sceneBuildIndex) => LoadScene(buildScenes[sceneBuildIndex]);

        public static void LoadScene(string sceneName)
        {
            activeScene = sceneName;
            Engine.live.Clear();
            Engine.coroutines.Clear();
        }
    }
}

namespace UnityEngine.EventSystems
{
    public class UIBehaviour : MonoBehaviour { }

    public class PointerEventData
    {
        public Vector2 position;
        public Camera pressEventCamera;
    }

    public interface IDragHandler { void OnDrag(PointerEventData eventData); }
    public interface IPointerDownHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler { void OnPointerUp(PointerEventData eventData); }
}

namespace UnityEngine.UI
{
    public class Image : UIBehaviour
    {
        public Sprite overrideSprite;
        public RectTransform rectTransform => (RectTransform)transform;
    }

    public class Button : UIBehaviour
    {
        public bool interactable = true;
        public Image image => GetComponent<Image>();
    }

    public class Text : UIBehaviour
    {
        public string text = string.Empty;
    }

    public class RawImage : UIBehaviour
    {
        public Texture texture;
    }
}

namespace UnityEngine.Video
{
    /// <summary>No video decoder here: Prepare gives a blank texture, ready once the host's preparingSeconds have passed.</summary>
    public class VideoPlayer : Component
    {
        public float preparingSeconds;
        Texture frame;
        float preparedAt = float.MaxValue;
        public bool isPrepared => Time.time >= preparedAt;
        public bool isPlaying { get; private set; }
        public Texture texture => isPrepared ? frame : null;

        public void Prepare()
        {
            frame = new Texture();
            preparedAt = Time.time + preparingSeconds;
        }

        public void Play() => isPlaying = true;
    }
}
