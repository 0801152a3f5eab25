/*
 * Plays the chemistry game as a player would, through the Chemistry player, which sends text
 * commands to the scene and reads back texts, fill amounts, sprites, sounds and animator values.
 * Each test builds its own game, usually with some levels marked as saved, opens a level and walks
 * its story before checking play. Several checks read static game state, such as PanelText.dial
 * and Sorter's flags, straight from the game's classes. A wait is in seconds of engine time, which
 * the engine advances in frames of 0.02 s.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The chemistry game's jobs, played through the example host's scene as a player would.
/// </summary>
public class Chemistry_tests
{
    /// <summary>
    /// saved_levels: 1 is expected to show up as a saved score of 10, with Level2 open and Level3
    /// still closed.
    /// </summary>
    [Fact]
    public void Start_menu_opens_the_levels_with_saved_scores_and_the_settings_and_exits()
    {
        using var game = new Chemistry(saved_levels: 1);
        game.Do("click Start");
        Assert.Equal("10", game.Text("Score"));
        Assert.True(game.Clickable("Level2"));
        Assert.False(game.Clickable("Level3"));
        game.Do("click Back");
        Assert.Null(game.Seen("Menu_Levels"));
        game.Do("click Settings");
        Assert.NotNull(game.Seen("SL_Music"));
        game.Do("click Back");
        Assert.NotNull(game.Seen("Start"));
        Assert.Contains("The game has quit.", game.Do("click Exit"));
    }

    [Fact]
    public void Settings_reach_the_volumes_and_the_screen()
    {
        using var game = new Chemistry();
        // The music slider's 0.9 is expected to reach Main_music as 0.3, a third of it. The sound
        // slider's 0.5 reaches both Audio_Speech and Molodez unchanged. Resolution index 0 is
        // expected to give 1280x720, where Engine.Reset leaves the screen at 1920x1080 full
        // screen.
        game.Do("click Settings", "set SL_Music 0.9", "set SL_Sound 0.5", "set Fullscreen false", "set Resolution 0", "set Quality 3");
        Assert.EndsWith("screen 1280x720, full screen False, quality 3\n", game.Do("show"));
        game.Do("click Back");
        game.Open_level(1);
        Assert.Equal(0.3f, game.Audio("Main_music").volume, 3);
        Assert.Equal(0.5f, game.Audio("Audio_Speech").volume);
        Assert.Equal(0.5f, game.Audio("Molodez").volume);
    }

    [Fact]
    public void Level_one_plays_the_intro_and_its_end_shows_the_game()
    {
        using var game = new Chemistry();
        // Open_level would wait 3.1 s. Here 2.9 s (145 frames) stops while the intro still shows,
        // and another 0.2 s (10 frames) passes its end, so the intro must end between those two
        // times.
        game.Do("click Start", "click Level1", "wait 2.9");
        Assert.Null(game.Seen("Menu_Global"));
        Assert.NotNull(game.Seen("Intro"));
        Assert.Null(game.Seen("GameUI"));
        game.Do("wait 0.2");
        Assert.Null(game.Seen("Intro"));
        Assert.NotNull(game.Seen("GameUI"));
        Assert.True(game.Audio("Main_music").isPlaying);
        Assert.StartsWith("Dia", game.Text("Text_Panel"));
    }

    [Fact]
    public void Probel_finishes_the_line_then_advances_and_the_story_waits_for_the_pointed_click()
    {
        using var game = new Chemistry();
        game.Open_level(1);
        Assert.NotEqual("Dialog[1]", game.Text("Text_Panel"));
        game.Do("click Panel_Baza", "wait 0.02");
        Assert.Equal("Dialog[1]", game.Text("Text_Panel"));
        Assert.Equal(1, PanelText.dial);
        game.Do("click Panel_Baza");
        Assert.Equal(2, PanelText.dial);
        Assert.Equal("Speech[2]", game.Audio("Audio_Speech").clip.name);

        game.Walk_story(until_dial: 6);
        Assert.Equal("Dialog[6]", game.Text("Text_Panel"));
        Assert.Contains("Panel_Baza is disabled", game.Do("click Panel_Baza"));
        game.Do("click Metallograd", "wait 0.6");
        Assert.Equal(7, PanelText.dial);
        Assert.NotNull(game.Seen("Nemetalli1"));
        Assert.Null(game.Seen("Metalli0"));
    }

    [Fact]
    public void Sorting_scores_the_streak_shows_the_combo_and_counts_errors()
    {
        // Level 2 starts at 20 points after its story, and two right sorts bring it to 50. Answer
        // ends with a 0.6 s wait, but the second click has none, so the combo factor is still 1
        // when read; wait 1 then shows it back at 0. Progress counts in fourteenths: 4/14 here.
        // The wrong sort that follows leaves it at 4/14 until the next right sort gives 5/14.
        using var game = new Chemistry(saved_levels: 1);
        game.Open_level(2);
        game.Walk_story();
        Assert.Equal("20", game.Text("Score_info"));
        game.Answer();
        game.Do("click " + game.Right_target);
        Assert.Equal("50", game.Text("Score_info"));
        Assert.Equal(4f / 14, game.Fill("End_polosa"), 3);
        var combo = game.Seen("UIGame").GetComponent<Animator>();
        Assert.Equal(1, combo.GetInteger("factor"));
        game.Do("wait 1");
        Assert.Equal(0, combo.GetInteger("factor"));
        Assert.Single(game.Characters);

        game.Do("click " + game.Wrong_target);
        // One wrong sort fills a third of Error_image. The Errors test shows that three of them
        // lose the level.
        Assert.Equal(1f / 3, game.Fill("Error_image"), 3);
        Assert.True(game.Seen("Error_animatoin").GetComponent<Animator>().GetBool("Uron"));
        game.Do("wait 0.6");
        game.Answer();
        Assert.Equal("60", game.Text("Score_info"));
        Assert.Equal(5f / 14, game.Fill("End_polosa"), 3);
    }

    [Fact]
    public void The_timer_runs_both_bars_and_its_end_loses_the_level()
    {
        // Level 3 has a timer that stays hidden through the story; Replay later resets it to 30.
        // After wait 10 the two bars read 0.7 and 0.3, which add up to 1. Another 20 s runs the
        // time out: the loss menu shows 2 of 16 elements and no faults, and the board is empty.
        using var game = new Chemistry(saved_levels: 2);
        game.Open_level(3);
        Assert.Null(game.Seen("Timer"));
        game.Walk_story();
        game.Do("wait 10");
        Assert.Equal(0.7f, game.Fill("Time_image"), 3);
        Assert.Equal(0.3f, game.Fill("Time_image2"), 3);
        Assert.Null(game.Seen("Loss_menu"));
        game.Do("wait 20");
        Assert.NotNull(game.Seen("Loss_menu"));
        Assert.Equal("2/16", game.Text("Element_loss"));
        Assert.Equal("0/3", game.Text("Fault_loss"));
        Assert.Empty(game.Characters);
    }

    [Fact]
    public void The_clock_makes_the_timer_tick_twice_as_fast_until_it_is_tapped()
    {
        using var game = new Chemistry(saved_levels: 16);
        game.Open_level(17);
        game.Walk_story();
        // Answers until the clock is up with no flask, balloon or headphones, so the clock is the
        // only prop acting on the timer.
        while (!Sorter.Clock_enable || Sorter.Kolba_enable || Sorter.Balloon_enable || Sorter.Phone_enable)
            game.Answer();
        game.Do("wait 1");
        float time = game.Sorter.Time;
        game.Do("wait 2");
        // Over 2 s the timer drops by 4 while the clock is up, and by 2 once it has been tapped.
        Assert.Equal(time - 4, game.Sorter.Time);
        game.Do("click Clock_GO", "wait 1");
        time = game.Sorter.Time;
        game.Do("wait 2");
        Assert.Equal(time - 2, game.Sorter.Time);
    }

    [Fact]
    public void Winning_shows_the_figures_saves_the_score_and_opens_the_next_level()
    {
        // Level 1 is won by answering until Win_menu appears. Its 12 elements read 12/12 and the
        // menu score matches the game score. That score is stored as Score_Level1, which
        // PlayerPrefs keeps in its text file, and the start menu shows it again.
        using var game = new Chemistry();
        game.Open_level(1);
        game.Walk_story();
        while (game.Seen("Win_menu") == null)
            game.Answer();
        Assert.Equal("12/12", game.Text("Element_menu"));
        Assert.Equal(game.Text("Score_info"), game.Text("Score_menu"));
        Assert.Null(game.Seen("Faults"));
        Assert.Null(game.Seen("Times"));
        string score = game.Text("Score_menu");
        Assert.Equal(float.Parse(score), PlayerPrefs.GetFloat("Score_Level1"));
        game.Do("click Menu", "click Start");
        Assert.Equal(score, game.Text("Score"));
        Assert.True(game.Clickable("Level2"));
    }

    [Fact]
    public void Next_starts_the_next_levels_story()
    {
        using var game = new Chemistry();
        game.Open_level(1);
        game.Walk_story();
        while (game.Seen("Win_menu") == null)
            game.Answer();
        game.Do("wait 1", "click Next");
        Assert.Null(game.Seen("Win_menu"));
        Assert.Equal(2f, GlobalSetChemistry.Level);
        Assert.Equal(11, PanelText.dial);
        Assert.Equal(0, game.Fill("End_polosa"));
        Assert.NotNull(game.Seen("Panel_Baza"));
    }

    [Fact]
    public void Fraza_speaks_shows_a_picture_and_types_a_quote_about_the_last_character()
    {
        using var game = new Chemistry(saved_levels: 1);
        game.Open_level(2);
        game.Walk_story();
        while (game.Seen("Win_menu") == null)
            game.Answer();
        var fraza = game.Seen("Fraza").GetComponent<Fraza>();
        Assert.True(game.Audio("Fraza").isPlaying);
        Assert.StartsWith("Medved_audio[", game.Audio("Fraza").clip.name);
        Assert.Equal("Fraza_sprite[" + fraza.random_image + "]", game.Sprite("Fraza_image"));
        // The quote index is category * 20 + element * 4 plus 0 to 3. For example, category 1,
        // element 2 allows 28 to 31. Right after the win the text is only part of Citata[n], a
        // prefix of it, and 0.3 s later it is whole.
        int first = Sorter.random_kategory * 20 + Sorter.random_element * 4;
        Assert.InRange(fraza.random_citata, first, first + 3);
        string quote = "Citata[" + fraza.random_citata + "]";
        Assert.NotEqual(quote, game.Text("Citata_text"));
        Assert.StartsWith(game.Text("Citata_text"), quote);
        game.Do("wait 0.3");
        Assert.Equal(quote, game.Text("Citata_text"));
    }

    [Fact]
    public void The_music_plays_random_tracks_one_after_another()
    {
        using var game = new Chemistry(saved_levels: 1);
        game.Open_level(2);
        var music = game.Audio("Main_music");
        // The set starts with the first clip and each 60 s wait adds the clip that is playing by
        // then. More than one name means the music moved on to another track, and every name must
        // be a Music_list entry.
        var tracks = new System.Collections.Generic.HashSet<string> { music.clip.name };
        for (int i = 0; i < 3; i++)
        {
            game.Do("wait 60");
            Assert.True(music.isPlaying);
            tracks.Add(music.clip.name);
        }
        Assert.True(tracks.Count > 1);
        Assert.All(tracks, t => Assert.StartsWith("Music_list[", t));
    }

    [Fact]
    public void Errors_up_to_the_limit_lose_and_Replay_plays_again_with_the_timer()
    {
        // Three wrong sorts, each followed by 0.6 s, reach the limit of 3 errors. Replay is
        // expected to empty the error bar, set the timer back to 30 and put one character on the
        // board.
        using var game = new Chemistry(saved_levels: 2);
        game.Open_level(3);
        game.Walk_story();
        for (int i = 0; i < 3; i++)
            game.Do("click " + game.Wrong_target, "wait 0.6");
        Assert.NotNull(game.Seen("Loss_menu"));
        Assert.Equal("3/3", game.Text("Fault_loss"));
        game.Do("wait 1", "click Replay");
        Assert.Null(game.Seen("Loss_menu"));
        Assert.Equal(0, game.Fill("Error_image"));
        Assert.Equal(30, game.Sorter.Time);
        Assert.Single(game.Characters);
    }
}

/// <summary>
/// Every prop, from the story step that brings it in and from the play that rolls it.
/// </summary>
public class Chemistry_prop_tests
{
    [Fact]
    public void Badges_step_the_story_and_a_random_badge_makes_a_right_answer_wrong_until_tapped()
    {
        using var game = new Chemistry(saved_levels: 3);
        game.Open_level(4);
        game.Walk_story(until_dial: 38);
        game.Do("click Beidg6");
        Assert.Equal(39, PanelText.dial);
        Assert.True(game.Animator("Beidg6").GetBool("beidg"));
        Assert.NotNull(game.Seen("Beidg3"));
        game.Walk_story();

        while (!Sorter.Beidg_folls)
            game.Answer();
        string own = "Beidg" + (Sorter.random_kategory * 5 + Sorter.random_element);
        Assert.Null(game.Seen(own));
        string score = game.Text("Score_info");
        game.Do("click Beidg" + game.Seen("Badges").GetComponent<Beidg_scripts>().random_beidg);
        Assert.NotNull(game.Seen(own));
        game.Do("click " + game.Right_target, "wait 0.6");
        Assert.NotEqual(score, game.Text("Score_info"));

        while (!Sorter.Beidg_folls)
            game.Answer();
        game.Do("click " + game.Right_target, "wait 0.6");
        Assert.Equal(1f / 3, game.Fill("Error_image"), 3);
    }

    [Fact]
    public void The_coat_hides_the_hand_until_it_is_tapped()
    {
        using var game = new Chemistry(saved_levels: 4);
        game.Open_level(5);
        game.Walk_story(until_dial: 47);
        Assert.Equal("Medved_noHand_metall[4]", game.Sprite("Metalli4"));
        Assert.StartsWith("Halat_sprite[", game.Sprite("Halat_GO"));
        game.Do("click Halat_GO");
        Assert.Equal(48, PanelText.dial);
        Assert.True(game.Animator("Halat_GO").GetBool("halat"));
        Assert.Equal("Medved_Hand_metall[4]", game.Sprite("Metalli4"));
    }

    [Fact]
    public void From_level_8_a_tapped_coat_can_bring_a_flask_whose_timeout_is_an_error()
    {
        using var game = new Chemistry(saved_levels: 7);
        game.Open_level(8);
        game.Walk_story();
        while (!Sorter.Halat_enable)
            game.Answer();
        // The lambda asks for a 4 from Range(0, 5) on the roll after the coat is tapped, and the
        // flask appears. Left untapped for 3.6 s, it costs an error.
        Play.Seed_for(() => UnityEngine.Random.Range(0, 5) == 4);
        game.Do("click Halat_GO");
        Assert.NotNull(game.Seen("Kolba_GO"));
        Assert.True(Sorter.Kolba_folls);
        game.Do("wait 3.6");
        Assert.Equal(1f / 3, game.Fill("Error_image"), 3);
    }

    [Fact]
    public void The_flask_burns_without_a_timeout_in_the_story_until_it_is_tapped()
    {
        using var game = new Chemistry(saved_levels: 7);
        game.Open_level(8);
        game.Walk_story(until_dial: 76);
        var fire = Engine.Objects.Single(o => o.activeInHierarchy && o.name.StartsWith("Kolba_fire"));
        game.Do("wait 3.5");
        Assert.Equal(0, game.Fill("Error_image"));
        game.Do("click Kolba_GO");
        Assert.Equal(77, PanelText.dial);
        Assert.False(fire.activeSelf);
        Assert.True(game.Animator("Kolba_GO").GetBool("kolba"));
    }

    [Fact]
    public void The_mask_is_tapped_in_the_story()
    {
        using var game = new Chemistry(saved_levels: 8);
        game.Open_level(9);
        game.Walk_story(until_dial: 84);
        Assert.StartsWith("Mask_sprite[", game.Sprite("Mask_GO"));
        game.Do("click Mask_GO");
        Assert.Equal(85, PanelText.dial);
        Assert.True(game.Animator("Mask_GO").GetBool("mask"));
    }

    [Fact]
    public void Coffee_makes_a_right_answer_wrong_until_it_is_tapped()
    {
        using var game = new Chemistry(saved_levels: 9);
        game.Open_level(10);
        game.Walk_story(until_dial: 91);
        Assert.True(game.Animator("Gallogeni3").GetBool("coffe"));
        game.Do("click Coffe_GO");
        Assert.Equal(92, PanelText.dial);
        Assert.False(game.Animator("Gallogeni3").GetBool("coffe"));
        game.Walk_story();

        while (!Sorter.Coffe_enable)
            game.Answer();
        game.Do("click " + game.Right_target);
        Assert.Equal(1f / 3, game.Fill("Error_image"), 3);
    }

    [Fact]
    public void The_balloon_bursts_when_tapped_and_its_timeout_is_an_error()
    {
        using var game = new Chemistry(saved_levels: 10);
        game.Open_level(11);
        game.Walk_story(until_dial: 99);
        game.Do("click Balloon_GO");
        Assert.Equal(100, PanelText.dial);
        Assert.NotNull(game.Seen("Boom"));
        Assert.Null(game.Seen("BalloonShar"));
        game.Walk_story();

        while (!Sorter.Balloon_enable)
            game.Answer();
        game.Do("wait 3.6");
        Assert.Equal(1f / 3, game.Fill("Error_image"), 3);
    }

    [Fact]
    public void The_stone_disguises_the_character_every_3_seconds_until_it_is_sorted()
    {
        using var game = new Chemistry(saved_levels: 13);
        game.Open_level(14);
        game.Walk_story(until_dial: 119);
        Assert.NotNull(game.Seen("Stone_GO"));
        game.Do("wait 3");
        string[] looks = { "Medved_Hand_metall", "Medved_Hand_nemetall", "Medved_Hand_gallogen", "Medved_Hand_gasi" };
        Assert.Equal(looks[game.Sorter.random_stone_kategory] + "[" + game.Sorter.random_stone_element + "]", game.Sprite("Gasi1"));
        game.Walk_story(until_dial: 122);
        game.Do("click Nebesa");
        Assert.Equal("Medved_Hand_gasi[1]", game.Sprite("Gasi1"));
    }

    [Fact]
    public void The_test_tube_blocks_the_answer_until_its_fourth_tap()
    {
        using var game = new Chemistry(saved_levels: 14);
        game.Open_level(15);
        game.Walk_story(until_dial: 128);
        Assert.False(game.Clickable("Nebesa"));
        game.Do("click Probirka_GO", "click Probirka_GO", "click Probirka_GO");
        Assert.Equal("Probirka_sprite[3]", game.Sprite("Probirka_GO"));
        game.Do("click Probirka_GO");
        Assert.Null(game.Seen("Probirka_GO"));
        Assert.Equal(129, PanelText.dial);
        game.Walk_story();

        while (!Sorter.Probirka_enable)
            game.Answer();
        Assert.False(game.Clickable(game.Right_target));
        game.Do("click Probirka_GO", "click Probirka_GO", "click Probirka_GO", "click Probirka_GO");
        Assert.True(game.Clickable(game.Right_target));
    }

    [Fact]
    public void The_headphones_block_the_answer_and_quiet_the_music_until_tapped_twice()
    {
        using var game = new Chemistry(saved_levels: 15);
        game.Open_level(16);
        game.Walk_story(until_dial: 138);
        Assert.Null(game.Seen("Main_music"));
        Assert.Equal(0.2f, game.Audio("Phone_Audio2").volume);
        game.Do("click Phone_GO");
        Assert.Equal(138, PanelText.dial);
        game.Do("click Phone_GO");
        Assert.Equal(139, PanelText.dial);
        Assert.NotNull(game.Seen("Main_music"));
        Assert.False(game.Audio("Phone_Audio2").isPlaying);
        game.Walk_story();

        while (!Sorter.Phone_enable)
            game.Answer();
        game.Do("wait 0.1");
        Assert.False(game.Clickable(game.Right_target));
        Assert.Equal(0.4f / 3, game.Audio("Main_music").volume, 3);
        Assert.Equal(0.8f, game.Audio("Phone_Audio2").volume);
        game.Do("click Phone_GO", "click Phone_GO");
        Assert.True(game.Clickable(game.Right_target));
    }

    [Fact]
    public void The_clock_ticks_until_it_is_tapped()
    {
        using var game = new Chemistry(saved_levels: 16);
        game.Open_level(17);
        game.Walk_story(until_dial: 147);
        Assert.True(game.Audio("Clock_Audio2").isPlaying);
        game.Do("click Clock_GO");
        Assert.Equal(148, PanelText.dial);
        Assert.False(game.Audio("Clock_Audio2").isPlaying);
        Assert.True(game.Animator("Clock_GO").GetBool("clock"));
    }
}

/// <summary>
/// Slips in the first commit that a player sees.
/// </summary>
public class Chemistry_slip_tests
{
    [Fact]
    public void Levels_6_and_7_open_on_the_line_after_the_story_before_them()
    {
        using (var game = new Chemistry(saved_levels: 5))
        {
            game.Do("click Start", "click Level6");
            Assert.Equal(54, PanelText.dial);
            Assert.Equal("Speech[54]", game.Audio("Audio_Speech").clip.name);
        }
        using (var game = new Chemistry(saved_levels: 6))
        {
            game.Do("click Start", "click Level7");
            Assert.Equal(63, PanelText.dial);
        }
    }

    [Fact]
    public void A_random_badge_0_is_hidden_again_when_its_character_comes_back()
    {
        using var game = new Chemistry(saved_levels: 3);
        game.Open_level(4);
        game.Walk_story();
        int kategory = 0, element = 0;
        // The first roll asks for a character other than category 0, element 0, whose badge roll
        // gives 4 and whose random badge is 0, so it carries Beidg0 though that badge is not its
        // own. The second roll brings the same character back with no badge, since the 0 to 4 roll
        // is not 4, and Beidg0 must then be hidden again.
        Play.Seed_for(() =>
        {
            kategory = UnityEngine.Random.Range(0, 2);
            element = UnityEngine.Random.Range(0, 4);
            return kategory + element > 0 && UnityEngine.Random.Range(0, 5) == 4 && UnityEngine.Random.Range(0, 31) == 0;
        });
        game.Answer();
        var character = game.Characters.Single();
        var badge = Scene.Find("Beidg0", character);
        Assert.True(badge.activeSelf);
        game.Answer();
        Play.Seed_for(() => UnityEngine.Random.Range(0, 2) == kategory && UnityEngine.Random.Range(0, 4) == element && UnityEngine.Random.Range(0, 5) != 4);
        game.Answer();
        Assert.Equal(character, game.Characters.Single());
        Assert.False(badge.activeSelf);
    }

    [Fact]
    public void A_gas_character_leaves_the_board_when_time_runs_out()
    {
        using var game = new Chemistry(saved_levels: 12);
        game.Open_level(13);
        game.Walk_story();
        // Loops until a gas character (category 3, Nebesa) is up with no flask or balloon. 80 s
        // runs out the time, which is expected to clear the board, and Replay brings one character
        // back.
        while (Sorter.random_kategory != 3 || Sorter.Kolba_enable || Sorter.Balloon_enable)
            game.Answer();
        game.Do("wait 80");
        Assert.NotNull(game.Seen("Loss_menu"));
        Assert.Empty(game.Characters);
        game.Do("click Replay");
        Assert.Single(game.Characters);
    }

    [Fact]
    public void Replay_after_losing_level_2_plays_on_without_a_timer()
    {
        // Level 2 has no timer. After losing by three errors and replaying, one right sort makes
        // the score read 10 and a character is still on the board. 5 s later there is still no
        // loss menu.
        using var game = new Chemistry(saved_levels: 1);
        game.Open_level(2);
        game.Walk_story();
        for (int i = 0; i < 3; i++)
            game.Do("click " + game.Wrong_target, "wait 0.6");
        Assert.NotNull(game.Seen("Loss_menu"));
        game.Do("click Replay");
        Assert.Single(game.Characters);
        game.Answer();
        Assert.Equal("10", game.Text("Score_info"));
        Assert.Single(game.Characters);
        game.Do("wait 5");
        Assert.Null(game.Seen("Loss_menu"));
    }
}
