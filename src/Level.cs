/*
 * A battle level: keeps the score and ends the battle. OnMove is called after every move and is
 * up to the subclass. GameWin saves the outcome and shows the level-up panel as a victory whose
 * claim goes back to Grid.mapScene; GameLose shows a message whose OK goes back there. Only the
 * first of the two counts.
 */
using UnityEngine;

public class Level : MonoBehaviour
{
    public LevelType type;

    [HideInInspector]
    public int currentScore;

    /// <summary>
    /// Set by GameWin or GameLose; the Grid takes no more moves from then on.
    /// </summary>
    [HideInInspector]
    public bool gameOver;

    public virtual void OnMove()
    {
    }

    public void GameWin()
    {
        if (gameOver) return;
        gameOver = true;

        Grid.instance.Save();
        GameUI.instance.levelUp.Show(true, "", () =>
        {
            GameUI.instance.ParseScript("nav:" + Grid.mapScene);
        });
    }

    public void GameLose()
    {
        if (gameOver) return;
        gameOver = true;

        GameUI.instance.ShowMessageBox("nomoremoves", () =>
        {
            GameUI.instance.ParseScript("nav:" + Grid.mapScene);
        });
    }
}
