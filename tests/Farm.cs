/// <summary>
/// A player of the pig farm who starts a new game and reads the tutorial through.
/// </summary>
public class Farm : Play
{
    public Farm() : base("farm") { }

    public void Start_game()
    {
        Do("click New", "click Start");
    }

    /// <summary>
    /// Clicks the panel, which finishes a line being typed and then shows the next, until the
    /// tutorial reaches that step or ends.
    /// </summary>
    public void Walk_tutorial(int until_dial = int.MaxValue)
    {
        while (Pig_panel.Story && Pig_panel.dial < until_dial)
            Do("click Panel_Baza", "wait 0.04");
    }

    public int Camera
    {
        get { return Animator("Camera").GetInteger("camera"); }
    }
}
