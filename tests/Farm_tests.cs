/*
 * Drives the farm game through Farm, a Play that resets the scripts' static fields, seeds Random
 * with 1 and starts the host, so each test begins from a fresh run and can read Pig_Global and
 * Pig_panel directly. Tests send click and wait commands through Do, then check the scene through
 * Seen, Text, Sprite, Animator and Audio, or check the game's static values. Most tests call
 * Start_game first, and those about days also call Walk_tutorial, because the days start at the
 * tutorial's end. Disposing each game deletes its prefs file and asserts that the engine recorded
 * no exceptions.
 */
using UnityEngine;
using Xunit;

/// <summary>
/// The pig farm's jobs, played through the example host's scene as a player would.
/// </summary>
public class Farm_tests
{
    [Fact]
    public void New_opens_the_new_game_and_Start_shows_the_farm_and_begins_the_tutorial()
    {
        // Start is clicked before New to check that it is refused while hidden; the refusal
        // appears only in the host's reply, so the text returned by Do is searched.
        using var game = new Farm();
        Assert.Contains("Start is hidden", game.Do("click Start"));
        game.Do("click New");
        Assert.NotNull(game.Seen("New_Game"));
        game.Do("click Start");
        Assert.Null(game.Seen("Menu"));
        Assert.NotNull(game.Seen("Game"));
        Assert.True(game.Animator("Camera").GetBool("start"));
        Assert.True(Pig_panel.Story);
        Assert.Equal(1, Pig_panel.dial);
        // "D" is only the first character, so the opening line is still being typed when this is
        // checked.
        Assert.Equal("D", game.Text("Text_Panel"));
    }

    [Fact]
    public void Exit_quits()
    {
        using var game = new Farm();
        Assert.Contains("The game has quit.", game.Do("click Exit"));
        Assert.True(Engine.quit);
    }

    [Fact]
    public void The_tutorial_types_its_lines_moves_the_camera_and_starts_the_days_at_its_end()
    {
        using var game = new Farm();
        game.Start_game();
        // The first click finishes the line at once, so the full text shows and dial stays 1; the
        // second click moves to dial 2, and 0.1 s later the new line is only partly typed.
        game.Do("click Panel_Baza", "wait 0.02");
        Assert.Equal("Dialog[1]", game.Text("Text_Panel"));
        game.Do("click Panel_Baza", "wait 0.1");
        Assert.Equal(2, Pig_panel.dial);
        Assert.Equal("Dialog", game.Text("Text_Panel"));
        // Walk_tutorial stops as soon as dial reaches the given step, so each check reads that
        // moment of the tutorial: the full farm by step 5, camera 5 by step 7, camera 0 by step 9,
        // and camera 6 with picture 6 by step 34.
        game.Walk_tutorial(until_dial: 5);
        Assert.NotNull(game.Seen("Ferma_full"));
        game.Walk_tutorial(until_dial: 7);
        Assert.Equal(5, game.Camera);
        game.Walk_tutorial(until_dial: 9);
        Assert.Equal(0, game.Camera);
        game.Walk_tutorial(until_dial: 34);
        Assert.Equal(6, game.Camera);
        Assert.Equal("Level2_Sprite[6]", game.Sprite("Level2"));
        // No dialog reaches 43, so the walk ends on Story turning false.
        game.Walk_tutorial(until_dial: 43);
        Assert.False(Pig_panel.Story);
        Assert.Null(game.Seen("Panel_Baza"));
        // The waits of 9.9 s and 0.2 s bracket a 10-second day: Day is still 0 just before it and
        // 1 just after.
        game.Do("wait 9.9");
        Assert.Equal(0, Pig_Global.Day);
        game.Do("wait 0.2");
        Assert.Equal(1, Pig_Global.Day);
    }

    [Fact]
    public void The_section_buttons_set_the_camera_and_the_picture()
    {
        using var game = new Farm();
        game.Start_game();
        // The button at index i gives camera i + 1 and picture i + 1; Ferma is the exception, with
        // camera 0 but picture 8.
        string[] sections = { "Rep", "Pod", "Dor", "Otk", "San", "Uboy", "Vet", "Scl" };
        for (int i = 0; i < sections.Length; i++)
        {
            game.Do("click " + sections[i]);
            Assert.Equal(i + 1, game.Camera);
            Assert.Equal("Level2_Sprite[" + (i + 1) + "]", game.Sprite("Level2"));
        }
        game.Do("click Ferma");
        Assert.Equal(0, game.Camera);
        Assert.Equal("Level2_Sprite[8]", game.Sprite("Level2"));
        Assert.True(game.Audio("Button3Sound").isPlaying);
    }

    [Fact]
    public void The_value_buttons_move_their_values_with_a_click()
    {
        using var game = new Farm();
        game.Start_game();
        // Each line nets one step: Temp_Repr one step up, and Humid_Repr and Temp_Podsos one step
        // down. The void buttons are clicked once each.
        game.Do("click Temp_Repr_up", "click Temp_Repr_up", "click Temp_Repr_down");
        game.Do("click Humid_Repr_up", "click Humid_Repr_down", "click Humid_Repr_down");
        game.Do("click Temp_Podsos_up", "click Temp_Podsos_down", "click Temp_Podsos_down");
        game.Do("click Stress_Dorost_void", "click Power_Otkorm_void");
        Assert.Equal(12, Pig_Global.Temp_Repr);
        Assert.Equal(178, Pig_Global.Humid_Repr);
        Assert.Equal(178, Pig_Global.Temp_Podsos);
        Assert.Equal(160, Pig_Global.Stress_Dorost);
        Assert.Equal(230, Pig_Global.Power_Otkorm);
        Assert.True(game.Audio("Button1Sound").isPlaying);
    }

    [Fact]
    public void A_feed_choice_is_kept_and_highlighted()
    {
        using var game = new Farm();
        game.Start_game();
        string[][] feeds =
        {
            new[] { "Button_corm_eco", "Button_corm_bal", "Button_corm_pre" },
            new[] { "Button_corm_pod_eco", "Button_corm_pod_bal", "Button_corm_pod_pre" },
            new[] { "Button_corm_dor_eco", "Button_corm_dor_bal", "Button_corm_dor_pre" },
            new[] { "Button_corm_otk_eco", "Button_corm_otk_bal", "Button_corm_otk_pre" },
        };
        for (int section = 0; section < 4; section++)
        {
            // The choices for the four sections come out as 2, 0, 1, 2 (pre, eco, bal, pre), so
            // every column is used and the expected Food values equal the chosen indexes.
            int choice = (section + 2) % 3;
            game.Do("click " + feeds[section][choice]);
            for (int i = 0; i < 3; i++)
                Assert.Equal(i == choice ? Color.green : new Color(255, 255, 255), game.Seen(feeds[section][i]).GetComponent<UnityEngine.UI.Image>().color);
        }
        Assert.Equal(new float[] { 2, 0, 1, 2 }, new[] { Pig_Global.Food_Repr, Pig_Global.Food_Podsos, Pig_Global.Food_Dorost, Pig_Global.Food_Otkorm });
        Assert.True(game.Audio("Button3Sound").isPlaying);
    }

    [Fact]
    public void Weaning_and_rotation_cost_stock_and_health_outside_their_window()
    {
        using var game = new Farm();
        game.Start_game();
        // The first wean and the first rotation fall inside their window and cost no heads. A
        // second wean falls outside it and costs 15 heads, drops Bio to 9 and sets stress to 190.
        game.Do("click Wean_Podsos_button", "click Rost_Dorost_void");
        Assert.Equal(5000, Pig_Global.Live);
        Assert.Equal(130, Pig_Global.Wean_Podsos);
        Assert.Equal(130, Pig_Global.Rost_Dorost);
        game.Do("click Wean_Podsos_button");
        Assert.Equal(4985, Pig_Global.Live);
        Assert.Equal(9, Pig_Global.Bio);
        Assert.Equal(190, Pig_Global.Stress_Dorost);

        game.Walk_tutorial();
        // After 850 s Rost_Otkorm reaches 330, and each later rotation falls outside its window.
        game.Do("wait 850");
        Assert.Equal(330, Pig_Global.Rost_Otkorm);
        for (int i = 0; i < 2; i++)
        {
            // Each rotation is expected to add ten days of Live_day and take 15 heads; with
            // Live_day 50, Live 4000 would become 4485.
            float live = Pig_Global.Live + Pig_Global.Live_day * 10;
            game.Do("click Rost_Otkorm_void");
            Assert.Equal(live - 15, Pig_Global.Live, 2);
        }
        Assert.True(game.Audio("Button2Sound").isPlaying);
    }

    [Fact]
    public void Dirt_cleaning_starts_and_stops_on_the_same_button_and_ends_at_zero()
    {
        using var game = new Farm();
        game.Start_game();
        game.Do("click Button_dirt_Pod", "wait 1");
        Assert.Equal(25, Pig_Global.Dirt_Podsos);
        game.Do("click Button_dirt_Pod", "wait 1");
        Assert.Equal(24, Pig_Global.Dirt_Podsos);
        // The third click restarts cleaning, and 6 s is enough to reach 0, where the value stays
        // and Dirt_en switches off.
        game.Do("click Button_dirt_Pod", "wait 6");
        Assert.Equal(0, Pig_Global.Dirt_Podsos);
        Assert.False(game.Seen("Game").GetComponent<Pig_game>().Dirt_en);
        Assert.Equal("0", game.Text("Dirt_Podsos_text"));
    }

    [Fact]
    public void Each_day_applies_the_farm_rules()
    {
        using var game = new Farm();
        game.Start_game();
        game.Walk_tutorial();
        game.Do("wait 10");
        Assert.Equal(1, Pig_Global.Day);
        // The daily change is random, so either side of the starting value is accepted.
        Assert.Contains(Pig_Global.Temp_Repr, new float[] { 5, 15 });
        Assert.Contains(Pig_Global.Humid_Repr, new float[] { 175, 185 });
        Assert.Equal(307.142f, Pig_Global.Wean_Podsos, 3);
        Assert.Equal(303.571f, Pig_Global.Rost_Dorost, 3);
        Assert.Equal(175, Pig_Global.Power_Otkorm);
        Assert.Equal(181.785f, Pig_Global.Rost_Otkorm, 3);
        Assert.Equal(new float[] { 41, 31, 31, 51 }, new[] { Pig_Global.Dirt_Repr, Pig_Global.Dirt_Podsos, Pig_Global.Dirt_Dorost, Pig_Global.Dirt_Otkorm });
        Assert.Equal(50, Pig_Global.Live_day);
        // 4949 is 5000, less its 1% (50), less one more head.
        Assert.Equal(4949, Pig_Global.Live);
        Assert.Equal(4500, Pig_Global.Finanse);
        Assert.Equal(9.9f, Pig_Global.Reputation, 3);
        Assert.Equal(10.2f, Pig_Global.Bio, 3);
        Assert.Equal(182, Pig_Global.Stress_Dorost);
        game.Do("wait 10");
        Assert.Equal(2, Pig_Global.Day);
    }

    [Fact]
    public void The_display_shows_the_values_and_clamps_them()
    {
        using var game = new Farm();
        game.Start_game();
        game.Do("wait 0.02");
        // The dial's rotation equals its value (10° for Temp_Repr), and Fill is the dirt value
        // divided by 100 (40 gives 0.4).
        Assert.Equal(10, game.Seen("Temp_Repr").GetComponent<RectTransform>().rotation.eulerAngles.z);
        Assert.Equal(0.4f, game.Fill("Dirt_Repr"));
        Assert.Equal("40", game.Text("Dirt_Repr_text"));
        Assert.Equal("5000", game.Text("Live"));
        Assert.Equal("", game.Text("Fin"));
        Assert.Equal("10 %", game.Text("Bio"));
        Assert.Equal("0", game.Text("Day"));

        // Six rounds push each value past its limit, so the checks read the clamped ends, and the
        // dial is shown at 260°.
        for (int i = 0; i < 6; i++)
            game.Do("click Temp_Repr_down", "click Power_Otkorm_void", "click Stress_Dorost_void");
        game.Do("click Wean_Podsos_button", "click Wean_Podsos_button", "wait 0.04");
        Assert.Equal(0, Pig_Global.Temp_Repr);
        Assert.Equal(260, Pig_Global.Power_Otkorm);
        Assert.Equal(130, Pig_Global.Stress_Dorost);
        Assert.Equal(260, game.Seen("Power_Otkorm").GetComponent<RectTransform>().rotation.eulerAngles.z);
    }

    [Fact]
    public void The_music_plays_random_tracks_quieter_in_the_tutorial_and_the_buttons_sound_at_their_setting()
    {
        using var game = new Farm();
        var music = game.Audio("Music");
        Assert.True(music.isPlaying);
        game.Start_game();
        game.Do("wait 0.02");
        // The music is at 0.1 during the tutorial and at 0.3 after it; it is still playing 60 s
        // later.
        Assert.Equal(0.1f, music.volume, 3);
        game.Walk_tutorial();
        game.Do("wait 0.02");
        Assert.Equal(0.3f, music.volume, 3);
        game.Do("wait 60");
        Assert.True(music.isPlaying);
        Assert.Equal(0.8f, game.Audio("Button1Sound").volume);
    }
}

/// <summary>
/// Checks of the day cycle that read the wrong value or the wrong side of a limit in the first
/// commit.
/// </summary>
public class Farm_day_slip_tests
{
    [Fact]
    public void Premium_sow_feed_costs_800_a_day_and_moves_weaning_on()
    {
        using var game = new Farm();
        game.Start_game();
        game.Walk_tutorial();
        // Against the default run's values at day 1, premium sow feed leaves 300 less money (4200
        // against 4500) and moves weaning 14.284 further (321.426 against 307.142).
        game.Do("click Button_corm_pod_pre", "wait 10");
        Assert.Equal(321.426f, Pig_Global.Wean_Podsos, 3);
        Assert.Equal(4200, Pig_Global.Finanse);
    }

    [Fact]
    public void Weaning_past_its_age_costs_a_head_each_day()
    {
        // Each call plays a whole fresh game, so the two runs differ only in the sow feed.
        float Live_after_two_days(string feed)
        {
            using var game = new Farm();
            game.Start_game();
            game.Walk_tutorial();
            game.Do("click " + feed, "wait 20");
            return Pig_Global.Live;
        }
        Assert.Equal(Live_after_two_days("Button_corm_pod_bal") - 1, Live_after_two_days("Button_corm_pod_pre"), 2);
    }

    [Fact]
    public void Only_stress_above_230_costs_a_head_each_day()
    {
        // The helper subtracts the daily 1% from the day's drop and returns only the extra heads
        // lost; from 5000, it returns 4950 minus the new Live.
        float Heads_lost_on_day_1(int rotations)
        {
            using var game = new Farm();
            game.Start_game();
            game.Walk_tutorial();
            for (int i = 0; i < rotations; i++)
                game.Do("click Rost_Dorost_void");
            float live = Pig_Global.Live;
            game.Do("wait 10");
            return live - live / 100 - Pig_Global.Live;
        }
        // The first rotation is in its window; each of the other six adds 10 stress, to 240.
        Assert.Equal(Heads_lost_on_day_1(0) + 1, Heads_lost_on_day_1(7), 2);
    }
}
