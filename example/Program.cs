// The console program that plays the Unity engine's part: it makes the game's objects as its scenes would
// hold them, with the real scripts, lets them wake, and presses their buttons from the lines typed.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class Program
{
    static readonly string[] shopButtons = { "Buy_3000_Ball", "Buy_5500_Ball", "Buy_13000_Ball", "Buy_30000_Ball", "Buy_85000_Ball", "Buy_No_Ads", "Shop_Game" };

    static void Main()
    {
        new GameObject("First_Log_Game").AddComponent<First_Log_Game>();

        Sprite unLockSprite = new Sprite { name = "unLockSprite" };
        Sprite lockSprite = new Sprite { name = "lockSprite" };
        GameObject levelLoadScene = new GameObject("levelLoadScene");
        levelLoadScene.SetActive(false);
        Dictionary<int, LevelController> levels = new Dictionary<int, LevelController>();
        for (int level = 1; level <= 5; level++)
        {
            levels[level] = MakeLevelButton(level, unLockSprite, lockSprite, levelLoadScene);
            Console.WriteLine("level " + level + ": " + levels[level].GetComponent<Image>().sprite.name + ", Button enabled: " + levels[level].GetComponent<Button>().enabled);
        }
        In_App_Pun shop = MakeShop();

        string line;
        while ((line = Console.ReadLine()) != null)
        {
            string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
            if (words.Length == 2 && words[0] == "level" && int.TryParse(words[1], out int number))
            {
                if (!levels.TryGetValue(number, out LevelController levelController))
                {
                    Console.WriteLine("There is no button for level " + number + ".");
                }
                else if (!levelController.GetComponent<Button>().enabled)
                {
                    Console.WriteLine("Level " + number + " is locked: its button takes no press.");
                }
                else
                {
                    levelController.OnClickButton();
                    Console.WriteLine("this_Level: " + LevelController.this_Level + ", levelLoadScene shown: " + levelLoadScene.activeSelf);
                }
            }
            else if (words.Length == 1 && shopButtons.Contains(words[0]))
            {
                typeof(In_App_Pun).GetMethod(words[0]).Invoke(shop, null);
            }
            else
            {
                Console.WriteLine("Type 'level N' (1 to 5) or a shop button: " + string.Join(", ", shopButtons) + ".");
            }
        }
    }

    // A level button as the level select holds it: its fields are set while it is inactive, then it wakes.
    public static LevelController MakeLevelButton(int level, Sprite unLockSprite, Sprite lockSprite, GameObject levelLoadScene)
    {
        GameObject button = new GameObject("Level " + level);
        button.SetActive(false);
        button.AddComponent<Image>();
        button.AddComponent<Button>();
        button.AddComponent<Text>();
        LevelController levelController = button.AddComponent<LevelController>();
        levelController.level = level;
        levelController.unLockSprite = unLockSprite;
        levelController.lockSprite = lockSprite;
        levelController.levelLoadScene = levelLoadScene;
        button.SetActive(true);
        return levelController;
    }

    // The shop: the object tagged "Ui_Controller" with Upgrades_Shop, then In_App_Pun, whose Start finds it.
    public static In_App_Pun MakeShop()
    {
        new GameObject("Ui_Controller") { tag = "Ui_Controller" }.AddComponent<Upgrades_Shop>();
        return new GameObject("In_App_Pun").AddComponent<In_App_Pun>();
    }
}
