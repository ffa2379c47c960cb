// Stand-in for the Unity engine's player loop, which can't be had here. Scenes are registered by
// name with the code that builds them; input comes as typed commands, one a line, and after each
// command the screen is printed: the scene, the cursor, the active UI, the camera and the sprites.
//   wait S         S seconds with no input
//   hold KEY S     KEY (W, A, S, D, R, Mouse0, Mouse1) held for S seconds, pressed on its first frame
//   press KEY      one frame with KEY pressed; `press Mouse0` is a left click
//   mouse DX DY    one frame with those Mouse X and Mouse Y axes
//   click NAME     one frame in which the active UI button NAME is clicked
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class Engine
    {
        /// <summary>
        /// Every frame lasts exactly 1/60 s, unlike Unity, whose frame times vary; Time.deltaTime
        /// gives this constant.
        /// </summary>
        internal const float frameTime = 1f / 60;
        public static TextWriter output = Console.Out;
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        internal static List<GameObject> objects = new List<GameObject>();
        static readonly List<(IEnumerator routine, double due)> coroutines = new List<(IEnumerator, double)>();
        static readonly HashSet<(Collider, Collider)> contacts = new HashSet<(Collider, Collider)>();
        internal static readonly HashSet<KeyCode> held = new HashSet<KeyCode>(), pressed = new HashSet<KeyCode>();
        internal static float mouseX, mouseY;
        static string current, pending;
        static UI.Button clicked;
        static double time;

        public static void RegisterScene(string name, Action build) => scenes[name] = build;

        internal static void Report(string line) => output.WriteLine("> " + line);

        // Loads the first scene and shows it.
        public static void Start(string scene)
        {
            Load(scene);
            Screen();
        }

        public static void Run(TextReader input)
        {
            for (string line; (line = input.ReadLine()) != null;)
            {
                Command(line);
            }
        }

        public static void Command(string line)
        {
            var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            string verb = words.Length > 0 ? words[0] : "";
            KeyCode key = default;
            float a = 0, b = 0;
            bool known = verb switch
            {
                "wait" => words.Length == 2 && Number(words[1], out a),
                "hold" => words.Length == 3 && Enum.TryParse(words[1], out key) && Number(words[2], out a),
                "press" => words.Length == 2 && Enum.TryParse(words[1], out key),
                "mouse" => words.Length == 3 && Number(words[1], out a) && Number(words[2], out b),
                "click" => words.Length == 2,
                _ => false
            };
            if (!known)
            {
                Report("unknown command: " + line);
            }
            else if (verb == "wait")
            {
                Frames(a);
            }
            else if (verb == "mouse")
            {
                (mouseX, mouseY) = (a, b);
                Frame();
                mouseX = mouseY = 0;
            }
            else if (verb == "click")
            {
                Click(words[1]);
            }
            else
            {
                held.Add(key);
                pressed.Add(key);
                Frame();
                pressed.Clear();
                Frames(verb == "hold" ? a - frameTime : 0);
                held.Clear();
            }
            Screen();
        }

        static bool Number(string word, out float value) =>
            float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out value);

        static void Frames(float seconds)
        {
            for (int n = (int)Math.Round(seconds / frameTime); n > 0; n--)
            {
                Frame();
            }
        }

        static void Click(string name)
        {
            clicked = Active().Where(o => o.name == name).Select(o => o.GetComponent<UI.Button>()).FirstOrDefault(b => b != null);
            if (clicked == null)
            {
                Report("no active button: " + name);
            }
            else
            {
                Frame();
            }
        }

        internal static void LoadScene(string name)
        {
            if (scenes.ContainsKey(name))
            {
                // The scene is built at the end of the current frame (see Frame), whereas Unity
                // completes a LoadScene in the next frame.
                pending = name;
            }
            else
            {
                Report("scene not in the build: " + name);
            }
        }

        static void Load(string name)
        {
            objects = new List<GameObject>();
            coroutines.Clear();
            contacts.Clear();
            current = name;
            scenes[name]();
            Report("scene: " + name);
            Wake(Scripts());
        }

        static IEnumerable<GameObject> Active() => objects.Where(o => o.activeInHierarchy).ToList();

        static List<MonoBehaviour> Scripts() => Active().SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();

        static void Wake(List<MonoBehaviour> scripts)
        {
            foreach (var script in scripts.Where(s => !s.awoken))
            {
                script.awoken = true;
                Send(script, "Awake");
            }
        }

        // Runs a coroutine up to its next yield, and has it resume when the wait it yields is up.
        internal static void Advance(IEnumerator routine)
        {
            if (routine.MoveNext())
            {
                // Only WaitForSeconds gets its own delay. Any other yielded value, a nested
                // IEnumerator included, resumes after one frame, whereas Unity would run a yielded
                // IEnumerator as a nested coroutine.
                coroutines.Add((routine, time + (routine.Current is WaitForSeconds wait ? wait.seconds : frameTime)));
            }
        }

        static void Frame()
        {
            time += frameTime;
            var scripts = Scripts();
            Wake(scripts);
            foreach (var script in scripts.Where(s => s.enabled && !s.started))
            {
                script.started = true;
                Send(script, "Start");
            }
            foreach (var script in scripts.Where(s => s.enabled && s.gameObject.activeInHierarchy))
            {
                Send(script, "Update");
            }
            if (clicked != null)
            {
                var button = clicked;
                clicked = null;
                button.onClick();
            }
            foreach (var coroutine in coroutines.Where(c => c.due <= time + 1e-4).ToList())
            {
                coroutines.Remove(coroutine);
                Advance(coroutine.routine);
            }
            // Trigger messages come after Update and the coroutines, whereas Unity runs its
            // physics step, and so OnTriggerEnter, before Update.
            Triggers();
            if (pending != null)
            {
                string scene = pending;
                pending = null;
                Load(scene);
            }
        }

        // Two enabled colliders touch when their centres are no farther apart than their radii added.
        static void Triggers()
        {
            // Unity sends trigger messages only when a collider is set as a trigger and a
            // Rigidbody is involved; here any two enabled colliders on active objects qualify.
            var colliders = Active().SelectMany(o => o.components.OfType<Collider>()).Where(c => c.enabled).ToList();
            contacts.RemoveWhere(pair => !colliders.Contains(pair.Item1) || !colliders.Contains(pair.Item2));
            for (int i = 0; i < colliders.Count; i++)
            {
                for (int j = i + 1; j < colliders.Count; j++)
                {
                    var (a, b) = (colliders[i], colliders[j]);
                    bool touching = Vector3.Distance(a.transform.position, b.transform.position) <= a.radius + b.radius;
                    if (touching ? contacts.Add((a, b)) : contacts.Remove((a, b)))
                    {
                        string message = touching ? "OnTriggerEnter" : "OnTriggerExit";
                        a.gameObject.components.OfType<MonoBehaviour>().ToList().ForEach(s => Send(s, message, b));
                        b.gameObject.components.OfType<MonoBehaviour>().ToList().ForEach(s => Send(s, message, a));
                    }
                }
            }
        }

        // Messages are found by name, private or public, as Unity does.
        static void Send(MonoBehaviour script, string message, params object[] arguments) =>
            script.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, arguments);

        static void Screen()
        {
            output.WriteLine($"[{current}] cursor: visible={Cursor.visible}, lock={Cursor.lockState}");
            foreach (var canvas in Active().Where(o => o.GetComponent<Canvas>() != null))
            {
                Interface(canvas.transform, "  ");
            }
            foreach (var o in Active())
            {
                var camera = o.GetComponent<Camera>();
                if (camera != null)
                {
                    output.WriteLine(FormattableString.Invariant($"  camera {o.transform.position} forward {o.transform.forward} fov {camera.fieldOfView}"));
                }
                var sprite = o.GetComponent<SpriteRenderer>();
                if (sprite != null)
                {
                    output.WriteLine($"  {o.name} {sprite.color} forward {o.transform.forward}");
                }
            }
        }

        static void Interface(Transform parent, string indent)
        {
            foreach (var child in parent.children.Where(c => c.gameObject.activeSelf))
            {
                var text = child.GetComponent<UI.Text>();
                float width = child.localScale.x;
                output.WriteLine(indent + child.gameObject.name + (text != null ? $" \"{text.text}\"" : "")
                    + (width != 1 ? " width " + Vector3.Show(width) : ""));
                Interface(child, indent + "  ");
            }
        }
    }
}
