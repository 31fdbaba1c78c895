// A stand-in for the Unity engine: the physics, animation, sprite, sound, storage and resource parts
// that the scripts use, each doing its plain work with no rendering or sound device behind it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Rigidbody2D : Component
    {
        // PlayerLoop moves the body by this every step.
        public Vector2 velocity { get; set; }

        // A force on a body of mass 1 over one fixed step.
        public void AddForce(Vector2 force)
        {
            velocity = velocity + force * PlayerLoop.fixedDeltaTime;
        }
    }

    public class Animator : Behaviour
    {
        public const string entryState = "idle";
        public const float stateLength = 0.5f;

        private readonly Dictionary<string, int> integers = new Dictionary<string, int>();
        private string state = entryState;
        private float stateEnd;

        // The state played lasts stateLength seconds, then the animator goes back to the entry state.
        public void Play(string stateName)
        {
            state = stateName;
            stateEnd = Time.time + stateLength;
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            return new AnimatorStateInfo(Time.time < stateEnd ? state : entryState);
        }

        public void SetInteger(string name, int value)
        {
            integers[name] = value;
        }

        public int GetInteger(string name)
        {
            return integers.GetValueOrDefault(name);
        }
    }

    public struct AnimatorStateInfo
    {
        private readonly string name;

        internal AnimatorStateInfo(string name)
        {
            this.name = name;
        }

        public bool IsName(string name) => this.name == name;
    }

    public class SpriteRenderer : Component
    {
        public bool flipX { get; set; }
    }

    public class AudioClip : Object
    {
        public float length { get; internal set; }
    }

    public class AudioSource : Behaviour
    {
        private float playingUntil;

        public AudioClip clip { get; set; }

        // No sound device stands behind this: the stand-in keeps the last one-shot, and how many were
        // started, for the start to show.
        public AudioClip lastOneShot { get; private set; }
        public int oneShots { get; private set; }

        // True until the clip last started with Play has run its length in game time; as in the engine,
        // one-shots leave it as it is.
        public bool isPlaying => Time.time < playingUntil;

        public void Play()
        {
            playingUntil = Time.time + (clip != null ? clip.length : 0);
        }

        public void PlayOneShot(AudioClip oneShot)
        {
            lastOneShot = oneShot;
            oneShots++;
        }
    }

    public class Collision2D
    {
        internal Collision2D(GameObject other)
        {
            gameObject = other;
        }

        public GameObject gameObject { get; }
    }

    // Kept in memory for the life of the program.
    public static class PlayerPrefs
    {
        private static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

        public static int GetInt(string key) => ints.GetValueOrDefault(key);

        public static void SetInt(string key, int value)
        {
            ints[key] = value;
        }
    }

    public static class Resources
    {
        // Assets/Resources, looked for above wherever the program or the tests run.
        private static readonly string folder = new[] { Directory.GetCurrentDirectory(), AppContext.BaseDirectory }
            .SelectMany(Parents)
            .Select(dir => Path.Combine(dir, "Assets", "Resources"))
            .FirstOrDefault(Directory.Exists);

        private static IEnumerable<string> Parents(string dir)
        {
            for (DirectoryInfo d = new DirectoryInfo(dir); d != null; d = d.Parent)
            {
                yield return d.FullName;
            }
        }

        // An AudioClip for the .wav file at PATH; null where there is none, as in the engine.
        public static Object Load(string path)
        {
            string file = folder == null ? null : Path.Combine(folder, path + ".wav");
            if (file == null || !File.Exists(file))
            {
                return null;
            }
            byte[] wav = File.ReadAllBytes(file);
            int byteRate = 0;
            int dataSize = 0;
            for (int at = 12, size = 0; at + 8 <= wav.Length; at += 8 + size + (size & 1))
            {
                string id = System.Text.Encoding.ASCII.GetString(wav, at, 4);
                size = BitConverter.ToInt32(wav, at + 4);
                if (id == "fmt ")
                {
                    byteRate = BitConverter.ToInt32(wav, at + 16);
                }
                else if (id == "data")
                {
                    dataSize = size;
                }
            }
            return new AudioClip { name = Path.GetFileNameWithoutExtension(file), length = byteRate == 0 ? 0 : (float)dataSize / byteRate };
        }
    }
}
