// Does the Unity engine's part, and no more: loads the tables, builds the talent row as its prefab
// would, hands bytes to the protocol model, and prints what the game's code computed.
using System;
using System.IO;
using System.Reflection;
using UnityEngine;

static class Program
{
    /// <summary>
    /// Picks a command from the first argument and the argument count. Anything that fits none,
    /// including no arguments at all, ends in Usage and exit code 2, while a finished command
    /// returns 0.
    /// </summary>
    static int Main(string[] args)
    {
        // At least three arguments, so csv always has a table and one id or more. Talent needs
        // only two, so it may run with no choices, and proto needs exactly three.
        if (args.Length >= 3 && args[0] == "csv")
        {
            return Csv(args);
        }
        if (args.Length >= 2 && args[0] == "talent")
        {
            return Talent(args);
        }
        if (args.Length == 3 && args[0] == "proto")
        {
            return Proto(args);
        }
        return Usage();
    }

    static int Usage()
    {
        Console.Error.WriteLine("usage: csv <table> <id>... | talent <row> <choice>... | proto <type> <file>");
        return 2;
    }

    static int Csv(string[] args)
    {
        // The table name must be the type's full name in this assembly. A type with no
        // ASSET_PATH_NAME field is refused, and every id is checked as an int before any table is
        // loaded.
        Type kTable = typeof(CsvManager).Assembly.GetType(args[1]);
        if (kTable == null || kTable.GetField("ASSET_PATH_NAME") == null || !Array.TrueForAll(args[2..], s => int.TryParse(s, out _)))
        {
            return Usage();
        }
        CsvManager.LoadAll();
        // Instance() is static and takes no arguments, hence the null target; it runs after
        // LoadAll, so the table already has its asset.
        object kInstance = kTable.GetMethod("Instance").Invoke(null, null);
        foreach (string strId in args[2..])
        {
            // GetItem gives null for an id the table lacks, as the tests also show, so that id is
            // reported and the remaining ids still print.
            object kItem = kTable.GetMethod("GetItem").Invoke(kInstance, new object[] { int.Parse(strId) });
            if (kItem == null)
            {
                Console.WriteLine("{0} has no row {1}", args[1], strId);
                continue;
            }
            Console.WriteLine("{0} row {1}", args[1], strId);
            foreach (FieldInfo kField in kItem.GetType().GetFields())
            {
                object kValue = kField.GetValue(kItem);
                // Int array columns print joined by "|", so sourceIds {3, 7, 0, 0, 0} shows as
                // 3|7|0|0|0.
                Console.WriteLine("  {0} = {1}", kField.Name, kValue is int[] arr ? string.Join("|", arr) : kValue);
            }
        }
        return 0;
    }

    static int Talent(string[] args)
    {
        if (!int.TryParse(args[1], out int nRow) || !Array.TrueForAll(args[2..], s => int.TryParse(s, out _)))
        {
            return Usage();
        }
        Card kCard = new Card();
        // The choices become the card's talent picks in the order given, and the card is stored
        // under key 1, the same key passed to SetData below.
        kCard.m_kListTalentChoose.AddRange(Array.ConvertAll(args[2..], int.Parse));
        SYSCardSystem.Instance().m_kCards[1] = kCard;

        // Builds by hand what the prefab would give: a free-choice marker holding two UITexture
        // children, and three icons, each with a choose marker that starts hidden.
        GameObject kRow = new GameObject();
        UICardJueXingTalentPassiveItem kItem = kRow.AddComponent<UICardJueXingTalentPassiveItem>();
        kItem.m_kObjFree = new GameObject();
        kItem.m_kObjFree.transform.SetParent(kRow.transform);
        for (int i = 0; i < 2; ++i)
        {
            GameObject kTexture = new GameObject();
            kTexture.AddComponent<UITexture>();
            kTexture.transform.SetParent(kItem.m_kObjFree.transform);
        }
        for (int i = 0; i < 3; ++i)
        {
            UICardJueXingTalentPassiveIcon kIcon = new GameObject().AddComponent<UICardJueXingTalentPassiveIcon>();
            kIcon.gameObject.transform.SetParent(kRow.transform);
            kIcon.m_kObjChoose = new GameObject();
            kIcon.m_kObjChoose.SetActive(false);
            kIcon.m_kObjChoose.transform.SetParent(kIcon.gameObject.transform);
            kItem.m_kListIcon.Add(kIcon);
        }
        // The row starts hidden, so the printed state shows whether SetData turned it on.
        kRow.SetActive(false);

        kItem.SetData(nRow, 1);
        Console.WriteLine("row shown: {0}", kRow.activeSelf);
        Console.WriteLine("free-choice marker shown: {0}", kItem.m_kObjFree.activeSelf);
        foreach (UITexture kTexture in kItem.m_kObjFree.GetComponentsInChildren<UITexture>())
        {
            Console.WriteLine("marker tint: {0}", kTexture.color);
        }
        for (int i = 0; i < kItem.m_kListIcon.Count; ++i)
        {
            Console.WriteLine("icon {0} marked: {1}", i + 1, kItem.m_kListIcon[i].m_kObjChoose.activeSelf);
        }
        return 0;
    }

    static int Proto(string[] args)
    {
        Type kType = typeof(sanguoSerializer).Assembly.GetType("sanguoprotocol." + args[1]);
        if (kType == null || !File.Exists(args[2]))
        {
            return Usage();
        }
        // The whole file is read into memory and handed to the model with null as the existing
        // value and the looked-up type as the target.
        object kValue = new sanguoSerializer().Deserialize(new MemoryStream(File.ReadAllBytes(args[2])), null, kType);
        Console.WriteLine("read {0}", kValue.GetType());
        if (kValue is sanguoprotocol.EPlayerAssetType)
        {
            // Unboxing straight to int works because int is the enum's underlying type.
            Console.WriteLine("value {0}", (int)kValue);
        }
        return 0;
    }
}
