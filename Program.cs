// Stand-in for the Unity player: builds MainGame's scene and runs its frames.
using System;
using System.Threading.Tasks;
using UnityEngine;
using UnityEngine.UI;

public class Program
{
    /// <summary>
    /// The text boxes and buttons are assigned before Awake and Start are sent, so the game comes
    /// back with both already run on a full scene.
    /// </summary>
    public static MainGame BuildScene()
    {
        MainGame game = new MainGame();
        game.m_valueTextBox = new Text();
        game.m_targetTextBox = new Text();
        game.m_resultsTextBox = new Text();
        game.m_statusTextBox = new Text();
        game.m_startGameButton = new GameObject();
        game.m_shareButton = new GameObject();
        game.SendMessage("Awake");
        game.SendMessage("Start");
        return game;
    }

    public static void RunFrame(MainGame _game, float _deltaTime, string _line)
    {
        Time.deltaTime = _deltaTime;
        // Only an empty line counts as a touch; null, meaning no line this frame, gives no touch.
        Input.touchCount = _line == "" ? 1 : 0;
        Input.keyDown = _line == "esc" ? KeyCode.Escape : null;
        // A button message is passed only while its button is active, as a click on a hidden
        // button does nothing; && binds before ||.
        if (_line == "RestartGame" && _game.m_startGameButton.activeSelf || _line == "FacebookShare" && _game.m_shareButton.activeSelf)
        {
            _game.SendMessage(_line);
        }
        if (_line?.StartsWith("ScreenshotResult ") == true)
        {
            // Drops the 17-character "ScreenshotResult " prefix, so "ScreenshotResult Shared!"
            // passes "Shared!".
            _game.SendMessage("ScreenshotResult", _line.Substring(17));
        }
        // Input messages come first, so a line takes effect in the same frame's Update.
        _game.SendMessage("Update");
        _game.SendMessage("OnGUI");
    }

    public static string Status(MainGame _game)
    {
        return string.Join(" | ", _game.m_targetTextBox.text, _game.m_valueTextBox.text, _game.m_statusTextBox.text, _game.m_resultsTextBox.text,
            _game.m_startGameButton.activeSelf ? "RestartGame" : "", _game.m_shareButton.activeSelf ? "FacebookShare" : "");
    }

    static void Main()
    {
        MainGame game = BuildScene();
        // Reading runs on a task so frames keep ticking; a null line means input ended and stops
        // the loop.
        Task<string> input = Task.Run(Console.ReadLine);
        DateTime last = DateTime.Now;
        while (!Application.hasQuit && !(input.IsCompleted && input.Result == null))
        {
            string line = null;
            if (input.IsCompleted)
            {
                line = input.Result;
                input = Task.Run(Console.ReadLine);
            }
            Task.Delay(16).Wait();
            DateTime now = DateTime.Now;
            RunFrame(game, (float)(now - last).TotalSeconds, line);
            last = now;
            // The carriage return and padding rewrite one console line and clear a longer earlier
            // status.
            Console.Write("\r" + Status(game).PadRight(60));
        }
    }
}
