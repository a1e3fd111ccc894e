/*
 * Holds the game's quality level in a static field that other code, such as ParticleManager, reads
 * without an instance. Awake loads the saved level from PlayerPrefs (or, in the editor, uses
 * defaultQuality) and builds a level-to-config lookup. It then calls SetQuality, which saves the
 * level, updates the static field and, outside the editor, applies the config's Unity quality
 * index and target frame rate.
 */
using UnityEngine;
using System.Collections.Generic;

// 画质管理
public class QualityManager : MonoBehaviour
{
    /// <summary>
    /// Stays Normal until Awake calls SetQuality.
    /// </summary>
    static QualityLevel currentQuality = QualityLevel.Normal;
    public static QualityLevel CurrentQuality { get { return currentQuality; } }
	
	static QualityManager instance;
	public QualityLevel defaultQuality = QualityLevel.Normal;

    public QualityConfig[] configs;
    
    // 画质等级到配置的索引字典
    Dictionary<QualityLevel, QualityConfig> qualityDictionary;
    
    //返回类实例，实现共享类成员
    public static QualityManager GetInstance()
    {
        if (!instance)  //instance==null,判断类实例是否为空
		{
            instance = FindObjectOfType(typeof(QualityManager)) as QualityManager;
            if (!instance)
            {
                GameDebug.Log("Can not find QualityManager instance");
            }
        }
        return instance;
    }
    
    void OnDisable()  //隐藏脚本时把实例设置为空
	{
		instance = null;
	}
    
    /// <summary>
    /// Unity calls Reset when the component is added or reset in the editor; this fills in one
    /// config for each of three levels.
    /// </summary>
    void Reset()
    {
    	defaultQuality = QualityLevel.Normal;
    	configs = new QualityConfig[]{
    		new QualityConfig{gameQuality = QualityLevel.Low, unityQualityLevel = 0, frameRate = 60},
    		new QualityConfig{gameQuality = QualityLevel.Normal, unityQualityLevel = 0, frameRate = 60},
    		new QualityConfig{gameQuality = QualityLevel.High, unityQualityLevel = 1, frameRate = 60},
    	};
    }

	void Awake()
	{
		// load default quality from player
		QualityLevel quality = (QualityLevel)PlayerPrefs.GetInt("Quality", (int)defaultQuality);  //获取当前设置的默认质量。
		// In the editor the saved preference is ignored, so play mode always starts at
		// defaultQuality.
		if (Application.isEditor) quality = defaultQuality;  //如果是在编辑器，为默认质量。

		qualityDictionary = new Dictionary<QualityLevel, QualityConfig>();   //初始化画质等级和画质配置的索引字典。
		foreach (var config in configs)
        {
            // Each gameQuality may appear once; a duplicate makes Add throw.
            qualityDictionary.Add(config.gameQuality, config);
        }

        SetQuality(quality);   //刷新画质设置
    }
    
    //画质设置是存储在本地的，选到哪个就是哪个。
    public void SetQuality(QualityLevel quality)
    {
        PlayerPrefs.SetInt("Quality", (int)quality);  //保存设置的画质等级
        currentQuality = quality;  //指定当前画质
        // The indexer throws KeyNotFoundException if no config exists for this level, for example
        // a saved int with no matching entry.
        var config = qualityDictionary[quality];  //获取当前画质下，对应的具体应用设置。
        if (!Application.isEditor)
        {
            int qualityLevel = QualitySettings.GetQualityLevel();  //获取当前画质等级。
            if (qualityLevel != config.unityQualityLevel)
            {   //如果当前更改为的画质等级与原来等级不同时，开始设置画质。
                // The false argument tells Unity not to apply expensive changes such as
                // anti-aliasing during this switch.
                QualitySettings.SetQualityLevel(config.unityQualityLevel, false);
            }
            Application.targetFrameRate = config.frameRate;  //设置画质的帧率数量
        }
    }
    
    [System.Serializable]
    public class QualityConfig
    {
        public QualityLevel gameQuality;
        /// <summary>
        /// Index into Unity's quality settings list.
        /// </summary>
        public int unityQualityLevel;
        public int frameRate = 60;
    }
}
