/*
 * Shows a level-select button as unlocked or locked from the saved LEVELS count. On click, it
 * stores its level number in a static field and loads the Play scene asynchronously while a
 * loading object is shown.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class LevelController : MonoBehaviour
{
    public static int number_Fly_Or_Nomar_Or_BossTown;
    public static int this_Level;
    public int level;
    private Button thisButton;
    private Text text_level;
    public Sprite unLockSprite;
    public Sprite lockSprite;
    public GameObject levelLoadScene;
    private Image thisImage;
    private void Awake()
    {
        thisImage = GetComponent<Image>();
        thisButton = GetComponent<Button>();
        text_level = GetComponentInChildren<Text>();
        int unlockedLevels = PlayerPrefs.GetInt("LEVELS");

        // With LEVELS at 3, buttons for levels 1 to 3 are active and level 4 is locked; the two
        // tests are complementary, so exactly one branch runs.
        if (unlockedLevels >= level)
        {
            thisImage.sprite = unLockSprite;
            thisButton.enabled = true;
            text_level.enabled = true;
        }
        if(unlockedLevels < level)
        {
            thisImage.sprite = lockSprite;
            thisButton.enabled = false;
            text_level.enabled = false;
        }
    }

    public void OnClickButton()
    {
        this_Level = level;
        StartCoroutine(LevelLoad());
    }

    /// <summary>
    /// Yields one frame at a time until the scene load reports done.
    /// </summary>
    IEnumerator LevelLoad()
    {
        levelLoadScene.SetActive(true);
        AsyncOperation asyncLoad = SceneManager.LoadSceneAsync("Play");
        while (!asyncLoad.isDone)
        {
            yield return null;
        }
    }
}
