// Plays the Unity player's part.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds a scene by hand from stub objects, then reads console lines and calls the public
/// GameScript method each one names, printing the game's visible state after every call.
/// </summary>
public static class Program
{
    /// <summary>
    /// Calls a non-public instance method with no arguments, as the Unity player calls Start or
    /// OnApplicationQuit; a name that is not found makes GetMethod return null, so Invoke throws
    /// NullReferenceException.
    /// </summary>
    public static void Send(object target, string method) => target.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, null);

    /// <summary>
    /// Each component gets its own new GameObject, so hiding one panel never hides another.
    /// </summary>
    static T Add<T>() where T : Component, new() => new GameObject().AddComponent<T>();

    public static GameScript LoadScene()
    {
        var game = Add<GameScript>();
        game.resultPanel = Add<ResultGeneratorScript>();
        game.resultPanel.resultText = Add<Text>();
        game.resultPanel.gameObject.SetActive(false);
        game.startPanel = new GameObject();
        game.scanImage = Add<RectTransform>();
        game.actionButtonText = Add<Text>();
        game.actionButtonText.text = "Скан";
        game.scanSound = Add<AudioSource>();
        game.ads = Add<ADSComponent1>();
        game.diaphragm = Add<Animator>().gameObject.AddComponent<DiaphragmScript>();
        game.soundChecker = new GameObject();
        // All fields are assigned before Start is sent, as a loaded scene would have them.
        Send(game.diaphragm, "Start");
        Send(game, "Start");
        return game;
    }

    public static void Main()
    {
        var game = LoadScene();
        var animator = game.diaphragm.GetComponent<Animator>();
        string line;
        // The loop ends on end of input or once Exit calls the stub Quit, which clears isPlaying.
        while (Application.isPlaying && (line = Console.ReadLine()) != null)
        {
            // DeclaredOnly limits lookup to GameScript's own public methods, so "GetComponent" or
            // "StopAllCoroutines" prints "No button" even though they are public.
            var button = typeof(GameScript).GetMethod(line, BindingFlags.Instance | BindingFlags.Public | BindingFlags.DeclaredOnly);
            if (button == null)
            {
                Console.WriteLine("No button: " + line);
                continue;
            }
            button.Invoke(game, null);
            // The stub Animator only stores the last trigger, so a non-null trigger stands for a
            // clip that started.
            if (animator.trigger != null)
            {
                // The clip plays to its end, whose event calls AnimationsEnd.
                animator.trigger = null;
                game.diaphragm.AnimationsEnd();
            }
            Console.WriteLine("Menu: " + (game.startPanel.activeSelf ? "shown" : "hidden") + ", result: " + (game.resultPanel.gameObject.activeSelf ? game.resultPanel.resultText.text : "hidden")
                + ", button: " + game.actionButtonText.text + ", sound: " + (game.soundChecker.activeSelf ? "on" : "off"));
        }
        // Sent whether input ran out or Exit stopped the loop.
        Send(game, "OnApplicationQuit");
    }
}
