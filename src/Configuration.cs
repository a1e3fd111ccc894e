/*
 * Supplies fixed connection and feature-switch values through a lazily created shared instance.
 * Every property returns a constant, so nothing read here changes while the game runs. Four named
 * channels each pair a directory-server host string with a port, all of them 6298, and the boolean
 * properties switch features and logging on or off.
 */
using UnityEngine;

public class Configuration   
{
    private static Configuration instance;
    public Configuration()
    {	
    }
    /// <summary>
    /// Creates the object on the first read. The constructor is public too, but no field holds
    /// state, so any instance returns the same values.
    /// </summary>
    public static Configuration Instance
	{
		get 
		{
            if (instance == null)
            {
                instance = new Configuration();
            }
			return instance; 
		}
	}
	
    public string DirServer_IP_QQ
    {
        get
        {
            return "203.0.113.1";
        }
    }

    public int  DirServer_Port_QQ
    {
        get
        {
            return 6298;
        }
    }

    public string DirServer_IP_WeChat
    {
        get
        {
            return "203.0.113.2";
        }
    }
    
    public int DirServer_Port_WeChat
    {
        get
        {
            return 6298;
        }
    }
    public string DirServer_IP_Default
    {
        get
        {
            return "203.0.113.3";
        }
    }

    public int DirServer_Port_Default
    {
        get
        {
            return 6298;
        }
    }
    public string DirServer_IP_BanShu
    {
        get
        {
            return "203.0.113.4";
        }
    }

    public int DirServer_Port_BanShu
    {
        get
        {
            return 6298;
        }
    }

    /// <summary>
    /// This is the only switch here that returns true; every other boolean property returns false.
    /// </summary>
    public bool IsOpenMysteryShop
    {
        get { return true; }
    }

    public bool IsOpenLogReport
    { 
        get { return false; } 
    }

    /// <summary>
    /// 是否开启屏幕日志
    /// </summary>
    public bool IsOpenScreenLog
    {
        get { return false; }
    }

    /// <summary>
    /// 是否开启文件日志
    /// </summary>
    public bool IsOpenNativeLog
    {
        get { return false; }
    }

    public bool IsOpenToturial
    {
        get { return false; }
    }

    public bool IsOpenNickname
    {
        get { return false; }
    }

    public bool IsUseCustomLoginInterface
    {
        get { return false; }
    }

    public bool IsOpenTestStoryMode
    {
        get { return false; }
    }
}
