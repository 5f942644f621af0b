// Does the engine's part: builds each level's scene, lets its objects fall, presses its buttons.
using System;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class Program
{
    /// <summary>
    /// Fills every reference the level reads before Start runs, and SendMessage reaches Start even
    /// though it is non-public, since the stub looks up only non-public methods.
    /// </summary>
    public static gameOver Level1()
    {
        var level = new gameOver
        {
            sphere1 = new GameObject(), sphere2 = new GameObject(), sphere3 = new GameObject(),
            gameOverText = new TextMeshProUGUI(), newGameButton = new Button(),
        };
        level.gameObject.SendMessage("Start");
        return level;
    }

    public static phase2 Level2(string typed)
    {
        var level = new phase2
        {
            sphere = new GameObject(), gameOverText = new TextMeshProUGUI(), newGameButton = new Button(),
            inputFieldGO = new TMP_InputField { text = typed }.gameObject,
        };
        level.gameObject.SendMessage("Start");
        return level;
    }

    /// <summary>
    /// Drops every object created so far, including the level's own object and its UI, to y = -1
    /// and then runs one Update; assigning position.y works in place because position is a field of
    /// the Transform class, not a property.
    /// </summary>
    public static void Fall(MonoBehaviour level)
    {
        foreach (GameObject fallen in GameObject.sceneObjects)
            fallen.transform.position.y = -1f;
        level.gameObject.SendMessage("Update");
    }

    public static void Main(string[] args)
    {
        gameOver level1 = Level1();
        Fall(level1);
        Console.WriteLine($"Level 1: {level1.gameOverText.text}, New Game shown: {level1.newGameButton.gameObject.activeSelf}");
        level1.NewGame();

        // With no argument the input field is empty, and the tests expect an empty field to fire
        // nothing.
        phase2 level2 = Level2(args.FirstOrDefault() ?? "");
        // Clones are appended to sceneObjects, so skipping the count taken before firing leaves
        // just the new ones.
        int before = GameObject.sceneObjects.Count;
        level2.OnFirePressed();
        foreach (GameObject clone in GameObject.sceneObjects.Skip(before))
            Console.WriteLine(clone.transform.position);
        Fall(level2);
        Console.WriteLine($"Level 2: {level2.gameOverText.text}, New Game shown: {level2.newGameButton.gameObject.activeSelf}");
        level2.NewGame();
        Console.WriteLine($"Build index: {SceneManager.GetActiveScene().buildIndex}");
    }
}
