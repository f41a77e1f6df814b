/*
 * Builds a small scene of objects carrying the game's scripts, sends Awake and then Start to each,
 * and then reads console lines until input ends or the application quits. Each line moves the
 * pointer, advances the clock and sends Update to every object, or sends one named message to one
 * object. The whole scene's state is printed after each line.
 */
using Fungus;
using UnityEngine;

var player = new Player();
var quit = false;
// Application.Quit raises quitting. The loop checks the flag before reading again, so the scene is
// shown once more and then the loop stops.
Application.quitting += () => quit = true;
player.Show();
// ReadLine returns null at end of input, which fails the pattern and ends the loop.
while (!quit && Console.ReadLine() is { } line)
{
    player.Do(line);
    player.Show();
}

// The Unity player's part: one scene of the scripts, wired as the inspector would.
public class Player
{
    public readonly Dictionary<string, GameObject> scene = new();
    public int endings;

    /// <summary>
    /// A repeated name replaces the earlier entry in the scene.
    /// </summary>
    GameObject Add(string name) => scene[name] = new GameObject(name);

    /// <summary>
    /// Makes four blank textures named after the object plus 0 to 3, such as Loop0 to Loop3.
    /// </summary>
    static Texture2D[] Frames(string name) => Enumerable.Range(0, 4).Select(i => new Texture2D(name + i)).ToArray();

    public Player()
    {
        // Time.time is static, so each new player starts its clock at zero.
        Time.time = 0;
        var camera = Add("Camera");
        camera.AddComponent<Camera>();
        camera.AddComponent<CameraShake>();
        camera.transform.position = new Vector3(0, 0, -10);
        Add("Difference1").AddComponent<PointCounter>();
        Add("Difference2").AddComponent<PointCounter>();
        Add("Eraser").AddComponent<PointCounter>().erase = true;
        var ending = Add("Ending").AddComponent<Clickable2D>();
        ending.Clicked += () => { endings++; Console.WriteLine("The ending plays."); };
        var final = Add("FinalCount").AddComponent<FinalCount>();
        final.count_differences = 2;
        final.endClick = ending.gameObject;
        Add("Restart").AddComponent<Restart>();
        Add("Exit").AddComponent<Exit>();
        var on = Add("On");
        var off = Add("Off");
        // Off starts inactive, so SendMessage skips it: it gets no Awake, Start or Update until
        // something activates it.
        off.SetActive(false);
        foreach (var (self, target) in new[] { (on, off), (off, on) })
        {
            var swap = self.AddComponent<ActiveInactive>();
            swap.selfGameObject = self;
            swap.targetGameObject = target;
        }
        var drag = Add("Picture").AddComponent<Drag>();
        drag.selfGameObject = drag.transform;
        drag.realityGameObject = Add("Twin").transform;
        drag.realityGameObject.position = new Vector3(3, 0, 0);
        var loop = Add("Loop");
        loop.AddComponent<Renderer>();
        var endless = loop.AddComponent<EndlessGif>();
        endless.frames = Frames("Loop");
        endless.framesPerSecond = 10;
        var once = Add("Once");
        once.AddComponent<Renderer>();
        var gif = once.AddComponent<OnceGif>();
        gif.frames = Frames("Once");
        gif.framesPerSecond = 10;
        gif.gameObject = once;
        // Every object gets Awake before any object gets Start.
        foreach (var o in scene.Values) o.SendMessage("Awake");
        foreach (var o in scene.Values) o.SendMessage("Start");
    }

    public void Do(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // A line like mouse 100 450 sets the pointer in pixels. Numbers that don't parse fall
        // through to the other branches and end at the help text.
        if (words is ["mouse", var x, var y] && float.TryParse(x, out var mouseX) && float.TryParse(y, out var mouseY))
            Input.mousePosition = new Vector3(mouseX, mouseY, 0);
        else if (words is ["frame", var seconds] && float.TryParse(seconds, out var elapsed))
        {
            Time.time += elapsed;
            foreach (var o in scene.Values) o.SendMessage("Update");
        }
        else if (words is [var name, var message] && scene.TryGetValue(name, out var target))
            target.SendMessage(message);
        else
            Console.WriteLine("Try NAME MESSAGE, mouse X Y or frame SECONDS.");
    }

    public void Show()
    {
        foreach (var o in scene.Values)
            Console.WriteLine($"{o.name} {(o.activeSelf ? "active" : "inactive")} {o.transform.position} {o.GetComponent<Renderer>()?.material.mainTexture?.name}");
    }
}
