// A plain stand-in for Unity's engine and TextMeshPro: sound, animation, images, text, the
// navigation agent and scene loading. Clips and sprites are named placeholders with no art.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class AudioClip : Object { }
    public class AnimationClip : Object { }
    public class Sprite : Object { }
    public class Animator : Component { }

    public class AudioSource : Component
    {
        public AudioClip clip;
        public bool isPlaying { get; private set; }
        internal AudioClip oneShot;
        internal int oneShotFrame = -1;

        public void Play() => isPlaying = true;
        public void Stop() => isPlaying = false;

        // A one-shot sounds in the frame it is played.
        public void PlayOneShot(AudioClip clip) => (oneShot, oneShotFrame) = (clip, Time.frameCount);

        public IEnumerable<AudioClip> Sounding() =>
            new[] { isPlaying ? clip : null, oneShotFrame == Time.frameCount ? oneShot : null }.Where(c => c != null);
    }

    public class Animation : Component
    {
        public AnimationClip clip;
        public AnimationClip playing { get; private set; }
        public void Play() => playing = clip;
    }
}

namespace UnityEngine.UI
{
    public class Image : Component
    {
        public Sprite sprite;
    }
}

namespace TMPro
{
    public class TMP_Text : UnityEngine.Component
    {
        public string text;
        public void SetText(string sourceText) => text = sourceText;
    }
}

namespace UnityEngine.AI
{
    // Walks its object in a straight line toward destination at a fixed speed, each frame.
    public class NavMeshAgent : Component
    {
        public float speed = 3.5f;
        bool going;
        Vector3 target;

        public Vector3 destination { get => target; set => (target, going) = (value, true); }

        void Update()
        {
            var way = target - transform.position;
            var step = speed * Time.deltaTime;
            if (going) transform.position = way.magnitude <= step ? target : transform.position + way.normalized * step;
        }
    }
}

namespace UnityEngine.SceneManagement
{
    public struct Scene
    {
        public int buildIndex;
        public string name;
    }

    public static class SceneManager
    {
        static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        static Scene active = new Scene { buildIndex = -1 };
        static int? pending;

        // The player's side: scenes by build index, each built by code.
        public static void Register(int buildIndex, string name, Action build)
        {
            while (scenes.Count <= buildIndex) scenes.Add((null, null));
            scenes[buildIndex] = (name, build);
        }

        public static Scene GetActiveScene() => active;
        public static void LoadScene(int sceneBuildIndex) => pending = sceneBuildIndex;

        public static void LoadScene(string sceneName)
        {
            var i = scenes.FindIndex(s => s.name == sceneName);
            if (i < 0) Debug.Log("Scene '" + sceneName + "' couldn't be loaded");
            else pending = i;
        }

        // At the end of the frame: all but DontDestroyOnLoad objects go, then the scene is built.
        internal static void Apply()
        {
            if (pending is not int i) return;
            pending = null;
            foreach (var o in PlayerLoop.objects.Where(o => !Kept(o)).ToList()) PlayerLoop.Remove(o);
            active = new Scene { buildIndex = i, name = scenes[i].name };
            scenes[i].build();
        }

        static bool Kept(GameObject o) => o.kept || (o.transform.parent != null && Kept(o.transform.parent.gameObject));
    }
}
