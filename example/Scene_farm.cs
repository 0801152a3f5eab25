// Stand-in for a Unity scene file, written for this project: the objects, fields and buttons
// that the editor would set up, with placeholder art, sounds and text.
using UnityEngine;
using UnityEngine.UI;
using static Scene;

/// <summary>
/// The pig farm's scene, laid out as ../shared/SCENES.md reads it off the scripts.
/// </summary>
public static class Scene_farm
{
    /// <summary>
    /// Unlike the chemistry scene, this one takes no host, so it registers no settings. Menu,
    /// Camera and Music start active, while Game, which holds both Pig_game and Pig_monitoring,
    /// starts off.
    /// </summary>
    public static void Build(GameObject root)
    {
        var menu_go = Make("Menu", root);
        var menu = menu_go.AddComponent<Pig_menu>();
        var camera = Make("Camera", root);
        camera.AddComponent<Animator>();
        var music = Make_audio("Music", root);
        // Twelve clips of 60 seconds each.
        music.AddComponent<Music>().Music_list = Clips("Music_list", 12, 60);
        // Everything made under Game stays hidden, and its buttons report "hidden", until Game is
        // switched on.
        var game_go = Make("Game", root, false);
        var game = game_go.AddComponent<Pig_game>();
        var monitoring = game_go.AddComponent<Pig_monitoring>();

        menu.Menu = menu_go;
        menu.Game = game_go;
        menu.Camera = camera;
        Make_button("New", menu_go, menu, "New_game_open");
        Make_button("Exit", menu_go, menu, "Game_exit");
        // New_Game starts off, so its Start button cannot be clicked until New_Game is shown.
        menu.New_Game = Make("New_Game", menu_go, false);
        Make_button("Start", menu.New_Game, menu, "Start_game");

        game.Camera = camera;
        game.Level2 = Make_image("Level2", game_go);
        game.Level2_Sprite = Sprites("Level2_Sprite", 9);
        // Each section button calls "Set_" plus its name, so "Rep" calls Set_Rep. Ferma calls the
        // lowercase Set_ferma.
        foreach (var section in new[] { "Rep", "Pod", "Dor", "Otk", "San", "Uboy", "Vet", "Scl" })
            Make_button(section, game_go, game, "Set_" + section);
        Make_button("Ferma", game_go, game, "Set_ferma");
        // These buttons are named after their handlers, so "click Temp_Repr_up" calls
        // Temp_Repr_up.
        foreach (var handler in new[] { "Temp_Repr_up", "Temp_Repr_down", "Humid_Repr_up", "Humid_Repr_down", "Temp_Podsos_up",
            "Temp_Podsos_down", "Wean_Podsos_button", "Stress_Dorost_void", "Rost_Dorost_void", "Power_Otkorm_void", "Rost_Otkorm_void" })
            Make_button(handler, game_go, game, handler);
        // These buttons are kept on the game, and their handler names differ from their object
        // names. Some handlers have a double underscore, such as Corm_void__pod_eco, and others a
        // single one, such as Corm_void_pod_pre; each must match a method name exactly.
        game.Button_dirt_REpr = Make_button("Button_dirt_REpr", game_go, game, "Dirt_Repr_down");
        game.Button_corm_eco = Make_button("Button_corm_eco", game_go, game, "Corm_void_eco");
        game.Button_corm_bal = Make_button("Button_corm_bal", game_go, game, "Corm_void_bal");
        game.Button_corm_pre = Make_button("Button_corm_pre", game_go, game, "Corm_void_pre");
        game.Button_dirt_Pod = Make_button("Button_dirt_Pod", game_go, game, "Dirt_Podsos_down");
        game.Button_corm_pod_eco = Make_button("Button_corm_pod_eco", game_go, game, "Corm_void__pod_eco");
        game.Button_corm_pod_bal = Make_button("Button_corm_pod_bal", game_go, game, "Corm_void__pod_bal");
        game.Button_corm_pod_pre = Make_button("Button_corm_pod_pre", game_go, game, "Corm_void_pod_pre");
        game.Button_dirt_Dor = Make_button("Button_dirt_Dor", game_go, game, "Dirt_Dorost_down");
        game.Button_corm_dor_eco = Make_button("Button_corm_dor_eco", game_go, game, "Corm_void__dor_eco");
        game.Button_corm_dor_bal = Make_button("Button_corm_dor_bal", game_go, game, "Corm_void__dor_bal");
        game.Button_corm_dor_pre = Make_button("Button_corm_dor_pre", game_go, game, "Corm_void_dor_pre");
        game.Button_dirt_Otk = Make_button("Button_dirt_Otk", game_go, game, "Dirt_Otkorm_down");
        game.Button_corm_otk_eco = Make_button("Button_corm_otk_eco", game_go, game, "Corm_void__otk_eco");
        game.Button_corm_otk_bal = Make_button("Button_corm_otk_bal", game_go, game, "Corm_void__otk_bal");
        game.Button_corm_otk_pre = Make_button("Button_corm_otk_pre", game_go, game, "Corm_void_otk_pre");

        // The four Dirt fields hold the Image component, whose fill Show prints when it is not 1.
        // The other indicators are stored as objects.
        monitoring.Temp_Repr = Make_image("Temp_Repr", game_go);
        monitoring.Humid_Rep = Make_image("Humid_Rep", game_go);
        monitoring.Dirt_Repr = Make_image("Dirt_Repr", game_go).GetComponent<Image>();
        monitoring.Dirt_Repr_text = Make_text("Dirt_Repr_text", game_go);
        monitoring.Day_text_rep = Make_text("Day_text_rep", game_go);
        monitoring.Temp_Podsos = Make_image("Temp_Podsos", game_go);
        monitoring.Wean_Podsos = Make_image("Wean_Podsos", game_go);
        monitoring.Dirt_Podsos = Make_image("Dirt_Podsos", game_go).GetComponent<Image>();
        monitoring.Dirt_Podsos_text = Make_text("Dirt_Podsos_text", game_go);
        monitoring.Day_text_pod = Make_text("Day_text_pod", game_go);
        monitoring.Stress_Dorost = Make_image("Stress_Dorost", game_go);
        monitoring.Rost_Dorost = Make_image("Rost_Dorost", game_go);
        monitoring.Dirt_Dorost = Make_image("Dirt_Dorost", game_go).GetComponent<Image>();
        monitoring.Dirt_Dorost_text = Make_text("Dirt_Dorost_text", game_go);
        monitoring.Day_text_dor = Make_text("Day_text_dor", game_go);
        monitoring.Power_Otkorm = Make_image("Power_Otkorm", game_go);
        monitoring.Rost_Otkorm = Make_image("Rost_Otkorm", game_go);
        monitoring.Dirt_Otkorm = Make_image("Dirt_Otkorm", game_go).GetComponent<Image>();
        monitoring.Dirt_Otkorm_text = Make_text("Dirt_Otkorm_text", game_go);
        monitoring.Day_text_otk = Make_text("Day_text_otk", game_go);
        monitoring.Fin = Make_text("Fin", game_go);
        monitoring.Rep = Make_text("Rep", game_go);
        monitoring.Bio = Make_text("Bio", game_go);
        monitoring.Live = Make_text("Live", game_go);
        monitoring.Day = Make_text("Day", game_go);

        // Ferma_full starts off; only the panel keeps a reference to it.
        var ferma_full = Make_image("Ferma_full", game_go, false);
        var panel_go = Make("Pig_panel", game_go);
        // The panel is handed to the menu, and below it gets references to the game and monitoring
        // components.
        var panel = menu.Pig_panel = panel_go.AddComponent<Pig_panel>();
        // Forty-four dialog lines.
        panel.Dialog = Lines("Dialog", 44);
        panel.Ferma_full = ferma_full;
        panel.Pig_game = game;
        panel.Pig_monitoring = monitoring;
        // The panel's button starts off, and its text is nested inside it, so neither shows until
        // the button is switched on.
        panel.Panel_Baza = Make_button("Panel_Baza", panel_go, panel, "Probel", false);
        panel.Text_Panel = Make_text("Text_Panel", panel.Panel_Baza);

        game.Button1Sound = Button_sound("Button1Sound", game_go);
        game.Button2Sound = Button_sound("Button2Sound", game_go);
        game.Button3Sound = Button_sound("Button3Sound", game_go);
    }

    /// <summary>
    /// An active sound object with a one-second clip named after it and a Sound component.
    /// </summary>
    static GameObject Button_sound(string name, GameObject parent)
    {
        var sound = Make_audio(name, parent);
        sound.GetComponent<AudioSource>().clip = new AudioClip(name, 1);
        sound.AddComponent<Sound>();
        return sound;
    }
}
