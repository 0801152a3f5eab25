/*
 * Main-menu handlers: open the new-game panel, quit, or start play by swapping Menu for Game,
 * firing the camera's "start" trigger, and then calling Pig_panel.Start_game.
 */
using UnityEngine;

public class Pig_menu : MonoBehaviour
{
    public GameObject New_Game;
    public GameObject Menu;
    public GameObject Game;
    public GameObject Camera;
    public Pig_panel Pig_panel;

    public void New_game_open()
    {
        New_Game.SetActive(true);
    }

    public void Start_game()
    {
        Menu.SetActive(false);
        Game.SetActive(true);

        Camera.GetComponent<Animator>().SetTrigger("start");

        Pig_panel.Start_game();
    }

    public void Game_exit()
    {
        Application.Quit();
    }
}
