/*
 * Checks each level through Program's helpers: Level 1 must not end until all three spheres have
 * fallen, Level 2 must fire the typed number of clones inside a fixed box and end once they fall,
 * and an empty field must fire nothing. Because sceneObjects is static and shared, each test
 * counts it before firing.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class LevelTests
{
    [Fact]
    public void Level1EndsOnceAllThreeSpheresFell()
    {
        gameOver level = Program.Level1();
        GameObject button = level.newGameButton.gameObject;
        // With two of three spheres fallen the level must not end yet, and Fall then drops the
        // third.
        level.sphere1.transform.position.y = -1f;
        level.sphere2.transform.position.y = -1f;
        level.gameObject.SendMessage("Update");
        Assert.False(button.activeSelf);

        Program.Fall(level);
        Assert.Equal("GAME OVER", level.gameOverText.text);
        Assert.True(button.activeSelf);
        int index = SceneManager.GetActiveScene().buildIndex;
        level.NewGame();
        Assert.Equal(index + 1, SceneManager.GetActiveScene().buildIndex);
    }

    [Fact]
    public void Level2FiresTheTypedCountInsideTheBoxAndEndsOnceTheyFell()
    {
        phase2 level = Program.Level2("4");
        GameObject button = level.newGameButton.gameObject;
        Program.Fall(level);
        // With nothing fired yet, a fall must not end the level.
        Assert.False(button.activeSelf);

        int before = GameObject.sceneObjects.Count;
        level.OnFirePressed();
        Assert.Equal(before + 4, GameObject.sceneObjects.Count);
        Assert.All(GameObject.sceneObjects.Skip(before), clone =>
        {
            Assert.InRange(clone.transform.position.x, -6.183f, -0.2f);
            Assert.InRange(clone.transform.position.y, 7f, 11f);
            Assert.InRange(clone.transform.position.z, -2f, 3.8f);
        });
        // Fresh clones sit between y 7 and 11, so one Update must not end the level.
        level.gameObject.SendMessage("Update");
        Assert.False(button.activeSelf);

        Program.Fall(level);
        Assert.Equal("GAME OVER", level.gameOverText.text);
        Assert.True(button.activeSelf);
    }

    [Fact]
    public void Level2EmptyFieldFiresNothing()
    {
        phase2 level = Program.Level2("");
        int before = GameObject.sceneObjects.Count;
        level.OnFirePressed();
        Assert.Equal(before, GameObject.sceneObjects.Count);
    }
}
