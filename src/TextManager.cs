/*
 * Builds the text of a TextMeshPro list from the rows loaded by ImportExcel, either grouped by
 * quest or as a summed, name-sorted material list. Start collects the distinct quest names and
 * renders once. UI buttons then call FilterList with a key that toggles a filter or reads the
 * search field, and the whole text is rebuilt. Both builders apply the same class and search
 * filters, store a height in right2H that Update applies each frame, and move the list down by
 * that height.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using System.Linq;
using System.Collections.Generic;

public class TextManager : MonoBehaviour
{
    public Text left;
    public Text right;
    public ImportExcel RItems;
    public TextMeshProUGUI right2;
    public TextMeshProUGUI WorkingLabel;

    [System.Serializable]
    public class cMaterial : System.IComparable<cMaterial>
    {
        public string mName;
        public int mQuantity;
        public string mClass;
        public cMaterial(string N, int Q, string C)
        {
            mName = N;
            mQuantity = Q;
            mClass = C;
        }
        /// <summary>
        /// Orders by name only, which is what cMat.Sort in matList relies on.
        /// </summary>
        public int CompareTo(cMaterial x)
        {
            return mName.CompareTo(x.mName);
        }

    }
    /// <summary>
    /// Scratch list cleared at the start of each matList call, so totals never carry over between
    /// rebuilds.
    /// </summary>
    private List<cMaterial> cMat = new List<cMaterial>();

    public float right2H;
    public string search;
    public TMP_InputField searchBar;
    public bool filterNoItems, filterNoTraders, filterNoModules, byModules = true;
    string[] Uniques;
    /// <summary>
    /// Row counter for the grouped view: TextOutput seeds it with one row per quest and
    /// ItemsForQuest adds one per listed item.
    /// </summary>
    int iRowCount;
    // Start is called before the first frame update
    void Start()
    {
        // Relies on ImportExcel's Awake having filled RequiredItems before this Start; quests are
        // collected only here, so later changes to the rows aren't picked up.
        Uniques = UniqueQuests(RItems);
        filterNoItems = false;
        filterNoTraders = false;
        filterNoModules = false;
        byModules = true;
        // "Start" matches no case in FilterList, so this only renders the initial grouped view.
        FilterList("Start");
    }

    void Update()
    {
        right2.rectTransform.sizeDelta = new Vector2(right2.rectTransform.sizeDelta.x, right2H);
    }
    /// <summary>
    /// Keeps quest names in first-seen order.
    /// </summary>
    string[] UniqueQuests(ImportExcel RI)
    {
        List<string> uQ = new List<string>();
        for (int i = 0; i < RI.RequiredItems.Count; i++)
        {
            if (!uQ.Contains(RI.RequiredItems[i].Quest))
            {
                uQ.Add(RI.RequiredItems[i].Quest);
            }
        }
        return uQ.ToArray();
    }
    /// <summary>
    /// Appends one indented line per row of quest Q that passes every filter; rows whose class
    /// contains Requirement are always skipped. NoTraders drops Trader classes, NoModules drops
    /// Module classes, NoItems keeps only Trader or Module classes, and the search text must appear
    /// in the item or quest name, ignoring case.
    /// </summary>
    string ItemsForQuest(ImportExcel RI, string Q)
    {
        string t = Q;
        for (int i = 0; i < RI.RequiredItems.Count; i++)
        {
            if (RI.RequiredItems[i].Quest == Q & !RI.RequiredItems[i].ItemClass.Contains("Requirement"))
            {
                if (!filterNoTraders || (filterNoTraders & (!RI.RequiredItems[i].ItemClass.Contains("Trader"))))
                {
                    if (!filterNoModules || (filterNoModules & (!RI.RequiredItems[i].ItemClass.Contains("Module"))))
                    {
                        if (!filterNoItems || (filterNoItems & (RI.RequiredItems[i].ItemClass.Contains("Trader") || RI.RequiredItems[i].ItemClass.Contains("Module"))))
                        {
                            if (RI.RequiredItems[i].ItemName.ToUpper().Contains(search.ToUpper()) || RI.RequiredItems[i].Quest.ToUpper().Contains(search.ToUpper()))
                            {
                                t += "\n \t -" + RI.RequiredItems[i].ItemName + " - " + RI.RequiredItems[i].ItemQuantity;
                                iRowCount += 1;
                            }
                        }
                    }
                }


            }
        }
        return t;
    }
    string TextOutput(ImportExcel RI, TextMeshProUGUI Txt)
    {
        iRowCount = Uniques.Length;
        string t = "";
        for (int i = 0; i < Uniques.Length; i++)
        {
            string items = ItemsForQuest(RI, Uniques[i]);
            // An unchanged length means no item line was appended, so that quest is left out of
            // the text.
            if (items.Length != Uniques[i].Length)
            {
                t += items + "\n";
            }
        }
        // With 3 quests, 5 matched items and font size 20, right2H is (3 + 5) * 20 = 160 and the
        // list is placed at y = -160.
        right2H = iRowCount * Txt.fontSize;
        right2.rectTransform.position = new Vector3(right2.rectTransform.position.x, 0 - right2H, 0);
        return t;
    }
    string matList(ImportExcel RI, TextMeshProUGUI Txt)
    {
        cMat.Clear();
        WorkingLabel.enabled = true;
        string t = "";
        // Starts at index 1, so the first loaded row is never counted here.
        for (int i = 1; i < RI.RequiredItems.Count; i++)
        {
            if (!filterNoTraders || (filterNoTraders & (!RI.RequiredItems[i].ItemClass.Contains("Trader"))))
            {
                if (!filterNoModules || (filterNoModules & (!RI.RequiredItems[i].ItemClass.Contains("Module"))))
                {
                    if (!filterNoItems || (filterNoItems & (RI.RequiredItems[i].ItemClass.Contains("Trader") || RI.RequiredItems[i].ItemClass.Contains("Module"))))
                    {
                        if (RI.RequiredItems[i].ItemName.ToUpper().Contains(search.ToUpper()) || RI.RequiredItems[i].Quest.ToUpper().Contains(search.ToUpper()))
                        {
                            // Linear search by exact name; a match makes the row's quantity add to
                            // the existing entry.
                            bool f = false; int idx = 0;
                            for (int z = 0; z < cMat.Count; z++)
                            {
                                if (cMat[z].mName == RI.RequiredItems[i].ItemName) { f = true; idx = z; }
                            }
                            if (!f)
                            {
                                // Names containing Level never get a new entry; TryParse leaves k
                                // at 0 for an unparsable quantity. Rows Wire 2 and Wire 3 merge
                                // into Wire - 5.
                                if (!RI.RequiredItems[i].ItemName.Contains("Level"))
                                {
                                    int k = 0;
                                    int.TryParse(RI.RequiredItems[i].ItemQuantity, out k);
                                    cMat.Add(new cMaterial(RI.RequiredItems[i].ItemName, k, RI.RequiredItems[i].ItemClass));
                                }
                            }
                            else
                            {
                                int k = 0;
                                int.TryParse(RI.RequiredItems[i].ItemQuantity, out k);
                                cMat[idx].mQuantity += k;
                            }
                        }
                    }
                }
            }
        }
        cMat.Sort();
        foreach (var obj in cMat)
        {
            t += obj.mName + " - " + obj.mQuantity.ToString() + "\n";
        }
        // One text line per material, so the height is material count times font size.
        right2H = cMat.Count() * Txt.fontSize;
        right2.rectTransform.position = new Vector3(right2.rectTransform.position.x, 0 - right2H, 0);
        WorkingLabel.enabled = false;
        return t;
    }
    /// <summary>
    /// Each key except Search flips one flag, so pressing a button twice restores it; byModules
    /// false switches to the material list.
    /// </summary>
    public void FilterList(string sFilter)
    {
        switch (sFilter)
        {
            case "NoItems":
                filterNoItems = !filterNoItems;
                break;
            case "NoTraders":
                filterNoTraders = !filterNoTraders;
                break;
            case "NoModules":
                filterNoModules = !filterNoModules;
                break;
            case "Grouped":
                byModules = !byModules;
                break;
            case "Search":
                search = searchBar.text;
                break;
            default:
                break;
        }
        if (!byModules)
        {
            right2.text = matList(RItems, right2);
            return;
        }
        right2.text = TextOutput(RItems, right2);

    }
    /// <summary>
    /// Rebuilds the current view instead of reading right2.text, then selects it all in a
    /// TextEditor and copies it to the system clipboard.
    /// </summary>
    public void ToClippy()
    {
        TextEditor te = new TextEditor();
        if (!byModules)
        {
            te.text = matList(RItems, right2);
        }
        else
        {
            te.text = TextOutput(RItems, right2);
        }
        te.SelectAll();
        te.Copy();
    }
}
