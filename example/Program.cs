// The start: does Unity's part for scene "1" and no more. Each line typed is one frame of 0.1 s
// with the keys on it held ("w g", "up i", "space", an empty line for none); "wait S" runs S
// seconds of frames with no key. It prints the stand-in's log, then a status line.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Duel
{
    public const float FrameSeconds = 0.1f;
    static readonly int[] playerOneShots = { 13, 19, 20 }, playerTwoShots = { 14, 17, 18 };
    static readonly Vector3[] ways = { Vector3.up, Vector3.down, Vector3.left, Vector3.right };
    static readonly Dictionary<GameObject, int> heading = new Dictionary<GameObject, int>();
    static readonly HashSet<(GameObject, GameObject)> entered = new HashSet<(GameObject, GameObject)>();

    public static void Start(TextWriter log)
    {
        Engine.Log = log;
        Engine.Register("1", Scene1.Build);
        Engine.Load("1");
    }

    public static string Play(string line)
    {
        var keys = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (keys.Length == 2 && keys[0] == "wait")
            for (int n = (int)Math.Round(float.Parse(keys[1]) / FrameSeconds); n > 0; n--) Engine.Frame(FrameSeconds, Array.Empty<string>(), MoveShots);
        else
            Engine.Frame(FrameSeconds, keys, MoveShots);
        return $"t={Time.time:0.0} p1 {Status(Scene1.playerOne, s => s.GetComponent<main>().vida)} p2 {Status(Scene1.playerTwo, s => s.GetComponent<main2p>().vida)}";
    }

    static string Status(GameObject player, Func<GameObject, int> vida) =>
        Engine.Scene.Contains(player) ? $"vida {vida(player)} at {player.transform.position}" : "gone";

    // A shot flies at 10 units a second of game time the way its caster last cast, and enters
    // each player or pillar it comes within 0.6 of.
    static void MoveShots()
    {
        foreach (var shot in Engine.Scene.Where(IsShot).ToArray())
        {
            if (!heading.TryGetValue(shot, out var way))
                heading[shot] = way = playerOneShots.Contains(shot.layer) ? main.direction2 : main2p.direction2;
            shot.transform.position += ways[way] * (10 * Time.deltaTime);
            foreach (var target in Engine.Scene.Where(o => o.GetComponent<Collider2D>() != null && !IsShot(o)).ToArray())
            {
                float dx = target.transform.position.x - shot.transform.position.x, dy = target.transform.position.y - shot.transform.position.y;
                if (dx * dx + dy * dy < 0.6f * 0.6f && entered.Add((shot, target)))
                    target.SendMessage("OnTriggerEnter2D", shot.GetComponent<Collider2D>());
            }
        }
    }

    static bool IsShot(GameObject obj) =>
        obj.GetComponent<Collider2D>() != null && (playerOneShots.Contains(obj.layer) || playerTwoShots.Contains(obj.layer));
}

static class Program
{
    static void Main()
    {
        Duel.Start(Console.Out);
        for (string line; (line = Console.ReadLine()) != null;) Console.WriteLine(Duel.Play(line));
    }
}
