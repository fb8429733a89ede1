// The host plays Unity's part: it builds the scenes and runs a frame a line of input.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    /// <summary>
    /// Kept static so the tests and the per-frame report can reach the play scene's objects; after
    /// the title scene replaces the play scene, they still point at its old objects.
    /// </summary>
    public static GameObject background, player;
    /// <summary>
    /// Holds the scripts whose Start has run, matched by instance, so scripts on rebuilt scenes or
    /// on fresh clones start again.
    /// </summary>
    static readonly HashSet<MonoBehaviour> started = new();

    public static void Main()
    {
        BuildTitle();
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Frame(line);
            // True only while a play scene is up: before the first BuildPlay player is null, and
            // NewScene clears an old player out of the scene.
            if (GameObject.scene.Contains(player))
            {
                Console.WriteLine($"velocity {player.GetComponent<Rigidbody2D>().velocity} flipX {player.GetComponent<SpriteRenderer>().flipX} offset {background.GetComponent<Renderer>().material.GetTextureOffset("_MainTex")} shots {GameObject.scene.Count(o => o.name == "Snot Shot")}");
            }
        }
    }

    static void NewScene()
    {
        GameObject.scene.Clear();
        new GameObject("Main Camera").AddComponent<Camera>();
    }

    public static GameObject BuildTitle()
    {
        NewScene();
        var title = new GameObject("Title");
        title.AddComponent<SpriteRenderer>();
        title.AddComponent<StartGameListener>();
        return title;
    }

    public static void BuildPlay()
    {
        NewScene();
        background = new GameObject("Background");
        background.AddComponent<Renderer>();
        background.AddComponent<BackgroundScroll>();
        player = new GameObject("Player");
        player.AddComponent<SpriteRenderer>();
        player.AddComponent<Rigidbody2D>();
        player.AddComponent<BoxCollider2D>();
        player.AddComponent<Animator>();
        var controller = player.AddComponent<PlayerMovementController>();
        // As the inspector sets them.
        controller.snotShot = new GameObject("Snot Shot");
        controller.snotShot.AddComponent<SpriteRenderer>();
        // Taken out of the scene so it acts like a prefab: it is never visited by Frame and never
        // counted as a shot, and only copies made by Instantiate join the scene.
        GameObject.scene.Remove(controller.snotShot);
        controller.shotPoint = new GameObject("Shot Point");
        controller.shotPoint.transform.position = new Vector3(0.5f, 0, 0);
    }

    public static void Frame(string line)
    {
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        // Words that fail to parse become NaN and the finite filter drops them, along with
        // infinities; the two appended zeros fill missing axes, so "0 1" gives [0, 1, 0, 0] and
        // "space" gives [0, 0].
        var axes = words.Select(w => float.TryParse(w, CultureInfo.InvariantCulture, out var v) ? v : float.NaN).Where(float.IsFinite).Append(0f).Append(0f).ToList();
        Input.horizontal = axes[0];
        Input.vertical = axes[1];
        Input.space = words.Contains("space");
        // Any word at all counts as a key press, numeric or not; a blank line does not.
        Input.anyKeyDown = words.Length > 0;
        Time.deltaTime = 0.02f;
        // ToList snapshots the scene, so objects created while scripts run, such as shots, are not
        // visited this frame and don't break the enumeration; they start next frame.
        foreach (var script in GameObject.scene.ToList().SelectMany(o => o.components).OfType<MonoBehaviour>())
        {
            if (started.Add(script))
            {
                // Start runs once per script, in the same frame and just before its first Update.
                script.Call("Start");
            }
            script.Call("Update");
            script.Call("FixedUpdate");
        }
        // The switch waits until every script has run this frame, so the play scene's scripts
        // first run on the next frame.
        if (SceneManager.requested == "Game Play Scene")
        {
            SceneManager.requested = null;
            BuildPlay();
        }
    }
}
