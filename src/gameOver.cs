/*
 * Watches three spheres each frame. Once all have fallen below y = 0, it shows a game-over message
 * and reveals a button whose handler loads the next scene in build order.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;
using UnityEngine.UI;

public class gameOver : MonoBehaviour
{
    public GameObject sphere1;
    public GameObject sphere2;
    public GameObject sphere3;
    public TextMeshProUGUI gameOverText;
    public Button newGameButton;

    // Start is called before the first frame update
    void Start()
    {
        // Hidden until the fall check passes.
        newGameButton.gameObject.SetActive(false);
    }
    void Update()
    {
        if (sphere1.transform.position.y < 0f
            && sphere2.transform.position.y < 0f
            && sphere3.transform.position.y < 0f)
        {
            gameOverText.text = "GAME OVER";
            newGameButton.gameObject.SetActive(true);
        }
    }

    public void NewGame()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }
}
