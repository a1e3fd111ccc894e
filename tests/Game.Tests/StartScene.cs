using System;
using System.IO;
using gamedef;
using UnityEngine;

/// <summary>
/// The start scene the town and settlement tests play in: a fresh saved-data file, the config
/// loaded, and GameMain with what the start scene holds (GameMain adds SaveDataManager), the UI
/// manager, audio and SDK settings; billing answers unpaid.
/// </summary>
static class StartScene
{
    public static SaveDataManager Build(string prefix)
    {
        Host.PrefsPath = Path.Combine(Path.GetTempPath(), prefix + "-" + Guid.NewGuid().ToString("N") + ".json");
        Host.Reset();
        Billing.Paid = false;
        Billing.Orders.Clear();
        if (ConfigLoader.Config == null)
        {
            new GameObject("ConfigLoader").AddComponent<ConfigLoader>();
            Host.Frame();
        }
        GameObject main = new GameObject("GameMain");
        main.AddComponent<GameMain>();
        main.AddComponent<UIManager>();
        main.AddComponent<AudioController>();
        main.AddComponent<SDKManager>();
        return main.GetComponent<SaveDataManager>();
    }
}
