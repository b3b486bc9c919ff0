// Plays Unity's part: builds the scene as the inspector would and sends Awake, Start and Update.
using System;
using System.IO;
using System.Reflection;
using UnityEngine;
using TMPro;

public static class Example
{
    public static TextManager StartScene(string csv)
    {
        ImportExcel importer = new ImportExcel();
        importer.ExcelFile = new TextAsset(csv);
        TextManager manager = new TextManager();
        manager.RItems = importer;
        manager.right2 = new TextMeshProUGUI();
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
        target.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(target, null);
    }

    public static void Main(string[] args)
    {
        TextManager manager = StartScene(File.ReadAllText(args.Length > 0 ? args[0] : "data/RequiredItems.csv"));
        Console.WriteLine(manager.right2.text);
    }
}
