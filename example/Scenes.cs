// The scenes, as the engine's editor would hold them: each object the scripts look up or route by,
// with the real scripts and their public fields set. Art and sound are blank placeholders named after
// their field. Buttons are named and layered as oClick routes them.
using System.Linq;
using System.Reflection;
using UnityEngine;

public static class Scenes
{
    static Transform camera;

    public static void Build(string level)
    {
        Engine.Print("scene: " + level);
        GameObject eye = new GameObject("Main Camera") { tag = "MainCamera" };
        eye.AddComponent<Camera>();
        eye.transform.position = new Vector3(0, 0, -20);
        camera = eye.transform;

        // The banner comes first, so that its Start runs before the scripts that queue checks.
        GameObject banner = Thing("Achivment", 0, 7, -1, camera);
        banner.AddComponent<AudioSource>();
        Achivment achivment = Assets(banner.AddComponent<Achivment>());
        achivment.Descreve = Thing("Descreve", 1, 7, -1, banner.transform).AddComponent<TextMesh>();
        achivment.Logo = Thing("Logo", -2, 7, -1, banner.transform).AddComponent<SpriteRenderer>();

        GameObject hudObject = Thing("HUDManager", 0, 0, 0, camera);
        hudObject.AddComponent<AudioSource>();
        HUDManager hud = Assets(hudObject.AddComponent<HUDManager>());
        hud.Sound = Button("Sound", 12, 8, 4.2f, camera);
        hud.Sound.GetComponent<SpriteRenderer>().sprite = hud.SSoundOn;

        oClick click = new GameObject("oClick").AddComponent<oClick>();
        click.TheGameHUDManager = hud;
        if (level != "welvobex") hud.Back = Button("Home", 12, -8, 4.2f, camera);

        switch (level)
        {
            case "welvobex": Intro(); break;
            case "Main Menu": MainMenu(hud, click); break;
            case "Road Sheep": Play(hud); break;
            case "gameover": GameOver(hud); break;
            case "Trofeus": Trophies(); break;
            case "LeaderBoard": Leaderboard(click); break;
        }
    }

    static void Intro()
    {
        GameObject intro = Thing("welvobex", 0, 0, 0);
        Show(intro, "welvobex");
        intro.AddComponent<FadeMenu>();
        intro.AddComponent<AnimationEvents>().events = new[] { (3f, "PassaMenu") };
        new GameObject("Video").AddComponent<Video>();
    }

    static void MainMenu(HUDManager hud, oClick click)
    {
        Button("Play", 19, 0, -1, null, 3, 1.5f);
        float x = 0.5f;
        foreach (string link in new[] { "Site", "Gplus", "Facebook", "Estrela", "Norman" }) Button(link, 15, x += 1.5f, -4.2f);
        hud.QuitPopup = Popup();

        OptionBotton option = Button("Option", 12, -6.7f, -3.6f).AddComponent<OptionBotton>();
        option.Trofeu = Hidden(Button("Achievements", 12, -6.7f, -3.6f, z: -8.9f));
        option.Credits = Hidden(Button("Credits", 12, -6.7f, -3.6f, z: -8.8f));
        option.LeaderBoard = Hidden(Button("LeaderBoard", 12, -6.7f, -3.6f, z: -8.7f));
        option.LoginObj = Hidden(SignIn(-6.7f, -3.6f));
        click.LoginB = option.LoginObj.GetComponent<Login>();

        GameObject fade = Thing("Fade", 0, 0, -10);
        Show(fade, "Fade");
        fade.AddComponent<FadeMenu>();
        fade.AddComponent<AnimationEvents>().events = new[] { (0f, "DestroiMenuInicio"), (1f, "DestroiPrimeiroMenu") };
    }

    static void Play(HUDManager hud)
    {
        GameObject sheep = Thing("Player", -7.75f, 0, 0);
        Show(sheep, "Player");
        sheep.AddComponent<Animator>();
        sheep.AddComponent<AudioSource>();
        sheep.AddComponent<CircleCollider2D>().radius = 0.3f;
        Assets(sheep.AddComponent<PlayerScript>()).TheHUDManager = hud;

        GameEngine engine = new GameObject("GameEngine").AddComponent<GameEngine>();
        engine.Player = sheep;
        engine.MovCamera = Thing("MovCamera", 0, 0, -20);
        engine.MovCamera.AddComponent<Camera>();

        CarManagerScript cars = new GameObject("CarManager").AddComponent<CarManagerScript>();
        foreach (FieldInfo field in typeof(CarManagerScript).GetFields().Where(f => f.FieldType == typeof(Transform)))
        {
            GameObject car = Thing(field.Name, 0, 0, 0);
            car.tag = field.Name.EndsWith("Up") ? "CarUp" : "CarDown";
            Show(car, field.Name);
            car.AddComponent<BoxCollider2D>().size = new Vector2(0.9f, 1.1f);
            car.AddComponent<CarScript>();
            field.SetValue(cars, Engine.Prefab(car).transform);
        }
        for (int i = 0; i < 2; i++) Show(Thing("Cenario" + (i + 1), 8.5f * i, 0, 10), "Cenario").AddComponent<CenariosManager>();

        hud.PontosA = Text("PontosA", 0, 4.2f);
        hud.PontosP1 = Text("PontosP1", -4, 4.2f);
        hud.PontosP2 = Text("PontosP2", -2, 4.2f);
        hud.PontosP3 = Text("PontosP3", 2, 4.2f);
        hud.PontosP4 = Text("PontosP4", 4, 4.2f);
        hud.PausePlay = Button("Pause", 12, 6.5f, 4.2f, camera);
        hud.QuitPopup = Popup();

        Button("TapArea", 13, 0, 0, camera, 17.8f, 10);
        GameObject tutorial = Button("Tutorial", 18, 0, 0, camera, 17.8f, 10);
        TutorialScript script = Assets(tutorial.AddComponent<TutorialScript>());
        script.TutorialImagem = tutorial.GetComponent<SpriteRenderer>();

        LeaderBoardScriptRoadSheep marks = new GameObject("Marks").AddComponent<LeaderBoardScriptRoadSheep>();
        marks.avatar = Avatar("Avatar", -8, 4.4f, null, new Material { mainTexture = new Texture { name = "defaulttexture" } });
        Material shared = new Material { mainTexture = new Texture { name = "avatar" } };
        marks.lines = Enumerable.Range(1, 3).Select(i =>
        {
            GameObject row = Thing("Mark" + i, -8, 4.4f, -15);
            SpriteRenderer sign = row.AddComponent<SpriteRenderer>();
            sign.sprite = new Sprite { name = "CenaDoIvan" };
            sign.enabled = false;
            LinhasRoadSheep line = row.AddComponent<LinhasRoadSheep>();
            line.CenaDoIvan = sign;
            line.avatar = Avatar("MarkAvatar" + i, -8, 4.4f, row.transform, shared);
            line.avatar.GetComponent<Renderer>().enabled = false;
            return line;
        }).ToArray();
    }

    static void GameOver(HUDManager hud)
    {
        hud.Ponto = Text("Ponto", 0, 1.5f);
        hud.Record = Text("Record", 0, 0.5f);
        Button("Play", 19, 0, -2, null, 3, 1.5f);
    }

    static void Trophies()
    {
        GameObject wall = Thing("Wall", 0, 1, 0);
        MoveAchivments script = Assets(wall.AddComponent<MoveAchivments>());
        int k = 0;
        foreach (FieldInfo field in typeof(MoveAchivments).GetFields(BindingFlags.Public | BindingFlags.Instance).Where(f => f.FieldType == typeof(SpriteRenderer) || f.FieldType == typeof(TextMesh)).OrderBy(f => f.FieldType != typeof(TextMesh)))
        {
            GameObject part = Thing(field.Name, -7.5f + k % 10 * 1.6f, 1 - k / 10 * 1.2f, 0, wall.transform);
            field.SetValue(script, field.FieldType == typeof(TextMesh) ? (Component)part.AddComponent<TextMesh>() : part.AddComponent<SpriteRenderer>());
            k++;
        }
        Button("DragArea", 14, 0, 0, camera, 17.8f, 10);
    }

    static void Leaderboard(oClick click)
    {
        LeaderBoardScript board = Assets(new GameObject("LeaderBoardScript").AddComponent<LeaderBoardScript>());
        board.avatar = Avatar("Avatar", -4, 4.2f, null, new Material { mainTexture = new Texture { name = "defaulttexture" } });
        board.LeaderBoard = Thing("Header", 0, 4.2f, 0).AddComponent<SpriteRenderer>();
        board.LeaderBoard.sprite = board.LeaderBoard0;
        Material shared = new Material { mainTexture = new Texture { name = "avatar" } };
        board.lines = Enumerable.Range(1, 10).Select(i =>
        {
            float y = 3.3f - i * 0.7f;
            GameObject row = Thing("Lugar" + i, 0, y, 0);
            Linhas line = row.AddComponent<Linhas>();
            line.rank = Text("Rank" + i, -5, y, row.transform);
            line.avatar = Avatar("Avatar" + i, -4, y, row.transform, shared);
            line.playerName = Text("Name" + i, -2, y, row.transform);
            line.score = Text("Score" + i, 3, y, row.transform);
            return line;
        }).ToArray();
        click.TabelaDePontos = board;

        LoadMenu load = new GameObject("LoadMenu").AddComponent<LoadMenu>();
        load.LoadAnim = Show(Thing("LoadAnim", 0, 0, -1), "LoadAnim");
        load.LoadAnim.AddComponent<Animator>();
        load.Texto = Text("Texto", 0, -1, null);

        click.LoginB = SignIn(-7, 0).GetComponent<Login>();
        float y2 = 3.8f;
        foreach (string filter in new[] { "World", "Friends", "Today", "All Time", "SendHigthScore" }) Button(filter, 20, 7, y2 -= 1.3f);
    }

    /// <summary>The quit and pause popup prefab, with its "certo" button beside its own area.</summary>
    static GameObject Popup()
    {
        GameObject popup = Button("popup", 16, 0, 0, null, 6, 3);
        Button("certo", 16, 4.2f, 0, popup.transform);
        return Engine.Prefab(popup);
    }

    static GameObject SignIn(float x, float y)
    {
        GameObject login = Show(Thing("Login", x, y, -8.6f), "Login");
        login.layer = 17;
        login.AddComponent<CircleCollider2D>().radius = 0.6f;
        login.AddComponent<Login>();
        return login;
    }

    static GameObject Hidden(GameObject button)
    {
        button.GetComponent<Renderer>().enabled = false;
        button.GetComponent<Collider2D>().enabled = false;
        return button;
    }

    static GameObject Thing(string name, float x, float y, float z, Transform parent = null)
    {
        GameObject thing = new GameObject(name);
        thing.transform.parent = parent;
        thing.transform.position = new Vector3(x, y, z);
        return thing;
    }

    static GameObject Show(GameObject thing, string sprite)
    {
        thing.AddComponent<SpriteRenderer>().sprite = new Sprite { name = sprite };
        return thing;
    }

    static GameObject Button(string name, int layer, float x, float y, Transform parent = null, float width = 1.2f, float height = 1.2f, float z = -5)
    {
        GameObject button = Show(Thing(name, x, y, z, parent), name);
        button.layer = layer;
        button.AddComponent<BoxCollider2D>().size = new Vector2(width, height);
        return button;
    }

    static TextMesh Text(string name, float x, float y, Transform parent = null)
    {
        return Thing(name, x, y, -5, parent ?? camera).AddComponent<TextMesh>();
    }

    static GameObject Avatar(string name, float x, float y, Transform parent, Material material)
    {
        GameObject avatar = Thing(name, x, y, -5, parent);
        avatar.AddComponent<Renderer>().material = material;
        return avatar;
    }

    /// <summary>Sets each sprite, clip and texture field to a blank placeholder named after it.</summary>
    static T Assets<T>(T script) where T : MonoBehaviour
    {
        foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Public | BindingFlags.Instance))
        {
            if (field.FieldType == typeof(Sprite)) field.SetValue(script, new Sprite { name = field.Name });
            else if (field.FieldType == typeof(AudioClip)) field.SetValue(script, new AudioClip { name = field.Name });
            else if (field.FieldType == typeof(Texture)) field.SetValue(script, new Texture { name = field.Name });
        }
        return script;
    }
}

/// <summary>The engine's animation events: each named method is called on this object's scripts at its time.</summary>
public class AnimationEvents : MonoBehaviour
{
    public (float time, string method)[] events;
    float clock;
    int next;

    void Update()
    {
        while (next < events.Length && clock >= events[next].time - 0.001f) gameObject.SendMessage(events[next++].method);
        clock += Time.deltaTime;
    }
}
