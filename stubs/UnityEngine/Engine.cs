/*
 * Stand-in for the Unity engine, not the engine: input, time, chance, quitting, saved settings and
 * the small value types, with only the members that the game's scripts and its start call. The
 * start sets the frame's keys, deltaTime and reads quitRequested, as the engine would.
 */
using System;
using System.Collections.Generic;

namespace UnityEngine {
    public enum KeyCode { A, S, D, J, K, L, V }

    public static class Input {
        /// <summary>
        /// Lower-case names of the key that went down and the key that went up this frame.
        /// </summary>
        public static string keyDown;
        public static string keyUp;

        public static bool GetKeyDown(string name) {
            return name == keyDown;
        }

        public static bool GetKeyDown(KeyCode key) {
            return GetKeyDown(key.ToString().ToLowerInvariant());
        }

        public static bool GetKeyUp(string name) {
            return name == keyUp;
        }

        public static bool GetKeyUp(KeyCode key) {
            return GetKeyUp(key.ToString().ToLowerInvariant());
        }
    }

    public static class Time {
        public static float deltaTime;
    }

    public static class Random {
        static readonly System.Random generator = new System.Random();

        /// <summary>
        /// The upper bound is excluded.
        /// </summary>
        public static int Range(int minInclusive, int maxExclusive) {
            return generator.Next(minInclusive, maxExclusive);
        }
    }

    public static class Application {
        public static bool quitRequested;

        public static void Quit() {
            quitRequested = true;
        }
    }

    public static class PlayerPrefs {
        public static readonly SortedDictionary<string, int> values = new SortedDictionary<string, int>();

        public static void SetInt(string key, int value) {
            values[key] = value;
        }

        public static int GetInt(string key) {
            return values.TryGetValue(key, out int value) ? value : 0;
        }
    }

    public struct Vector2 {
        public float x;
        public float y;

        public Vector2(float x, float y) {
            this.x = x;
            this.y = y;
        }
    }

    public struct Color {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a) {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color red => new Color(1, 0, 0, 1);
        public static Color white => new Color(1, 1, 1, 1);
    }

    public class Animator : Behaviour {
        /// <summary>
        /// The last trigger set, which the controller would play.
        /// </summary>
        public string lastTrigger;

        public void SetTrigger(string name) {
            lastTrigger = name;
        }
    }

    public class Canvas : Behaviour {
    }

    [AttributeUsage(AttributeTargets.Field)]
    public class HeaderAttribute : Attribute {
        public HeaderAttribute(string header) {
        }
    }
}
