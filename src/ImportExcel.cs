/*
 * Loads the assigned text asset in Awake, splits it on commas and newlines into one flat cell
 * array, and turns every four consecutive cells into a RequiredItem, numbering each by its
 * position in the list.
 */
using System.Collections.Generic;
using System;
using UnityEngine;

public class ImportExcel : MonoBehaviour
{
    [System.Serializable]
    public class RequiredItem
    {
        public int SKU;
        public string Quest;
        public string ItemName;
        public string ItemQuantity;
        public string ItemClass;
        public RequiredItem(int s, string q, string n, string a, string c)
        {
            SKU = s;
            Quest = q;
            ItemName = n;
            ItemQuantity = a;
            ItemClass = c;
        }
    }
    public class UniqueQuest
    {
        public string QuestName;
        public System.Object QuestPlate;
        public UniqueQuest(string q, System.Object qp)
        {
            QuestName = q;
            QuestPlate = qp;
        }
    }

    public TextAsset ExcelFile;
    public int tableSize;
    public List<UniqueQuest> UniqueQuests = new List<UniqueQuest>();
    public List<RequiredItem> RequiredItems = new List<RequiredItem>();
    void Awake()
    {
        ReadCSV();
    }
    void ReadCSV()
    {
        string[] data = ExcelFile.text.Split(new string[] { ",", "\n" }, StringSplitOptions.None);
        // Integer division drops any trailing partial group: 10 cells give tableSize 2, so cells 8
        // and 9 are never read.
        tableSize = data.Length / 4;
        for (int i = 0; i < tableSize; i++)
        {
            // Cells 4i to 4i+3 become quest, name, quantity and class, and i becomes the SKU.
            RequiredItems.Add(new RequiredItem(i, data[(i * 4) + 0], data[(i * 4) + 1], data[(i * 4) + 2], data[(i * 4) + 3]));
        }
    }
}
