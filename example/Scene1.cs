// Scene "1" built in code, the way the editor's scene holds it: the objects, their sprites and
// sounds, the scripts' inspector values and their prefabs. Engine scenes are not written; this
// plays that part for the stand-in in stubs/.
using UnityEngine;

public static class Scene1
{
    /// <summary>
    /// Build fills these public statics again each time scene "1" is loaded, because Engine.Load
    /// reruns the registered builder; Duel.Play reads playerOne and playerTwo from here for its
    /// status line.
    /// </summary>
    public static GameObject playerOne, playerTwo, pillar, controls, blackBlock, stunMarker;
    public static GameObject[] barOne, barTwo;
    public static GameObject emptyBarOne, emptyBarTwo, endScreenOne, endScreenTwo;
    public static AudioSource normalSong, finalSongOne, finalSongTwo;

    public static void Build()
    {
        // One smoke prefab is shared by both players and the pillar. Effect never adds its object
        // to Engine.Scene, so it stays out of play until a script instantiates it.
        var smoke = Effect<death>("smoke");
        var one = Live("p1", -4, 0).AddComponent<main>();
        // Duel.MoveShots only sends OnTriggerEnter2D to scene objects that have a Collider2D and
        // are not on a shot layer. A player's layer stays 0, so with this collider it counts as a
        // target.
        one.gameObject.AddComponent<Collider2D>();
        (one.vida, one.daño, one.hitImpulse, one.hitRate) = (20, 1, 2, new[] { 0.5f, 1.5f, 1.5f });
        (one.hit, one.expeHit, one.sempraHit) = (Shot("p1 hit", 13), Shot("p1 expeHit", 20), Shot("p1 sempraHit", 19));
        (one.smoke, one.death, one.lighting) = (smoke, Effect<death>("p1 death"), Effect<lighting>("p1 lighting"));
        (one.introText, one.expeImage, one.sempraImage) = (Effect<text>("p1 intro text", 3), Effect<text>("expeImage", 1), Effect<text>("sempraImage", 1));
        (one.hitSound, one.kedabraHitSound, one.dyingSound) = (Sound("p1 hitSound"), Sound("p1 spellSound"), Sound("p1 dyingSound"));
        playerOne = one.gameObject;

        var two = Live("p2", 4, 0).AddComponent<main2p>();
        two.gameObject.AddComponent<Collider2D>();
        (two.vida, two.daño, two.hitImpulse, two.hitRate) = (20, 1, 2, new[] { 0.5f, 1.5f, 1.5f });
        (two.hit, two.kedabraHit, two.crucioHit) = (Shot("p2 hit", 14), Shot("p2 kedabraHit", 17), Shot("p2 crucioHit", 18));
        (two.smoke, two.death, two.lighting) = (smoke, Effect<death>("p2 death"), Effect<lighting>("p2 lighting"));
        (two.introText, two.kedabraImage, two.crucioImage) = (Effect<text2p>("p2 intro text", 3), Effect<text2p>("kedabraImage", 1), Effect<text2p>("crucioImage", 1));
        (two.hitSound, two.kedabraHitSound, two.dyingSound) = (Sound("p2 hitSound"), Sound("p2 spellSound"), Sound("p2 dyingSound"));
        playerTwo = two.gameObject;

        barOne = Bar("p1", Live("p1 bar", -6, 4).AddComponent<hplife>());
        barTwo = Bar("p2", Live("p2 bar", 6, 4).AddComponent<hplife_volde>());
        // Wire fills the empty bar's hp fields from the same sprite array as the full bar, so both
        // scripts act on the same twenty sprites. The empty bar starts hidden.
        emptyBarOne = Wire(Live("p1 empty bar", -6, 4, false).AddComponent<hpto0>(), barOne);
        emptyBarTwo = Wire(Live("p2 empty bar", 6, 4, false).AddComponent<hpto0_volde>(), barTwo);

        // Straight above player two, where its up shot reaches it.
        pillar = Live("pillar", 4, 3);
        pillar.AddComponent<Collider2D>();
        // The pillar is at (4, 3) and player two is at (4, 0), 3 units apart. A shot that enters
        // the pillar's 0.6 radius gets OnTriggerEnter2D sent to blockpilar.
        pillar.AddComponent<blockpilar>().smoke = smoke;

        controls = Live("controls", 0, 0);
        controls.AddComponent<controlGUI>();
        blackBlock = Live("black block", 0, 0);
        blackBlock.AddComponent<destroyBlackBlock>();
        stunMarker = Live("stun marker", 4, 1, false);
        stunMarker.AddComponent<stun>();

        normalSong = Sound("normal song");
        // spacebutton enables this sprite 1.5 s of game time after harryIsDead is set, then waits
        // for space to reload scene "1".
        var twoWins = Live("end screen: p2 wins", 0, 0, false).AddComponent<spacebutton>();
        (twoWins.finalSong, twoWins.normalSong) = (finalSongTwo = Sound("p2 final song"), normalSong);
        var oneWins = Live("end screen: p1 wins", 0, 0, false).AddComponent<spacebutton2>();
        (oneWins.finalSong, oneWins.normalSong) = (finalSongOne = Sound("p1 final song"), normalSong);
        (endScreenTwo, endScreenOne) = (twoWins.gameObject, oneWins.gameObject);
        // Sound has already added this object to the scene, so Play writes its "plays" line to the
        // log.
        normalSong.Play();
    }

    // An object of the live scene with a sprite, shown or hidden from the start.
    static GameObject Live(string name, float x, float y, bool shown = true)
    {
        var obj = new GameObject(name);
        obj.transform.position = new Vector3(x, y);
        obj.AddComponent<SpriteRenderer>().enabled = shown;
        Engine.Add(obj);
        return obj;
    }

    static AudioSource Sound(string name)
    {
        var obj = new GameObject(name);
        // Adding the object to the scene lets Say log its plays and stops. It has no
        // MonoBehaviour, so frames never call Start or Update on it.
        Engine.Add(obj);
        return obj.AddComponent<AudioSource>();
    }

    // Prefabs stay out of the live scene until a script instantiates them.
    static GameObject Shot(string name, int layer)
    {
        // The layer decides the direction in Duel: layers 13, 19 and 20 fly player one's way, and
        // layers 14, 17 and 18 fly player two's way.
        var shot = new GameObject(name) { layer = layer };
        shot.AddComponent<SpriteRenderer>();
        shot.AddComponent<Collider2D>();
        return shot;
    }

    static GameObject Effect<T>(string name, int seconds = 0) where T : Component, new()
    {
        var effect = new GameObject(name);
        effect.AddComponent<SpriteRenderer>();
        var script = effect.AddComponent<T>();
        // Only text and text2p scripts receive seconds, in their field i. For any other T the
        // value is ignored.
        if (script is text label) label.i = seconds;
        if (script is text2p label2p) label2p.i = seconds;
        return effect;
    }

    // hp1..hp20, of which only the full bar shows at the start.
    static GameObject[] Bar(string player, Component bar)
    {
        // The array has 21 slots so that index n holds sprite hpN. Slot 0 stays null.
        var sprites = new GameObject[21];
        for (int n = 1; n <= 20; n++)
            sprites[n] = Live(player + " hp" + n, bar.transform.position.x, 4, n == 20);
        Wire(bar, sprites);
        return sprites;
    }

    // Sets the script's fields hp1, hp2, ... to the bar's sprites of those numbers.
    static GameObject Wire(Component script, GameObject[] sprites)
    {
        foreach (var field in script.GetType().GetFields())
            if (field.Name.StartsWith("hp")) field.SetValue(script, sprites[int.Parse(field.Name.Substring(2))]);
        return script.gameObject;
    }
}
