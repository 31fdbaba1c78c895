using System;
using System.Globalization;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// The engine's part: builds the scene that the engine would load, with the Inspector fields that
/// the scene file would hold, and carries out the typed commands on it.
/// </summary>
public static class Game
{
    public static void Build(int players)
    {
        // Clears the scene so that repeated builds, as in the tests, start empty; PlayerPrefs
        // lives outside the scene and keeps its values, so the two keys below are set again each
        // time.
        PlayerLoop.Unload();
        // What the game's menu stores before it loads this scene.
        PlayerPrefs.SetInt("Player", players);
        PlayerPrefs.SetInt("Shark", players);

        GameObject retry = new GameObject("retry");
        // Retry, joystick_2 and shark_2 start inactive, and PlayerLoop skips inactive objects in
        // steps, contacts and pointer events until SetActive(true) is called on them.
        retry.SetActive(false);
        VJHandler joystick_1 = Place(new GameObject("joystick_1"), -400, -300).AddComponent<VJHandler>();
        VJHandler joystick_2 = Place(new GameObject("joystick_2"), 400, -300).AddComponent<VJHandler>();
        joystick_2.gameObject.SetActive(false);
        mymove shark_1 = Shark("shark_1", -100).AddComponent<mymove>();
        mymove2 shark_2 = Shark("shark_2", 100).AddComponent<mymove2>();
        // The bars are objects of their own holding only an Image, so Parts finds nothing to
        // report on them and State leaves them out.
        Fill(shark_1, joystick_1, new GameObject("bar_1").AddComponent<Image>());
        Fill(shark_2, joystick_2, new GameObject("bar_2").AddComponent<Image>());
        shark_2.gameObject.SetActive(false);

        hunger hungerBar = new GameObject("hunger").AddComponent<hunger>();
        // The hunger object's cooldown is its own Image, the one State reads with GetComponent.
        hungerBar.cooldown = hungerBar.gameObject.AddComponent<Image>();
        hungerBar.coolingDown = true;

        ButtonMgr hud = new GameObject("hud").AddComponent<ButtonMgr>();
        hud.retry = retry;
        hud.shark_1 = shark_1.gameObject;
        hud.joystick_1 = joystick_1.gameObject;
        hud.shark_2 = shark_2.gameObject;
        hud.joystick_2 = joystick_2.gameObject;

        for (int i = 1; i <= 3; i++)
        {
            // Corals stand at x -300, 0 and 300, tilted -10, 0 and 10 degrees about z.
            GameObject coral = Place(new GameObject("coral_" + i), -600 + 300 * i, -400);
            coral.transform.localRotation = Quaternion.Euler(new Vector3(0, 0, 10 * (i - 2)));
            coral.AddComponent<animCoral>();
        }
        // Odd fish drift right from the left edge, even ones left from the right edge.
        for (int i = 1; i <= 24; i++)
        {
            // Fish i starts at y -250 + 20i, so fish_1 is at (-900, -230) and fish_24 at (900,
            // 230); at 20 units a second a fish covers 0.4 per 0.02-second step.
            GameObject fish = Place(new GameObject("fish_" + i), i % 2 == 1 ? -900 : 900, -250 + 20 * i);
            fish.tag = "Enemy";
            fish.AddComponent<mover>().speed = i % 2 == 1 ? 20 : -20;
        }
        foreach (string wall in new[] { "wall_left", "wall_right" })
        {
            GameObject destroyer = Place(new GameObject(wall), wall == "wall_left" ? -1000 : 1000, 0);
            destroyer.tag = "Destroyer";
            destroyer.AddComponent<destroyAll>();
        }
    }

    private static GameObject Place(GameObject gameObject, float x, float y)
    {
        gameObject.transform.position = new Vector3(x, y, 0);
        return gameObject;
    }

    private static GameObject Shark(string name, float x)
    {
        GameObject shark = Place(new GameObject(name), x, 0);
        shark.AddComponent<Rigidbody2D>();
        shark.AddComponent<Animator>();
        shark.AddComponent<SpriteRenderer>();
        shark.AddComponent<AudioSource>();
        return shark;
    }

    // mymove and mymove2 share these Inspector fields.
    private static void Fill(dynamic shark, VJHandler joystick, Image bar)
    {
        // The fields are bound at run time, so a misnamed one fails with a RuntimeBinderException
        // when Build runs, not at compile time.
        shark.jsMovement = joystick;
        shark.cooldown = bar;
        shark.coolingDown = true;
        shark.waitTime = 10.0f;
        shark.speed = 50.0f;
        // Where Assets/Resources or the .wav file is missing, Load gives null and the field stays
        // null.
        shark.grow = Resources.Load("grow") as AudioClip;
        shark.died = Resources.Load("died") as AudioClip;
    }

    public static GameObject Find(string name)
    {
        // Searches the whole scene, inactive objects included; a destroyed object has left the
        // scene, so this gives null for it. With duplicate names the earliest created wins.
        return PlayerLoop.objects.FirstOrDefault(o => o.name == name);
    }

    // Carries out one command; returns a message for the player, or null.
    public static string Run(string command)
    {
        string[] words = command.Split(' ', StringSplitOptions.RemoveEmptyEntries);
        string verb = words.Length > 0 ? words[0] : "";
        // Exactly one whole number of zero or more: step 0 does nothing, while step -1 or step 1.5
        // falls through to the unknown-command message.
        if (verb == "step" && words.Length == 2 && int.TryParse(words[1], out int steps) && steps >= 0)
        {
            for (int i = 0; i < steps; i++)
            {
                PlayerLoop.Step();
            }
            return null;
        }
        if (verb == "touch" && words.Length == 3)
        {
            GameObject a = Find(words[1]);
            GameObject b = Find(words[2]);
            if (a == null || b == null)
            {
                return "no object named " + (a == null ? words[1] : words[2]);
            }
            PlayerLoop.Contact(a, b);
            return null;
        }
        if ((verb == "drag" && words.Length == 4) || (verb == "up" && words.Length == 2))
        {
            // The player number only builds the name, so drag 3 0 0 reports no joystick 3; an
            // inactive joystick_2 is found, but Send ignores it, so a one-player drag on it does
            // nothing and says nothing.
            GameObject joystick = Find("joystick_" + words[1]);
            if (joystick == null)
            {
                return "no joystick " + words[1];
            }
            if (verb == "up")
            {
                PlayerLoop.Send<IPointerUpHandler>(joystick, h => h.OnPointerUp(new PointerEventData()));
                return null;
            }
            if (!float.TryParse(words[2], NumberStyles.Float, CultureInfo.InvariantCulture, out float x)
                || !float.TryParse(words[3], NumberStyles.Float, CultureInfo.InvariantCulture, out float y))
            {
                return "drag takes a joystick and two numbers";
            }
            Vector3 centre = joystick.transform.position;
            // X and Y are offsets from the joystick's centre: drag 1 30 -40 puts the pointer at
            // (-370, -340), which VJHandler turns back into (0.3, -0.4) with its radius of 100.
            PointerEventData pointer = new PointerEventData { position = new Vector2(centre.x + x, centre.y + y) };
            // Down and drag go together; the direction then holds across later steps until an up
            // command.
            PlayerLoop.Send<IPointerDownHandler>(joystick, h => h.OnPointerDown(pointer));
            PlayerLoop.Send<IDragHandler>(joystick, h => h.OnDrag(pointer));
            return null;
        }
        return "unknown command: " + command + " (drag P X Y, up P, step N, touch A B)";
    }

    // What the scripts change, for each object still in the scene.
    public static string State()
    {
        StringBuilder state = new StringBuilder();
        state.AppendLine(string.Format(CultureInfo.InvariantCulture, "time {0:0.00}  Shark {1}  CurrentClip {2}  retry {3}",
            Time.time, PlayerPrefs.GetInt("Shark"), PlayerPrefs.GetInt("CurrentClip"), Find("retry").activeSelf ? "shown" : "hidden"));
        foreach (GameObject o in PlayerLoop.objects)
        {
            // Inactive objects show as inactive; active ones with nothing to report are left out.
            string parts = !o.activeSelf ? "inactive" : Parts(o);
            if (parts != "")
            {
                state.AppendLine("  " + o.name + ": " + parts);
            }
        }
        return state.ToString();
    }

    private static string Parts(GameObject o)
    {
        Transform t = o.transform;
        // The cast to object lets ?? join the two unrelated script types; dynamic then reads the
        // shared fields from whichever is there, and null means neither.
        dynamic shark = (object)o.GetComponent<mymove>() ?? o.GetComponent<mymove2>();
        if (shark != null)
        {
            Animator anim = o.GetComponent<Animator>();
            AnimatorStateInfo info = anim.GetCurrentAnimatorStateInfo(0);
            AudioSource audio = o.GetComponent<AudioSource>();
            // The casts on the dynamic values keep the string.Format call statically bound. Any
            // animator state other than eat or eat2 is shown under the entry state's name.
            return string.Format(CultureInfo.InvariantCulture,
                "position {0} velocity {1} flipX {2} bar {3:0.000} anim {4} state {5} clip {6} {7} one-shot {8} x{9} scale {10} speed {11} eat {12}",
                V(t.position), V(o.GetComponent<Rigidbody2D>().velocity), o.GetComponent<SpriteRenderer>().flipX,
                (float)shark.cooldown.fillAmount, new[] { "eat", "eat2" }.FirstOrDefault(info.IsName) ?? Animator.entryState,
                anim.GetInteger("state"), Clip(audio.clip), audio.isPlaying ? "playing" : "silent", Clip(audio.lastOneShot),
                audio.oneShots, V(t.localScale), (float)shark.speed, (int)shark.eat);
        }
        if (o.GetComponent<animCoral>() != null)
        {
            Quaternion r = t.localRotation;
            return string.Format(CultureInfo.InvariantCulture, "rotation ({0:0.000}, {1:0.000}, {2:0.000}, {3:0.000})", r.x, r.y, r.z, r.w);
        }
        if (o.GetComponent<hunger>() != null)
        {
            return string.Format(CultureInfo.InvariantCulture, "bar {0:0.000}", o.GetComponent<Image>().fillAmount);
        }
        if (o.GetComponent<VJHandler>() != null)
        {
            return "input " + V(o.GetComponent<VJHandler>().InputDirection);
        }
        return o.GetComponent<mover>() != null || o.GetComponent<destroyAll>() != null ? "position " + V(t.position) : "";
    }

    private static string V(Vector3 v)
    {
        // Up to two decimals, trailing zeros dropped: (-896, -230) or (0.3, -0.4).
        return string.Format(CultureInfo.InvariantCulture, "({0:0.##}, {1:0.##})", v.x, v.y);
    }

    private static string Clip(AudioClip clip)
    {
        return clip != null ? "\"" + clip.name + "\"" : "none";
    }
}
