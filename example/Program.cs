/*
 * Drives the game's callback object from standard input: after building the starting objects, it
 * reads lines until input ends. Each line is treated as a scene load, a reward choice or a
 * message. Saved coins and unlocked levels are printed after every line.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    public static void BuildFirstScene()
    {
        // Main's last branch and the tests look this object up by this exact name.
        GameObject callbacks = new("CallBAcksVideoInapps");
        callbacks.AddComponent<GirlGameConfigs>();
        callbacks.AddComponent<DontDestroyOnLoad>();
        callbacks.AddComponent<CallBAcksVideoInapps>();
        new GameObject("Tween_LF").AddComponent<Tween_LF>();
    }

    public static void Main()
    {
        BuildFirstScene();
        for (string line; (line = Console.ReadLine()) != null;)
        {
            // Splits only at the first space, so "AddCoinsCallBack 250" gives the method name and
            // "250", and any later spaces stay in the argument.
            string[] words = line.Split(' ', 2);
            string argument = words.Length > 1 ? words[1] : null;
            if (words[0] == "load")
            {
                SceneManager.LoadScene(argument);
                Console.WriteLine(CallBAcksVideoInapps.isPlayer_In_Ingame());
            }
            else if (words[0] == "reward")
            {
                // A line with no argument passes null here, which Enum.Parse rejects with an
                // exception.
                GirlGameConfigs.currentRewardDetails = Enum.Parse<GTARewardType>(argument);
            }
            else
            {
                GameObject.Find("CallBAcksVideoInapps").SendMessage(words[0], argument);
            }
            Console.WriteLine($"coins {PlayerPrefs.GetInt(MyGamePrefs.TotalCoins)}, levels {PlayerPrefs.GetInt(MyGamePrefs.Unlckd_Levels)}");
        }
    }
}
