// The start: does the engine's part, through the stand-in in stubs/, as the bench's scene would.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class Bench
{
    Slider slider;
    GameObject[] slots, blocks;
    Ampermeter needle;

    /// <summary>
    /// Creates a new GameObject, which registers itself in the shared World.objects list, and
    /// returns the one component attached to it.
    /// </summary>
    static T Make<T>(string name) where T : Component, new() => new GameObject(name).AddComponent<T>();

    static GameObject Part<T>(string name, float x, float y, float resistance) where T : Component, new()
    {
        // Builds a circuit part at (x, y) carrying a Resistance, a Collider2D and the behaviour T.
        // The collider's box takes the object's localScale, so changing the scale changes what the
        // part overlaps.
        var part = new GameObject(name);
        part.transform.position = new Vector3(x, y, 0);
        part.AddComponent<Resistance>().resistance = resistance;
        part.AddComponent<Collider2D>();
        part.AddComponent<T>();
        return part;
    }

    // Lays out a fresh bench: camera, canvas, label prefab, slider, etalon, slots, blocks, needle last.
    public static Bench Build() => new();

    Bench()
    {
        // Each GameObject adds itself to the shared list, so clearing it first keeps an earlier
        // bench's objects out of this bench's frames and label lookups.
        World.objects.Clear();
        Camera.main = Make<Camera>("Main Camera");
        Camera.main.transform.position = new Vector3(0, 0, -10);
        var canvas = Make<Canvas>("Canvas");
        var label = Make<Text>("Label");
        slider = Make<Slider>("Slider");
        slider.gameObject.AddComponent<SliderValChanger>().txt = Make<Text>("Readout");
        var etalon = Make<Resistance>("Etalon");
        etalon.resistance = 3;
        slots = new[] { -3, 0, 3 }.Select(x => Part<TestResistance>("Slot at " + x, x, 0, 1)).ToArray();
        // Puts blocks R2, R3 and R6 below the slots at x = 3 * i - 3; for example, R3 has i = 1
        // and sits at (0, -5).
        blocks = new[] { 2, 3, 6 }.Select((r, i) => Part<DragObject>("R" + r, 3 * i - 3, -5, r)).ToArray();
        foreach (var block in blocks)
        {
            var tagger = block.AddComponent<ResTagger>();
            tagger.renderCanvas = canvas;
            tagger.text = label;
        }
        // World.Frame sends Update in creation order, so the needle, made last, updates after the
        // slots in the same frame.
        needle = Make<Ampermeter>("Needle");
        needle.firstR = slots[0];
        needle.secondR = slots[1];
        needle.thirdR = slots[2];
        needle.Etalon = etalon.gameObject;
        needle.slider = slider;
    }

    // Runs a command ("" for none), then one frame, and returns what the screen shows.
    public string Do(string command)
    {
        // Splitting with RemoveEmptyEntries turns "" into zero words, so an empty command only
        // runs a frame.
        var w = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (w.Length == 4 && w[0] == "drag")
        {
            // Plays the mouse: presses on the block, moves to (X, Y), lets go.
            var block = blocks.First(b => b.name == w[1]);
            Input.mousePosition = Camera.main.WorldToScreenPoint(block.transform.position);
            block.SendMessage("OnMouseDown");
            // For "drag R2 -3 1" the screen point is (250, 350, 10), because screen z is 0 minus
            // the camera's -10.
            Input.mousePosition = Camera.main.WorldToScreenPoint(new Vector3(float.Parse(w[2]), float.Parse(w[3]), 0));
            block.SendMessage("OnMouseDrag");
        }
        else if (w.Length == 2 && w[0] == "slide")
        {
            slider.value = float.Parse(w[1]);
        }
        World.Frame();
        var s = $"needle {needle.transform.eulerAngles.z}, parallel {needle.totalR}, readout {slider.GetComponent<SliderValChanger>().txt.text}\n";
        foreach (var slot in slots)
        {
            var blocksIn = slot.GetComponent<TestResistance>().GetColliders().Select(c => c.gameObject.name);
            s += $"{slot.name}: {slot.GetComponent<Resistance>().resistance} [{string.Join(" ", blocksIn)}]\n";
        }
        foreach (var b in blocks)
        {
            // Objects without a Text give null, which the ?. skips; First throws if no label's
            // text equals the block name.
            var label = World.objects.Select(o => o.GetComponent<Text>()).First(t => t?.text == b.name);
            s += $"{b.name} at {b.transform.position}, height {b.transform.localScale.y}, label '{label.text}' at {label.transform.position}\n";
        }
        return s;
    }

    static void Main()
    {
        var bench = Build();
        // The loop starts with "" so one frame is shown before any input is read, and it stops
        // when ReadLine returns null.
        for (var line = ""; line != null; line = Console.ReadLine())
        {
            Console.Write(bench.Do(line));
        }
    }
}
