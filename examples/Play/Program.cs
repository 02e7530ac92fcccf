// The host's part of the game, done by Unity's player in the real build: it builds the title and
// level scenes (engine scenes are not part of the scripts), reads typed commands and prints the
// scene as text after each one.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Rallelix.LevelBar;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Play
{
    /// <summary>
    /// A key word is a single letter or an arrow name without "Arrow": Command appends that suffix
    /// to any longer word, so "Up" means UpArrow.
    /// </summary>
    const string Usage = "usage: enter | restart | N [W A S D Up Down Left Right ...] [click X Y]";

    public static void Main()
    {
        // RunFrame builds a pending scene by calling its entry in SceneManager.builders, so the
        // builders must be registered before the first frame runs.
        Register();
        SceneManager.LoadScene(0);
        // One frame builds the title scene and runs its Awake and Start calls, so the first
        // printout shows the scene as built.
        PlayerLoop.RunFrame();
        Print();
        string line;
        // The loop ends when input ends and ReadLine returns null.
        while ((line = Console.ReadLine()) != null)
        {
            // An unreadable command runs no frame and prints no scene.
            if (Command(line)) Print();
            else Console.WriteLine(Usage);
        }
    }

    /// <summary>Build index 0 is the title; 1 and 2 are the two levels, built alike.</summary>
    public static void Register()
    {
        SceneManager.builders[0] = Title;
        SceneManager.builders[1] = Level;
        SceneManager.builders[2] = Level;
    }

    /// <summary>Runs one typed command; false when it can't be read.</summary>
    public static bool Command(string line)
    {
        // Empty entries are dropped, so repeated spaces are harmless, and a blank line gives zero
        // words, which is rejected below.
        var words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 1 && words[0] == "enter")
        {
            // Find skips inactive objects, so this does nothing when no active Enter exists, as in
            // a level, yet the command still counts as read.
            GameObject.Find("Enter")?.GetComponent<Enter>().buttonfunc();
            return true;
        }
        if (words.Length == 1 && words[0] == "restart")
        {
            // Restart runs only while GameOverPanel is active in the hierarchy, because Find
            // ignores inactive objects.
            if (GameObject.Find("GameOverPanel") != null) GameObject.Find("Functions").GetComponent<Functions>().Restart();
            return true;
        }
        // Zero frames is allowed: "0" runs nothing and just prints the scene again. A negative
        // count is rejected.
        if (words.Length == 0 || !int.TryParse(words[0], out int frames) || frames < 0) return false;
        var keys = new List<KeyCode>();
        bool click = false;
        // The first-letter check rejects words such as "5", which Enum.TryParse would otherwise
        // read as a numeric KeyCode. Parsing ignores case, so "w" gives W and "left" gives
        // LeftArrow. "UpArrow" becomes "UpArrowArrow" and fails.
        for (int i = 1; i < words.Length; i++)
        {
            // "click" without two numbers after it is tried as a key, as "clickArrow", and the
            // command fails.
            if (words[i] == "click" && i + 2 < words.Length && float.TryParse(words[i + 1], out float x) && float.TryParse(words[i + 2], out float y))
            {
                click = true;
                // The cursor is in screen pixels with y up. It stays set after the command, while
                // the button does not.
                Input.mousePosition = new Vector3(x, y);
                i += 2;
            }
            else if (char.IsLetter(words[i][0]) && Enum.TryParse(words[i].Length == 1 ? words[i] : words[i] + "Arrow", true, out KeyCode key))
                keys.Add(key);
            else
                return false;
        }
        // The keys are held for every frame of the command. "10 W" holds W for 10 frames, which is
        // 0.2 s.
        Input.keys.UnionWith(keys);
        Input.leftButton = click;
        for (int i = 0; i < frames; i++)
            PlayerLoop.RunFrame();
        Input.keys.Clear();
        Input.leftButton = false;
        return true;
    }

    /// <summary>A line an object: place, turn, and the state that the scripts change.</summary>
    public static void Print()
    {
        // Time.time counts frames at 0.02 s each.
        Console.WriteLine($"build index {SceneManager.GetActiveScene().buildIndex}, time {Time.time:0.00} s");
        foreach (var o in PlayerLoop.objects)
        {
            var p = o.transform.position;
            var q = o.transform.rotation;
            // The angle 2·atan2(z, w) is the turn about z, which holds for a rotation about z
            // only. For 90°, q = (0, 0, sin 45°, cos 45°), giving 2·45 = 90.
            var line = $"{o.name} ({p.x:0.##}, {p.y:0.##}, {p.z:0.##}) {2 * Mathf.Atan2(q.z, q.w) * Mathf.Rad2Deg:0.#}°";
            if (!o.activeSelf) line += " inactive";
            // Only public instance fields of primitive type are shown, so strings, enums and
            // object references never appear.
            foreach (var script in o.GetComponents<MonoBehaviour>())
                foreach (var field in script.GetType().GetFields().Where(f => !f.IsStatic && f.FieldType.IsPrimitive))
                    line += $" {field.Name}={field.GetValue(script)}";
            var animator = o.GetComponent<Animator>();
            if (animator != null)
                line += string.Concat(animator.parameters.Select(v => $" {v.Key}={v.Value}")) + $" controller={animator.runtimeAnimatorController?.name}";
            // The placeholder sprites carry their field names, so this shows which of the script's
            // sprites is in use.
            if (o.GetComponent<SpriteRenderer>() is SpriteRenderer renderer) line += $" sprite={renderer.sprite?.name}";
            if (o.GetComponent<Image>() is Image image) line += $" fill={image.fillAmount:0.###}";
            if (o.GetComponent<Text>() is Text text) line += $" text={text.text}";
            Console.WriteLine(line);
        }
    }

    /// <summary>
    /// The parent is set before localPosition, because the parent setter keeps the world position.
    /// x and y therefore end up relative to the parent.
    /// </summary>
    static GameObject Make(string name, float x = 0, float y = 0, GameObject parent = null, string tag = "Untagged", bool rect = false)
    {
        var o = new GameObject(name) { tag = tag };
        // The RectTransform replaces the Transform. It must come before the parent link, since the
        // replacement starts unattached.
        if (rect) o.AddComponent<RectTransform>();
        o.transform.parent = parent?.transform;
        o.transform.localPosition = new Vector3(x, y);
        return o;
    }

    /// <summary>A box of the given size; with a body it moves by velocity and is told of contacts.</summary>
    static Collider2D Box(GameObject o, float width, float height, bool body = false, bool trigger = false)
    {
        // Pairs are checked only when at least one side has a Rigidbody2D, so two boxes without
        // bodies never report contact with each other.
        if (body) o.AddComponent<Rigidbody2D>();
        var box = o.AddComponent<Collider2D>();
        box.size = new Vector2(width, height);
        // A trigger on either side turns contact messages into OnTrigger calls instead of
        // OnCollision calls.
        box.isTrigger = trigger;
        return box;
    }

    /// <summary>A moving box with its script, kept out of the scene for the scripts to copy.</summary>
    static GameObject Prefab<T>(string name, float size, string tag = "Untagged") where T : MonoBehaviour, new()
    {
        var prefab = Make(name, tag: tag);
        Box(prefab, size, size, body: true);
        prefab.AddComponent<T>();
        // The prefab leaves the scene, so its scripts never wake or update. Only its copies do.
        return PlayerLoop.Prefab(prefab);
    }

    /// <summary>Blank placeholders named after the script's sprite and controller fields.</summary>
    static void Placeholders(MonoBehaviour script)
    {
        // Every public field declared on the script's own class is filled: a Sprite field gets a
        // sprite, and any other field gets a controller.
        foreach (var field in script.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly))
            field.SetValue(script, field.FieldType == typeof(Sprite) ? new Sprite { name = field.Name } : new RuntimeAnimatorController { name = field.Name });
    }

    static void Title()
    {
        // The camera sits at z = -10, at x and y zero.
        Make("Main Camera", tag: "MainCamera").AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
        Make("Enter").AddComponent<Enter>();
        var killer = Make("killerrrr_00000");
        killer.AddComponent<SpriteRenderer>();
        killer.AddComponent<Animator>();
        killer.AddComponent<karakter>();
        Placeholders(killer.AddComponent<Killer>());
        var look = Make("Look", 6, 0);
        look.AddComponent<SpriteRenderer>();
        Placeholders(look.AddComponent<Look>());
    }

    /// <summary>An arena about 24 x 16 units around the origin.</summary>
    static void Level()
    {
        var camera = Make("Main Camera", tag: "MainCamera");
        camera.AddComponent<Camera>();
        camera.AddComponent<CameraFollow>();

        var player = Make("PainKiller");
        player.AddComponent<PainKiller>();
        player.AddComponent<Animator>();
        player.AddComponent<SpriteRenderer>();
        Box(player, 1, 1, body: true);
        // The Gun sits 0.4 along its holder's x axis and its SpawnPoint 0.4 further, which is 0.8
        // from the player when unrotated.
        var holder = Make("GunHolder", 0, 0, player);
        holder.AddComponent<GunHolder>();
        var gun = Make("Gun", 0.4f, 0, holder).AddComponent<Gun>();
        gun.gameObject.AddComponent<Animator>();
        gun.SpawnPoint = Make("SpawnPoint", 0.4f, 0, gun.gameObject);

        // The panel starts active, so the restart command finds it unless a script deactivates it.
        var panel = Make("GameOverPanel");
        Make("Functions").AddComponent<Functions>().gameoverpanel = panel;

        // The bar is placed at y 280 in the same units as the other positions, with a size of 300
        // × 20.
        var levelBar = Make("LevelBar", 0, 280, rect: true);
        ((RectTransform)levelBar.transform).sizeDelta = new Vector2(300, 20);
        var bar = levelBar.AddComponent<LevelBar>();
        bar.bars = Make("Bars", 0, 0, levelBar, rect: true).transform;
        bar.m_CurrentLevelText = Make("CurrentLevel", -20, 0, levelBar, rect: true).AddComponent<Text>();
        bar.m_NextLevelText = Make("NextLevel", 320, 0, levelBar, rect: true).AddComponent<Text>();
        // The bar is built without a parent. At 181 it leaves the scene with its Fill child, as a
        // prefab that LevelBar copies.
        bar.p_Bar = Make("Bar", rect: true);
        ((RectTransform)bar.p_Bar.transform).sizeDelta = new Vector2(0, 20);
        Make("Fill", 0, 0, bar.p_Bar, rect: true).AddComponent<Image>();
        PlayerLoop.Prefab(bar.p_Bar);

        gun.BulletPrefab = Prefab<bullet>("Bullet", 0.2f);
        var enemyBulletPrefab = Prefab<enemybullet>("EnemyBullet", 0.2f);
        // The Animator is added after the object leaves the scene, and copies still receive it.
        var rusherPrefab = Prefab<Rusher>("Rusher", 1, "rusher");
        rusherPrefab.AddComponent<Animator>();

        // The shooters at (6, 3) and (6, −3) have no body, so they only register contact with
        // moving objects.
        foreach (float y in new[] { 3f, -3f })
        {
            var shooter = Make("Shooter", 6, y, tag: "shooter");
            shooter.AddComponent<Shooter>();
            shooter.AddComponent<Animator>();
            Box(shooter, 1, 1);
            // The gun points along -x at no rotation, so it sits on that side of its holder.
            var shooterGun = Make("ShooterGun", -0.4f, 0, Make("ShooterGunHolder", 0, 0, shooter)).AddComponent<ShooterGun>();
            shooterGun.BulletPrefab = enemyBulletPrefab;
            // The enemy spawn point ends up 0.8 to the left of the shooter.
            shooterGun.SpawnPoint = Make("SpawnPoint", -0.4f, 0, shooterGun.gameObject);
        }

        foreach (float y in new[] { 5f, -5f })
        {
            var site = Make("Infection", 0, y);
            // Each site is a 3 × 3 trigger. Its five spawn points lie on a unit circle 72° apart:
            // i = 1 gives about (0.31, 0.95) from the site.
            site.AddComponent<Infection>().Rusher = rusherPrefab;
            Box(site, 3, 3, trigger: true);
            for (int i = 0; i < 5; i++)
                Make("SpawnPoint", MathF.Cos(i * 2 * MathF.PI / 5), MathF.Sin(i * 2 * MathF.PI / 5), site);
        }

        // XAxis spans x −12..−9 and y −8..8. YAxis spans y 7..8 and x −12..12. Both are triggers
        // without bodies.
        Box(Make("XAxis", -10.5f, 0, tag: "XAxis"), 3, 16, trigger: true);
        Box(Make("YAxis", 0, 7.5f, tag: "YAxis"), 24, 1, trigger: true);
    }
}
