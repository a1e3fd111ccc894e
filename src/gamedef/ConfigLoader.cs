using System;
using System.IO;
using UnityEngine;
using ProtoBuf;

namespace gamedef
{
    /// <summary>
    /// 配置加载：启动场景里和 GameMain 放在一起。Start 时从 Resources/ClientConfig.bytes
    /// 读出 protobuf 格式的 ClientConfig，存到 Config，然后发出 ConfigLoadFinish。
    /// Start 在所有 Awake/OnEnable 之后执行，所以 GameMain 已经订阅了 ConfigLoadFinish。
    /// </summary>
    public class ConfigLoader : MonoBehaviour
    {
        /// <summary>
        /// 所有配置表；加载完成前为 null。
        /// </summary>
        public static ClientConfig Config { get; private set; }

        /// <summary>
        /// 配置加载完成
        /// </summary>
        public static event Action ConfigLoadFinish;

        void Start()
        {
            LoadConfig();
        }

        void LoadConfig()
        {
            TextAsset asset = Resources.Load<TextAsset>("ClientConfig");
            using (MemoryStream stream = new MemoryStream(asset.bytes))
            {
                Config = Serializer.Deserialize<ClientConfig>(stream);
            }
            Logger.Log("配置加载完成");
            if (ConfigLoadFinish != null)
                ConfigLoadFinish();
        }
    }
}
