/*
 * Downloads the asset bundles listed in a server config file and signals when all of them are
 * loaded. CheckUpdate clears earlier state, fetches the config from url, keeps the lines for the
 * current platform, and starts one download coroutine per entry. While those run, Update averages
 * their progress; the last successful download raises DataReady, and any failure goes to
 * ErrorMessageReceived instead. Loaded bundles stay available through GetPatch until the next
 * CheckUpdate unloads them.
 */
using System;
using System.IO;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PatchManager : MonoBehaviour
{
    /// <summary>
    /// One config line: the name used as the dictionary key, the download url, the cache version, a
    /// crc, and the bundle once it is loaded.
    /// </summary>
    public class PatchItem
    {
        public string name;
        public string url;
        public int version;
        public uint crc;
        public AssetBundle assetBundle;
    }

    public string url;
    public bool enableDebug;

    public System.Action DataReady;
    public System.Action<string> ErrorMessageReceived;
    string errorMessage;
    int downloadedCount;

    /// <summary>
    /// Keyed by patch name; a repeated name in the config makes Add throw, which fails the whole
    /// parse.
    /// </summary>
    Dictionary<string, PatchItem> patchDictionary = new Dictionary<string, PatchItem>();
    /// <summary>
    /// Filled as each download coroutine starts and used only for averaging progress.
    /// </summary>
    List<WWW> downloadTaskList = new List<WWW>();
    float progress;
    bool isDownloading;

    static PatchManager instance;

    static bool instanceInitialized;

    public float Progress
    {
        get { return progress; }
    }

    /// <summary>
    /// Looks the manager up in the scene once and caches the result, null included; OnDisable
    /// clears the cache so the next call searches again.
    /// </summary>
    public static PatchManager GetInstance()
    {
        if (!instanceInitialized)
        {
            instanceInitialized = true;
            instance = FindObjectOfType(typeof(PatchManager)) as PatchManager;
        }

        return instance;
    }

    void OnDisable()
    {
        instance = null;
        instanceInitialized = false;
    }

    void Update()
    {
        if (isDownloading)
        {
            UpdateProgress();
        }
    }

    /// <summary>
    /// Average of the per-download progress values, each 0 to 1; two downloads at 0.5 and 1.0 give
    /// 0.75.
    /// </summary>
    void UpdateProgress()
    {
        progress = 0;
        foreach (WWW www in downloadTaskList)
        {
            progress += www.progress;
        }
        progress /= downloadTaskList.Count;
    }

    /// <summary>
    /// Can be called again to retry, because Cleanup first stops any running downloads and drops
    /// the previous results.
    /// </summary>
    public void CheckUpdate()
    {
        Cleanup();
        StartCoroutine(CheckServerPatch());
    }

    void Cleanup()
    {
        StopAllCoroutines();
        foreach (var item in patchDictionary)
        {
            // Unload(false) frees the bundle but keeps the assets already loaded from it.
            if (item.Value.assetBundle != null)
                item.Value.assetBundle.Unload(false);
        }
        patchDictionary.Clear();
        downloadTaskList.Clear();
        downloadedCount = 0;
    }

    IEnumerator CheckServerPatch()
    {
        WWW www = new WWW(url);
        yield return www;

        if (!string.IsNullOrEmpty(www.error))
        {
            Debug.LogError(www.error);
            if (ErrorMessageReceived != null)
                ErrorMessageReceived(www.error);
            yield break;
        }

        bool result = ParseConfigFile(www.bytes);
        if (result)
        {
            if (patchDictionary.Count > 0)
            {
                isDownloading = true;

                // StartCoroutine runs each coroutine up to its first yield, so every WWW is in
                // downloadTaskList before Update averages them.
                foreach (var item in patchDictionary)
                {
                    StartCoroutine(DownloadPatch(item.Value));
                }
            }
            else
            {
                // Nothing to download for this platform, so the data is ready at once.
                OnDataReady();
            }
        }
    }

    public PatchItem GetPatch(string name)
    {
        if (patchDictionary.ContainsKey(name))
        {
            return patchDictionary[name];
        }
        return null;
    }

    void OnDataReady()
    {
        downloadTaskList.Clear();
        isDownloading = false;

        if (DataReady != null)
        {
            DataReady();
        }
    }

    IEnumerator DownloadPatch(PatchItem patch)
    {
        // Uses Unity's cache when a bundle with this url and version is already stored; otherwise
        // it downloads the bundle.
        WWW www = WWW.LoadFromCacheOrDownload(patch.url, patch.version, patch.crc);
        downloadTaskList.Add(www);
        yield return www;

        // A failed download is not counted, so downloadedCount stays short of the total and
        // DataReady is not raised for this check.
        if (!string.IsNullOrEmpty(www.error))
        {
            Debug.LogError(www.error);
            if (ErrorMessageReceived != null)
                ErrorMessageReceived(www.error);
            yield break;
        }

        patch.assetBundle = www.assetBundle;

        if (enableDebug)
        {
            string info = string.Format("Patch {0} is ready", patch.name);
            Debug.Log(info);
        }

        downloadedCount++;

        // Only the last download to finish raises DataReady.
        if (downloadedCount == patchDictionary.Count)
        {
            OnDataReady();
        }
    }

    /// <summary>
    /// Each line is platform,name,url,version,crc, and any platform other than the iPhone player,
    /// the editor included, matches only Android lines. An empty line splits to one empty field and
    /// is skipped. A matching line with fewer than five fields, a non-numeric version or crc, or a
    /// repeated name throws; the catch then empties the dictionary and returns false, so one bad
    /// line discards the whole file.
    /// </summary>
    bool ParseConfigFile(byte[] data)
    {
        patchDictionary.Clear();

        string platform;
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            platform = RuntimePlatform.IPhonePlayer.ToString();
        }
        else
        {
            platform = RuntimePlatform.Android.ToString();
        }

        using (Stream mstream = new MemoryStream(data))
        {
            using (TextReader reader = new StreamReader(mstream))
            {
                string line;
                char[] separator = new char[] { ',' };
                try
                {
                    while ((line = reader.ReadLine()) != null)
                    {
                        string[] ret = line.Split(separator);
                        if (platform != ret[0])
                        {
                            continue;
                        }
                        PatchItem patch = new PatchItem();
                        patch.name = ret[1];
                        patch.url = ret[2];
                        patch.version = int.Parse(ret[3]);
                        patch.crc = uint.Parse(ret[4]);
                        patchDictionary.Add(patch.name, patch);
                    }
                }
                catch (Exception e)
                {
                    patchDictionary.Clear();
                    Debug.LogError("ParseConfigFile failed. Error: " + e, this.gameObject);
                    if (ErrorMessageReceived != null)
                        ErrorMessageReceived("Failed to parse server config file.");
                    return false;
                }
            }
        }

        return true;
    }
}
