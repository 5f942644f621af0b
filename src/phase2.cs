/*
 * Spawns sphere clones at random spots, their count read from an input field when the fire handler
 * runs, and each frame shows a game-over message and a next-scene button once every clone has
 * fallen below y = 0.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;
using UnityEngine.UI;

public class phase2 : MonoBehaviour
{
    public GameObject sphere;
    public TextMeshProUGUI gameOverText;
    public Button newGameButton;
    public GameObject inputFieldGO;
    GameObject[] clones;
    int numberOfClones;
    bool[] winCondition;
    private Vector3 minDelta;
    private Vector3 maxDelta;

    // Start is called before the first frame update
    void Start()
    {
        newGameButton.gameObject.SetActive(false);
        minDelta = new Vector3(-6.183f, 10f, 3.8f);
        maxDelta = new Vector3(-0.2f, 10f, -2f);
        winCondition = new bool[1];
        winCondition[0] = false;
    }

    // Update is called once per frame
    void Update()
    {
        // Nothing is checked before the first fire; with zero clones the loop is empty and game
        // over shows at once.
        if (clones == null)
            return;
        foreach (GameObject clone in clones)
            if (clone.transform.position.y >= 0f)
                return;
        gameOverText.text = "GAME OVER";
        newGameButton.gameObject.SetActive(true);
    }

    public void NewGame()
    {
        SceneManager.LoadScene(SceneManager.GetActiveScene().buildIndex + 1);
    }

    public void OnFirePressed()
    {
        // Non-numeric or negative text is ignored, leaving any earlier clones array as it was.
        if (!int.TryParse(inputFieldGO.GetComponent<TMP_InputField>().text, out numberOfClones)
            || numberOfClones < 0)
            return;
        clones = new GameObject[numberOfClones];
        spawnClones();
    }

    private void spawnClones()
    {
        Vector3 temp = new Vector3();
        float randomX, randomY, randomZ;
        for (int i = 0; i < numberOfClones; i++)
        {
            // X and z fall between the paired corner values, while y always spans 7 to 11.
            randomX = Random.Range(minDelta.x, maxDelta.x);
            randomY = Random.Range(7f, 11f);
            randomZ = Random.Range(minDelta.z, maxDelta.z);
            temp = new Vector3(randomX, randomY, randomZ);
            for (int j = 0; j < i; j++)
            {
                if (clones[j].transform.position.Equals(temp))
                {
                    randomX = Random.Range(minDelta.x, maxDelta.x);
                    randomY = Random.Range(7f, 11f);
                    randomZ = Random.Range(minDelta.z, maxDelta.z);
                    temp = new Vector3(randomX, randomY, randomZ);
                    // Setting -1 lets the increment restart j at 0, so a redrawn position is
                    // checked against every earlier clone again.
                    j = -1;
                }
            }
            clones[i] = Instantiate(sphere, temp, Quaternion.identity);
        }
    }
}
