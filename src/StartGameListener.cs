/*
 * Waits for any key press, then fades the SpriteRenderer's alpha down by fadeSpeed per second.
 * Once it reaches zero, it loads the gameplay scene, replacing the current one.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class StartGameListener : MonoBehaviour
{
    public float fadeSpeed = 10f;
    private bool fadeOut;

    // Start is called before the first frame update
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {
        if (Input.anyKeyDown)
        {
            Debug.Log("A key was pressed");
            fadeOut = true;
        }

        if (fadeOut)
        {
            Color spriteColor = GetComponent<SpriteRenderer>().color;
            // Starting from alpha 1 with fadeSpeed 10, the fade takes about 0.1 seconds.
            float alpha = spriteColor.a - fadeSpeed * Time.deltaTime;
            spriteColor = new Color(spriteColor.r, spriteColor.g, spriteColor.b, alpha);
            GetComponent<SpriteRenderer>().color = spriteColor;
            Debug.Log(spriteColor);

            if (spriteColor.a <= 0f)
            {
                SceneManager.LoadScene("Game Play Scene", LoadSceneMode.Single);
            }
        }

    }
}
