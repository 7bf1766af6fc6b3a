// Stand-in for the engine's animation, sound, particles, UI canvas and rendering components (Animator,
// AudioSource, ParticleSystem, Canvas, CanvasGroup, MeshRenderer, Material, Shader): plain, not the
// engine. They move, sound and draw nothing; they remember what they were told, for the host to read.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public class Animator : Behaviour
    {
        /// <summary>Host side: the states played and the triggers set, in order.</summary>
        public readonly List<string> played = new List<string>(), triggered = new List<string>();

        public void Play(string stateName) => played.Add(stateName);
        public void SetTrigger(string name) => triggered.Add(name);
    }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }
        /// <summary>The playback position in seconds: Play and Stop rewind it, each frame of play moves it on.</summary>
        public float time { get; internal set; }

        public void Play() => (isPlaying, time) = (true, 0);
        public void Pause() => isPlaying = false;
        public void Stop() => (isPlaying, time) = (false, 0);
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; } = true;

        public void Stop() => isPlaying = false;
    }

    public class Canvas : Behaviour { }

    public class CanvasGroup : Component
    {
        float value = 1;

        public float alpha { get => value; set => this.value = Math.Clamp(value, 0, 1); }
    }

    public class Material : Object
    {
        readonly Dictionary<string, Vector4> vectors = new Dictionary<string, Vector4>();
        public Color color = Color.white;

        public void SetVector(string name, Vector4 value) => vectors[name] = value;
        public Vector4 GetVector(string name) => vectors.TryGetValue(name, out var v) ? v : default;
    }

    public class MeshRenderer : Component
    {
        Material own;

        /// <summary>The renderer's own material.</summary>
        public Material material => own ??= new Material();
    }

    public static class Shader
    {
        internal static readonly HashSet<string> keywords = new HashSet<string>();

        public static void EnableKeyword(string keyword) => keywords.Add(keyword);
        public static void DisableKeyword(string keyword) => keywords.Remove(keyword);
        public static bool IsKeywordEnabled(string keyword) => keywords.Contains(keyword);
    }
}
