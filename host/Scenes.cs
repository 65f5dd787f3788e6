// The host's scene list: what each build index holds, as the Unity project's scenes would.
using System;
using UnityEngine;

public static class Scenes
{
    /// <summary>Script classes of each scene's object, by build index (see ../shared/gaps.md).</summary>
    public static readonly string[][] List =
    {
        new[] { "Loading" },
        new[] { "GameManager", "MenuScript", "Mapa", "AdjustScreen" },
        Level("Level01"), Level("MiniGame01"), Level("Level02"), Level("MiniGame02"), Level("Level03"),
        Level("MiniGame03"), Level("Level04"), Level("MiniGame04"), Level("Level05"), Level("MiniGame05"),
        Level("Level06"), Level("Level07"), Level("Level08"), Level("Level09"), Level("Level10"),
        Level("Level11"), Level("Level12"), Level("Level13"), Level("Level14"), Level("MiniGame14"),
        Level("Level15"), Level("Level16"), Level("Level17"), Level("Level18"), Level("Level19"),
        Level("Level20"), Level("MiniGame24"), Level("MiniGame06"),
    };

    static string[] Level(string content) => new[] { content, content + "ManagerScript", "AdjustScreen" };

    /// <summary>Arrays the scene holds longer than the stand-in's placeholder length: a block of element sprites for each of ten pictures.</summary>
    static readonly (string script, string field, int length)[] LongArrays =
    {
        ("MiniGame02", "mustraMiniGameElementi", 24 * 10),
        ("MiniGame06", "mustraMiniGameElementi", 28 * 10),
    };

    /// <summary>Builds scene <paramref name="index"/>: a main camera, the scripts' object and, in scene 1, the SoundManager.</summary>
    public static void Build(int index)
    {
        var camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>().orthographicSize = 576f;
        camera.transform.position = new Vector3(0f, 0f, -10f);

        if (index == 1)
        {
            var sound = new GameObject("SoundManager");
            var soundManager = sound.AddComponent<SoundManager>();
            soundManager.musicSource = sound.AddComponent<AudioSource>();
            soundManager.efxSource = sound.AddComponent<AudioSource>();
        }

        var scripts = new GameObject(List[index][0]);
        foreach (string name in List[index])
        {
            Type type = typeof(SoundManager).Assembly.GetType(name);
            if (type == null) { Console.WriteLine($"scene {index}: {name} is not in the build"); continue; }
            Component script = scripts.AddComponent(type);
            foreach (var (owner, field, length) in LongArrays)
                if (owner == name) type.GetField(field).SetValue(script, new GameObject[length]);
        }
    }
}
