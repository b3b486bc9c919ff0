// Plays Unity's part: builds the scene as the inspector would, sends Awake, Start and Update,
// and turns typed lines into the scene's buttons and search field.
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using TMPro;

public static class Example
{
    public static TextManager StartScene(string csv)
    {
        // Awake goes first, so the table is loaded before Start lists it.
        ImportExcel importer = new ImportExcel();
        importer.ExcelFile = new TextAsset(csv);
        TextManager manager = new TextManager();
        manager.RItems = importer;
        manager.right2 = new TextMeshProUGUI();
        // Update sizes the list at one font size per line.
        manager.right2.fontSize = 36;
        manager.WorkingLabel = new TextMeshProUGUI();
        manager.searchBar = new TMP_InputField();
        manager.search = "";
        Send(importer, "Awake");
        Send(manager, "Start");
        Send(manager, "Update");
        return manager;
    }

    static void Send(MonoBehaviour target, string message)
    {
        // A name with no private instance method makes GetMethod return null, so Invoke throws.
        target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, null);
    }

    public static void Main(string[] args)
    {
        TextManager manager = StartScene(File.ReadAllText(args.Length > 0 ? args[0] : "data/RequiredItems.csv"));
        Console.WriteLine(manager.right2.text);
        string line;
        while ((line = Console.ReadLine()) != null)
        {
            Console.WriteLine(Control(manager, line));
        }
    }

    // One typed line a control; returns what the scene then shows, or the clipboard after Copy.
    public static string Control(TextManager manager, string line)
    {
        if (line == "Copy")
        {
            manager.ToClippy();
            return TextEditor.clipboard;
        }
        if (line == "Search" || line.StartsWith("Search "))
        {
            // A bare "Search" gives Min(7, 6) = 6, an empty query, which shows the whole list
            // again.
            manager.searchBar.text = line.Substring(Math.Min(7, line.Length));
            line = "Search";
        }
        manager.FilterList(line);
        // Update follows the filter so the height matches the new text.
        Send(manager, "Update");
        return manager.right2.text;
    }
}
