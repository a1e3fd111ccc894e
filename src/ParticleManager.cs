/*
 * Gates particle effects by graphics quality. Before an effect is created or played, CheckProfile
 * compares QualityManager.CurrentQuality with the minimum set for that effect in a named Profile,
 * or with globalQualityLevel when no Profile is found. Awake resets the pool and builds two
 * lookups: profile name to Profile, and, inside each Profile, effect name to minimum quality.
 * Awake must therefore run before any lookup. Effects that pass are taken from the pool, given the
 * prefab's local transform and started, and FreeObject stops, clears and returns them. The static
 * instance is found lazily and dropped when the component is disabled.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 可以通过profileName来决定是否要播放某个粒子，如在Normal下，要播放Boss的粒子
/// </summary>

public class ParticleManager : MonoBehaviour
{
	/// <summary>
	/// Cleaned up and reinitialised by InitPool in Awake; prefabs are registered with it on first
	/// use in GetObject.
	/// </summary>
	public GenericObjectPool pool;
	public Profile[] profiles;
	/// <summary>
	/// Applies only when CheckProfile gets a null profile, for example from an unknown profile
	/// name.
	/// </summary>
	public QualityLevel globalQualityLevel;  //默认的要求的最低画质
	
	/// <summary>
	/// Filled in Awake; until then it is null, so GetProfile and the string overloads need Awake to
	/// have run.
	/// </summary>
	Dictionary<string, Profile> profileDictionary;
	static ParticleManager instance;

	
    /// <summary>
    /// lifeTime and maxCount are handed to the pool only when a prefab is first registered, so
    /// later changes affect only prefabs not yet seen.
    /// </summary>
    public float lifeTime = 10.0f;
    public int maxCount = 20;

	
	[System.Serializable]
    public class Profile
    {
    	public string name;
    	public QualityLevel defaultQuality;
    
    	public QualityConfig[] configs;
    
    	// dictionary of particle name to required quality
    	internal Dictionary<string, QualityLevel> configDictionary;
    
    	// 用配置的字典替代结构
    	// 通过Name查找对应的配置
    	// 做下缓存
    	public void Init()
    	{
    		// Rebuilt from scratch on each call; Dictionary.Add throws ArgumentException if two
    		// configs share a name.
    		configDictionary = new Dictionary<string, QualityLevel>();
    		foreach (var each in configs)
    		{
    			configDictionary.Add(each.name, each.minQuality);
    		}
    	}
    }

    // 某个特效的要求档次
    [System.Serializable]
    public class QualityConfig
    {
    	public string name; // 特效的名字
    	public QualityLevel minQuality;  // 要求的最小画质档次
    }
    
    public static ParticleManager GetInstance()
    {
        // Uses Unity's object truth test, so a destroyed instance also counts as missing and
        // triggers a new search.
        if (!instance)  //instance==null
        {
            // FindObjectOfType searches the scene, so the result is cached in the static field.
            instance = FindObjectOfType(typeof(ParticleManager)) as ParticleManager;
            if (!instance)
            {
                GameDebug.Log("Can not find ParticleManager instance");
            }
        }
        return instance;
    }

    void OnDisable()  //当前对象隐藏时关闭
    {
        // Clearing the cache makes the next GetInstance search again instead of returning a
        // disabled component.
        instance = null;
    }

    void Awake()
    {
    	//初始化特效相关数据
        InitPool();
        //初始化 Profile和特效数据的字典。
        profileDictionary = new Dictionary<string, Profile>();
        // Profile names must be unique, because Add throws on a duplicate key.
        foreach (var element in profiles)
        {
        	//初始化每个特效的质量等级。
            element.Init();   
            //初始化Profile和特效数据的字典。
            profileDictionary.Add(element.name, element);
        }
    }
    
    public Profile GetProfile(string name)
    {
    	// An unknown name gives null, which CheckProfile treats as "use globalQualityLevel".
    	if (profileDictionary.ContainsKey(name))
        { 
        	return profileDictionary[name]; 
        }
        return null;
    }
    
    /// <summary>
    /// The effect is looked up by the GameObject's exact name. For example, if the profile lists
    /// "Boss" with minQuality Normal, a prefab named "Boss" passes whenever CurrentQuality &gt;=
    /// Normal. Any other prefab falls back to profile.defaultQuality. The &gt;= compares the enum
    /// values of QualityLevel.
    /// </summary>
    public bool CheckProfile(GameObject prefab, Profile profile)
    {
    	if (profile == null)
    	{
    		return QualityManager.CurrentQuality >= globalQualityLevel;
    	}

    	if (profile.configDictionary.ContainsKey(prefab.name))
    	{
    		
    		var config = profile.configDictionary[prefab.name]; // 从字典中查找对应的配置
    		return QualityManager.CurrentQuality >= config;   //看当前配置是否用了对应的特效。
    	}

    	return QualityManager.CurrentQuality >= profile.defaultQuality;

    }
    
    public GameObject CreateFx(GameObject prefab, Profile profile)
    {
    	if (prefab == null) return null;
    	// Callers must handle null: it means either no prefab or a quality level too low for this
    	// effect.
    	if (!CheckProfile(prefab, profile)) return null;  //如果判断未满足某个条件。则不播放特效。
    
    	GameObject go = GetObject(prefab);   //获取特效对象。
    	return go;
    }
    
    public GameObject CreateFx(GameObject prefab, string profileName)
    {
    	Profile profile = GetProfile(profileName);
    	return CreateFx(prefab, profile);
    }
    
    public void PlayFx(GameObject fx, Profile profile)
    {
    	if (fx == null) return;
    
    	// Applies the same quality gate to an object that already exists; playing is then left to
    	// GameHelper.PlayFx.
    	if (!CheckProfile(fx, profile)) return;
    	
    	GameHelper.PlayFx(fx);
    }
    
    public void PlayFx(GameObject fx, string profileName)
    {
    	var profile = GetProfile(profileName);
    	PlayFx(fx, profile);
    }
    
    public void InitPool()
    {
    	//清空并重新初始化特效池。
        pool.CleanUp();
        pool.Init();
    }
    
    //创建一个新特效实例。
    public GameObject GetObject(GameObject prefab)
    {
    	//是否与之前池内的一样。如果不一样，创建对应数量的特效实例
    	
		if (!pool.IsDynamicPrefab(prefab))
        {
    		//将创建的特效实例添加到池中
            pool.RegisterDynamicPrefab(prefab, lifeTime, maxCount);
        }
        
        //分配指定的GameObject实例。 
        GameObject go = pool.GetObject(prefab);
        if (go == null) return null;

        // The transform is copied from the prefab so that a reused pooled instance starts from the
        // prefab's local values.
        go.transform.localPosition = prefab.transform.localPosition;
        go.transform.localRotation = prefab.transform.localRotation;
        go.transform.localScale = prefab.transform.localScale;
        
        //开始播放该特效系统。
        if (go.GetComponent<ParticleSystem>() != null)
            go.GetComponent<ParticleSystem>().Play();
        else
            GameDebug.LogWarning("Invalid fx " + go.name, go);
        return go;
    }
    
    //释放特效实例
    public void FreeObject(GameObject fx)
    {
    	//停止播放该特效系统
        if (fx.GetComponent<ParticleSystem>() != null)
        {
        	//立即停止该特效系统
        	fx.GetComponent<ParticleSystem>().Stop();
        	//清空与该特效系统关联的所有粒子。
            fx.GetComponent<ParticleSystem>().Clear();
        }
        else
            GameDebug.LogWarning("Invalid fx " + fx.name, fx);
        //将此特效系统对象放回池里。 
        pool.FreeObject(fx);
    }
}
