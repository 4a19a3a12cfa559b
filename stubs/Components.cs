// Stand-in for Unity's rendering, sound and effect components (UnityEngine.TextMesh, Renderer,
// SpriteRenderer, AudioSource, ParticleSystem and the assets they hold). Nothing is drawn: art is
// a named placeholder and a sound prints its object's name.
using System;

namespace UnityEngine
{
    public class TextMesh : Component
    {
        public string text = "";
    }

    public class Texture : Object { }

    public class Sprite : Object { }

    public class Material : Object
    {
        public Texture mainTexture;
    }

    public class Renderer : Component
    {
        public Material material = new Material();
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite;
    }

    public class AudioSource : Component
    {
        public void Play() => Console.WriteLine("sound: " + name);
    }

    public class ParticleSystem : Component
    {
        public void Play() { }
    }
}
