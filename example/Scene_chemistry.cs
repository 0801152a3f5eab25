// Stand-in for a Unity scene file, written for this project: the objects, fields and buttons
// that the editor would set up, with placeholder art, sounds and text.
using System.Globalization;
using UnityEngine;
using UnityEngine.UI;
using static Scene;

/// <summary>
/// The chemistry game's scene, laid out as ../shared/SCENES.md reads it off the scripts.
/// </summary>
public static class Scene_chemistry
{
    /// <summary>
    /// The order here matches the index g used for the hands and characters arrays below, and each
    /// name plus an index names a character, e.g. "Metalli0".
    /// </summary>
    static readonly string[] Groups = { "Metalli", "Nemetalli", "Gallogeni", "Gasi" };

    /// <summary>
    /// Makes the menu first and Sorter_GO second, so the menu objects come earlier in creation
    /// order. Build_menu receives Sorter_GO before any of the sorter's fields are filled.
    /// </summary>
    public static void Build(GameObject root, Host host)
    {
        var menu_global = Make("Menu_Global", root);
        var menu = menu_global.AddComponent<ChemistryMenu>();
        // Made switched off, so nothing beneath it is active in the hierarchy and none of its
        // components wake when the root is switched on.
        var sorter_go = Make("Sorter_GO", root, false);
        sorter_go.tag = "Sorter";
        var sorter = sorter_go.AddComponent<Sorter>();
        Build_menu(menu, menu_global, sorter_go, host);

        sorter.Menu_Global = menu_global;
        sorter.Sorter_GO = sorter_go;
        sorter.End_polosa_float = 750;
        sorter.Intro = Make_image("Intro", sorter_go, false);
        var intro = sorter.Intro.AddComponent<Animator>();
        // With a behaviour and a state length of 3, the animator calls Intro_stop's OnStateEnter
        // when it becomes live and OnStateExit each time 3 seconds of play have passed, then
        // enters again.
        intro.behaviours.Add(new Intro_stop());
        intro.state_length = 3;
        sorter.Main_camera = Make("Main_camera", sorter_go);
        sorter.Main_music = Make_audio("Main_music", sorter_go, false);
        // Sixteen clips of 60 seconds each, named "Music_list[0]" to "Music_list[15]".
        sorter.Main_music.AddComponent<Music_val_chem>().Music_list = Clips("Music_list", 16, 60);
        // Buttons call their handler by method name through Delegate.CreateDelegate, which throws
        // while the scene is being built if the sorter has no method of that name. The Les button
        // is wired to Nemetally_button.
        sorter.Metallograd = Make_button("Metallograd", sorter_go, sorter, "Metallograd_button");
        sorter.Les = Make_button("Les", sorter_go, sorter, "Nemetally_button");
        // Tumani and Nebesa start hidden, so clicking them reports "hidden" until something
        // switches them on.
        sorter.Tumani = Make_button("Tumani", sorter_go, sorter, "Tumani_button", false);
        sorter.Nebesa = Make_button("Nebesa", sorter_go, sorter, "Nebesa_button", false);

        sorter.GameUI = Make("GameUI", sorter_go);
        sorter.UIGame = Make("UIGame", sorter.GameUI);
        var combo = sorter.UIGame.AddComponent<Animator>();
        combo.behaviours.Add(new Factor_ani());
        // The combo animator loops its one state every second of play, calling Factor_ani on each
        // entry and exit.
        combo.state_length = 1;
        sorter.Score_info = Make_text("Score_info", sorter.GameUI);
        sorter.End_polosa = Make_image("End_polosa", sorter.GameUI).GetComponent<Image>();
        sorter.End_polosa2 = Make("End_polosa2", sorter.GameUI);
        var error_ui = Make("ErrorUI", sorter.GameUI);
        sorter.Error_image = Make_image("Error_image", error_ui).GetComponent<Image>();
        var timer = Make("Timer", sorter.GameUI);
        sorter.Time_image = Make_image("Time_image", timer).GetComponent<Image>();
        sorter.Time_image2 = Make_image("Time_image2", timer).GetComponent<Image>();
        var berloga_logo = Make_image("Berloga_logo", sorter.GameUI);
        sorter.Error_animatoin = Make("Error_animatoin", sorter.GameUI);
        sorter.Error_animatoin.AddComponent<Animator>();

        // Eight arrays of five sprites each; only the four "Hand" arrays are used below for the
        // characters' images.
        sorter.Medved_Hand_metall = Sprites("Medved_Hand_metall", 5);
        sorter.Medved_noHand_metall = Sprites("Medved_noHand_metall", 5);
        sorter.Medved_Hand_nemetall = Sprites("Medved_Hand_nemetall", 5);
        sorter.Medved_noHand_nemetall = Sprites("Medved_noHand_nemetall", 5);
        sorter.Medved_Hand_gallogen = Sprites("Medved_Hand_gallogen", 5);
        sorter.Medved_noHand_gallogen = Sprites("Medved_noHand_gallogen", 5);
        sorter.Medved_Hand_gasi = Sprites("Medved_Hand_gasi", 5);
        sorter.Medved_noHand_gasi = Sprites("Medved_noHand_gasi", 5);
        sorter.Persi = Make("Persi", sorter_go);
        var art = new Prop_art();
        var hands = new[] { sorter.Medved_Hand_metall, sorter.Medved_Hand_nemetall, sorter.Medved_Hand_gallogen, sorter.Medved_Hand_gasi };
        // Twenty characters in a 4 by 5 grid under Persi: character [g][i] is named Groups[g] + i
        // and shows hands[g][i], so [2][3] is "Gallogeni3" with "Medved_Hand_gallogen[3]". All of
        // them share the one Prop_art.
        var characters = new GameObject[4][];
        for (int g = 0; g < 4; g++)
        {
            characters[g] = new GameObject[5];
            for (int i = 0; i < 5; i++)
                characters[g][i] = Build_character(Groups[g] + i, sorter.Persi, hands[g][i], art);
        }
        sorter.Metalli = characters[0];
        sorter.Nemetalli = characters[1];
        sorter.Gallogeni = characters[2];
        sorter.Gasi = characters[3];

        sorter.Panel = Make("Panel", sorter_go);
        sorter.Panel.tag = "Panel";
        var panel = sorter.PanelText = sorter.Panel.AddComponent<PanelText>();
        panel.Sorter = sorter;
        // Both have 160 entries, so any index into Dialog also indexes Speech. Each clip lasts 2
        // seconds.
        panel.Dialog = Lines("Dialog", 160);
        panel.Speech = Clips("Speech", 160, 2);
        panel.Panel_image = Sprites("Panel_image", 3);
        // The text object is made inside this button, so hiding the button also hides the text.
        panel.Panel_Baza = Make_button("Panel_Baza", sorter.Panel, panel, "Probel");
        panel.Text_Panel = Make_text("Text_Panel", panel.Panel_Baza);
        panel.Audio_Speech = Make_audio("Audio_Speech", sorter.Panel);
        panel.Audio_Speech.AddComponent<Speech_val>();
        panel.Metallograg = sorter.Metallograd;
        panel.KrisLes = sorter.Les;
        panel.Tumani = sorter.Tumani;
        panel.Nebesa = sorter.Nebesa;
        panel.Berloga_logo = berloga_logo;
        panel.ErrorUI = error_ui;
        panel.Time_GO = timer;
        panel.Error_Image = sorter.Error_image;
        panel.End_polosa = sorter.End_polosa;
        panel.End_polosa2 = sorter.End_polosa2;
        // Every character has its own Beidg0 to Beidg30 and its own prop objects with the same
        // names, so the second argument picks the copy inside one character: here "Beidg3" under
        // "Metalli3". These lookups only work after the characters are built above.
        panel.Beidg_Cu = Find("Beidg3", sorter.Metalli[3]);
        panel.Beidg_O = Find("Beidg6", sorter.Metalli[3]);
        panel.Beidg_C = Find("Beidg8", sorter.Nemetalli[3]);
        panel.Beidg_Mem = Find("Beidg27", sorter.Nemetalli[3]);
        panel.Halat = Find("Halat_GO", sorter.Metalli[4]);
        panel.Kolba = Find("Kolba_GO", sorter.Gallogeni[1]);
        panel.Mask = Find("Mask_GO", sorter.Gallogeni[2]);
        panel.Coffe = Find("Coffe_GO", sorter.Gallogeni[3]);
        panel.Balloon = Find("Balloon_GO", sorter.Gallogeni[4]);
        panel.Stone = Find("Stone_GO", sorter.Gasi[1]);
        panel.Probirka = Find("Probirka_GO", sorter.Gasi[2]);
        panel.Headphone = Find("Phone_GO", sorter.Gasi[3]);
        panel.Clock = Find("Clock_GO", sorter.Gasi[4]);
        panel.Music = sorter.Main_music;

        // Win_menu and Loss_menu start off, and both hold buttons named "Replay" and "Menu". A
        // click tries every match and stops at the first one that acts.
        sorter.Win_menu = Make("Win_menu", sorter_go, false);
        sorter.Element_menu = Make_text("Element_menu", sorter.Win_menu);
        sorter.Fault_GO = Make("Faults", sorter.Win_menu);
        sorter.Fault_menu = Make_text("Fault_menu", sorter.Fault_GO);
        sorter.Time_GO = Make("Times", sorter.Win_menu);
        sorter.Time_menu = Make_text("Time_menu", sorter.Time_GO);
        sorter.Score_menu = Make_text("Score_menu", sorter.Win_menu);
        var fraza_go = Make_audio("Fraza", sorter.Win_menu);
        var fraza = fraza_go.AddComponent<Fraza>();
        // Five clips, five sprites and eighty lines.
        fraza.Medved_audio = Clips("Medved_audio", 5, 2);
        fraza.Fraza_sprite = Sprites("Fraza_sprite", 5);
        fraza.Citata = Lines("Citata", 80);
        fraza.Fraza_image = Make_image("Fraza_image", fraza_go);
        fraza.Citata_text = Make_text("Citata_text", fraza_go);
        Make_button("Next", sorter.Win_menu, sorter, "Next_level_button");
        Make_button("Replay", sorter.Win_menu, sorter, "Replay_button");
        Make_button("Menu", sorter.Win_menu, sorter, "Main_menu");

        sorter.Loss_menu = Make("Loss_menu", sorter_go, false);
        sorter.Element_loss = Make_text("Element_loss", sorter.Loss_menu);
        sorter.Fault_loss = Make_text("Fault_loss", sorter.Loss_menu);
        Make_button("Replay", sorter.Loss_menu, sorter, "Replay_button");
        Make_button("Menu", sorter.Loss_menu, sorter, "Main_menu");

        sorter.Molodez = Make_audio("Molodez", sorter_go);
        // A one-second clip named like its object.
        sorter.Molodez.GetComponent<AudioSource>().clip = new AudioClip("Molodez", 1);
        sorter.Molodez.AddComponent<Sound_val_Chemistry>();
        sorter.Stone_edic = Make("Stone_edic", sorter_go);
        sorter.Stone_edic.AddComponent<Animator>();
    }

    static void Build_menu(ChemistryMenu menu, GameObject menu_global, GameObject sorter_go, Host host)
    {
        menu.Sorter = sorter_go;
        menu.Menu_Global = menu_global;
        menu.Menu_start = Make("Menu_start", menu_global);
        Make_button("Start", menu.Menu_start, menu, "Start_game_button");
        Make_button("Settings", menu.Menu_start, menu, "Setting_button");
        Make_button("Exit", menu.Menu_start, menu, "Game_exit");

        menu.Menu_Levels = Make("Menu_Levels", menu_global, false);
        // Scores has 30 slots while Lock, Unlock and Levels have 31, so the loop stores a score
        // only for the first 30 levels.
        menu.Scores = new GameObject[30];
        menu.Lock = new GameObject[31];
        menu.Unlock = new GameObject[31];
        menu.Levels = new GameObject[31];
        for (int i = 0; i < 31; i++)
        {
            // Buttons are named Level1 to Level31. Levels 1 to 30 call Press_button_levels_1 to
            // _30, and Level31 gets no handler because the null name skips the listener.
            var level = menu.Levels[i] = Make_button("Level" + (i + 1), menu.Menu_Levels, menu, i < 30 ? "Press_button_levels_" + (i + 1) : null);
            // Only Level1's button starts enabled, and it shows Unlock. Every other level shows
            // Lock and has a disabled button.
            level.GetComponent<Button>().enabled = i == 0;
            menu.Lock[i] = Make_image("Lock", level, i != 0);
            menu.Unlock[i] = Make_image("Unlock", level, i == 0);
            var score = Make_text("Score", level);
            if (i < 30)
                menu.Scores[i] = score;
        }
        Make_button("Back", menu.Menu_Levels, menu, "Start_back");

        menu.Setting = Make("Setting", menu_global, false);
        menu.SL_Music = Make("SL_Music", menu.Setting);
        // The sliders start at 0.4 and 0.8. Show prints these values with Number.
        menu.SL_Music.AddComponent<Slider>().value = 0.4f;
        menu.SL_Sound = Make("SL_Sound", menu.Setting);
        menu.SL_Sound.AddComponent<Slider>().value = 0.8f;
        // The slider value is set before Music_change is called, so the menu sees the new value.
        // Invariant parsing means "set SL_Music abc" throws FormatException, which the host
        // reports as not taken.
        host.Add_setting(menu.SL_Music, v => { menu.SL_Music.GetComponent<Slider>().value = float.Parse(v, CultureInfo.InvariantCulture); menu.Music_change(); });
        host.Add_setting(menu.SL_Sound, v => { menu.SL_Sound.GetComponent<Slider>().value = float.Parse(v, CultureInfo.InvariantCulture); menu.Sound_change(); });
        // The setting names come from the object names "Resolution", "Fullscreen" and "Quality".
        // These int.Parse calls use the current culture, and a value too large for an int throws
        // OverflowException, which the host reports.
        host.Add_setting(Make_image("Resolution", menu.Setting), v => menu.ChangeResolution(int.Parse(v)));
        // These controls sit under Setting, which starts off, so set reports them as hidden until
        // Setting is switched on.
        host.Add_setting(Make_image("Fullscreen", menu.Setting), v => menu.ChangeFullscreenMode(bool.Parse(v)));
        host.Add_setting(Make_image("Quality", menu.Setting), v => menu.ChangeQuality(int.Parse(v)));
        Make_button("Back", menu.Setting, menu, "Setting_back");
    }

    /// <summary>
    /// The props' art and sounds, shared by every character.
    /// </summary>
    class Prop_art
    {
        /// <summary>
        /// Built once and handed to every character, so all twenty characters hold the same sprite
        /// arrays. The counts differ per prop, for example 12 for Mask and 3 for Kolba.
        /// </summary>
        public readonly Sprite[] Halat = Sprites("Halat_sprite", 5), Kolba = Sprites("Kolba_sprite", 3),
            Mask = Sprites("Mask_sprite", 12), Coffe = Sprites("Coffe_sprite", 4), Balloon = Sprites("Balloon_sprite", 4),
            Stone = Sprites("Stone_sprite", 4), Probirka = Sprites("Probirka_sprite", 4), Phone = Sprites("Phone_sprite", 4),
            Clock = Sprites("Clock_sprite", 4);
    }

    /// <summary>
    /// Makes one hidden character image with its hand sprite, an Animator and two children. Props
    /// holds nine prop components, each with a hidden clickable visual and at least one sound.
    /// Badges holds 31 hidden badge buttons.
    /// </summary>
    static GameObject Build_character(string name, GameObject persi, Sprite hand, Prop_art art)
    {
        var character = Make_image(name, persi, false);
        character.GetComponent<Image>().sprite = hand;
        character.AddComponent<Animator>();
        var props = Make("Props", character);
        // The Artefact component gets only the Props object.
        character.AddComponent<Artefact>().Artefacts = new[] { props };

        var halat = props.AddComponent<Halat>();
        halat.Halat_sprite = art.Halat;
        halat.Halat_GO = Visual("Halat_GO", props, halat, "Halat_void");
        halat.Audio = Sound("Halat_Audio", props);

        var kolba = props.AddComponent<Kolba>();
        kolba.Kolba_sprite = art.Kolba;
        kolba.Kolba_GO = Visual("Kolba_GO", props, kolba, "Kolba_void");
        kolba.Kolba_fire = new GameObject[3];
        // Three fire images, Kolba_fire0 to Kolba_fire2, nested inside the flask visual and
        // starting off.
        for (int i = 0; i < 3; i++)
            kolba.Kolba_fire[i] = Make_image("Kolba_fire" + i, kolba.Kolba_GO, false);
        kolba.Audio = Sound("Kolba_Audio", props);

        var mask = props.AddComponent<Mask>();
        mask.Mask_sprite = art.Mask;
        mask.Mask_GO = Visual("Mask_GO", props, mask, "Mask_void");
        mask.Audio = Sound("Mask_Audio", props);

        var coffe = props.AddComponent<Coffe>();
        coffe.Coffe_sprite = art.Coffe;
        coffe.Coffe_GO = Visual("Coffe_GO", props, coffe, "Coffe_void");
        coffe.Audio = Sound("Coffe_Audio", props);

        var balloon = props.AddComponent<Balloon>();
        balloon.Balloon_sprite = art.Balloon;
        balloon.Balloon_GO = Visual("Balloon_GO", props, balloon, "Balloon_void");
        balloon.BalloonShar = Make_image("BalloonShar", balloon.Balloon_GO);
        balloon.Boom = Make_image("Boom", balloon.Balloon_GO, false);
        balloon.Audio = Sound("Balloon_Audio", props);

        var stone = props.AddComponent<Stone>();
        stone.Stone_sprite = art.Stone;
        stone.Stone_GO = Visual("Stone_GO", props, stone, "Stone_void");
        stone.Audio = Sound("Stone_Audio", props);

        var probirka = props.AddComponent<Probirka>();
        probirka.Probirka_sprite = art.Probirka;
        probirka.Probirka_GO = Visual("Probirka_GO", props, probirka, "Probirka_void");
        probirka.Audio = Sound("Probirka_Audio", props);
        probirka.Audio2 = Sound("Probirka_Audio2", props);

        var headphone = props.AddComponent<Headphone>();
        headphone.Phone_sprite = art.Phone;
        // Unlike the other props, the headphone's visual calls Phone_clic.
        headphone.Phone_GO = Visual("Phone_GO", props, headphone, "Phone_clic");
        headphone.Audio = Sound("Phone_Audio", props);
        headphone.Audio2 = Sound("Phone_Audio2", props);
        // Only this second headphone sound gets Sound_val_Chemistry.
        headphone.Audio2.AddComponent<Sound_val_Chemistry>();

        var clock = props.AddComponent<Clock>();
        clock.Clock_sprite = art.Clock;
        clock.Clock_GO = Visual("Clock_GO", props, clock, "Clock_void");
        clock.Audio = Sound("Clock_Audio", props);
        clock.Audio2 = Sound("Clock_Audio2", props);

        var badges = Make("Badges", character);
        var beidg = badges.AddComponent<Beidg_scripts>();
        beidg.Beidgs = new GameObject[31];
        // Badges Beidg0 to Beidg30 all start hidden and all call Beidg_void on the same
        // Beidg_scripts component. Each has its own Animator.
        for (int i = 0; i < 31; i++)
        {
            beidg.Beidgs[i] = Make_button("Beidg" + i, badges, beidg, "Beidg_void", false);
            beidg.Beidgs[i].AddComponent<Animator>();
        }
        beidg.Audio = Sound("Beidg_Audio", badges);
        return character;
    }

    /// <summary>
    /// A prop's visual is a button that starts off, calls its handler on the prop component and
    /// carries an Animator.
    /// </summary>
    static GameObject Visual(string name, GameObject props, object prop, string handler)
    {
        var visual = Make_button(name, props, prop, handler, false);
        visual.AddComponent<Animator>();
        return visual;
    }

    /// <summary>
    /// An active sound object whose clip is named after it and lasts one second.
    /// </summary>
    static GameObject Sound(string name, GameObject parent)
    {
        var audio = Make_audio(name, parent);
        audio.GetComponent<AudioSource>().clip = new AudioClip(name, 1);
        return audio;
    }
}
