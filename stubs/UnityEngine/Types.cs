// Plain stand-in for the Unity engine's values, settings and rendering parts that the game's
// scripts call. Nothing is rendered: cameras, renderers and textures only keep what is set.
using System;
using System.IO;
using StbImageWriteSharp;

namespace UnityEngine {

    public struct Vector2 {
        public float x;
        public float y;

        public Vector2(float x, float y) {
            this.x = x;
            this.y = y;
        }
    }

    public struct Vector3 {
        public float x;
        public float y;
        public float z;

        public Vector3(float x, float y, float z) {
            this.x = x;
            this.y = y;
            this.z = z;
        }

        public static Vector3 up {
            get { return new Vector3(0f, 1f, 0f); }
        }

        public static Vector3 operator +(Vector3 a, Vector3 b) {
            return new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
        }
    }

    public struct Quaternion {
        public float x;
        public float y;
        public float z;
        public float w;

        public Quaternion(float x, float y, float z, float w) {
            this.x = x;
            this.y = y;
            this.z = z;
            this.w = w;
        }

        /// <summary>
        /// A rotation of angle degrees about axis.
        /// </summary>
        public static Quaternion AngleAxis(float angle, Vector3 axis) {
            float length = (float)Math.Sqrt(axis.x * axis.x + axis.y * axis.y + axis.z * axis.z);
            float half = angle * (float)Math.PI / 360f;
            float scale = (float)Math.Sin(half) / length;
            return new Quaternion(axis.x * scale, axis.y * scale, axis.z * scale, (float)Math.Cos(half));
        }
    }

    public struct Color {
        public float r;
        public float g;
        public float b;
        public float a;

        public Color(float r, float g, float b, float a) {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white {
            get { return new Color(1f, 1f, 1f, 1f); }
        }

        public static Color black {
            get { return new Color(0f, 0f, 0f, 1f); }
        }
    }

    public struct Rect {
        public float x;
        public float y;
        public float width;
        public float height;

        public Rect(float x, float y, float width, float height) {
            this.x = x;
            this.y = y;
            this.width = width;
            this.height = height;
        }
    }

    public static class Mathf {
        public static float Min(float a, float b) {
            return a < b ? a : b;
        }

        public static float Max(float a, float b) {
            return a > b ? a : b;
        }
    }

    public static class Random {
        private static System.Random m_random = new System.Random();

        /// <summary>
        /// Both ends inclusive.
        /// </summary>
        public static float Range(float min, float max) {
            return min + (max - min) * m_random.Next(0x1000001) / 0x1000000;
        }

        /// <summary>
        /// Excludes max; returns min when max is not above it.
        /// </summary>
        public static int Range(int min, int max) {
            return max <= min ? min : m_random.Next(min, max);
        }
    }

    public static class Time {
        public static float deltaTime { get; internal set; }
    }

    public static class Input {
        internal static bool m_leftButtonDown;

        /// <summary>
        /// Only button 0 can report a press in this stub, and only in a frame the host marks; Unity
        /// also reports buttons 1 and 2.
        /// </summary>
        public static bool GetMouseButtonDown(int button) {
            return button == 0 && m_leftButtonDown;
        }
    }

    public static class Screen {
        /// <summary>
        /// These are settable in this stub, with fixed defaults of 1280 by 720; in Unity,
        /// Screen.width and height are read-only and give the real screen size.
        /// </summary>
        public static int width { get; set; } = 1280;
        public static int height { get; set; } = 720;
    }

    public static class RenderSettings {
        public static bool fog { get; set; }
    }

    public static class Debug {
        public static void Log(object message) {
            Console.WriteLine(message);
        }

        public static void LogError(object message) {
            Console.Error.WriteLine(message);
        }
    }

    public static class Application {
        /// <summary>
        /// The folder of the environment variable PERSISTENT_DATA_PATH, else unity-standin under the
        /// user's local data folder; PlayerPrefs keeps its file here too.
        /// </summary>
        public static string persistentDataPath {
            get {
                string path = Environment.GetEnvironmentVariable("PERSISTENT_DATA_PATH");
                if (String.IsNullOrEmpty(path)) {
                    path = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "unity-standin");
                }
                Directory.CreateDirectory(path);
                return path;
            }
        }

        /// <summary>
        /// Prints the address; no browser is opened.
        /// </summary>
        public static void OpenURL(string url) {
            Console.WriteLine("OpenURL: " + url);
        }
    }

    public class UnityException : Exception {
        public UnityException(string message) : base(message) {
        }
    }

    public class Camera : Behaviour {
        /// <summary>
        /// aspect and pixelRect start at zero in this stub, unlike Unity, where they follow the
        /// screen's size.
        /// </summary>
        public float aspect;
        public Rect pixelRect;
        public float orthographicSize;
    }

    public class Material {
        public Vector2 mainTextureOffset;
    }

    public class Renderer : Component {
        private Material m_material;

        /// <summary>
        /// This renderer's own material.
        /// </summary>
        public Material material {
            get {
                if (m_material == null) {
                    m_material = new Material();
                }
                return m_material;
            }
        }
    }

    public class RenderTexture {
        public static RenderTexture active { get; set; }

        /// <summary>
        /// This stub ignores the size and depth; Unity's RenderTexture keeps them.
        /// </summary>
        public RenderTexture(int width, int height, int depth) {
        }
    }

    public class Texture2D {
        private byte[] m_pixels;

        public int width { get; private set; }
        public int height { get; private set; }

        public Texture2D(int width, int height) {
            this.width = width;
            this.height = height;
            m_pixels = new byte[width * height * 4];
        }

        /// <summary>
        /// Nothing is rendered here, so the active render texture is blank and the pixels stay
        /// blank.
        /// </summary>
        public void ReadPixels(Rect source, int destX, int destY) {
        }

        /// <summary>
        /// Does nothing in this stub; in Unity, Apply uploads the pixel changes to the GPU.
        /// </summary>
        public void Apply() {
        }

        public byte[] EncodeToPNG() {
            MemoryStream png = new MemoryStream();
            new ImageWriter().WritePng(m_pixels, width, height, ColorComponents.RedGreenBlueAlpha, png);
            return png.ToArray();
        }
    }
}
