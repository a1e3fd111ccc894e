/*
 * Defines a protobuf message of a uint ID and five int fields, plus a container message holding a
 * repeated list of them. Its tags and formats match GameLevelDefine field for field, so bytes
 * written from one decode into the other; changing a tag in only one type breaks that match.
 */
using System.Collections.Generic;
using ProtoBuf;
using System;
using System.ComponentModel;
namespace gamedef
{
    
    [Serializable, ProtoContract(Name=@"MainDefine")]
    public class MainDefine : IExtensible
    {
        private uint _ID;
        [ProtoMember(1, IsRequired = false, Name=@"ID", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private int _Hp;
        /// <summary>
        /// Tag 3 follows ID's tag 1. Tags may skip numbers; what matters is that each stays fixed
        /// once data has been written with it.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name=@"Hp", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int Hp
        {
            get { return _Hp; }
            set { _Hp = value; }
        }
        private int _GongJiLi;
        /// <summary>
        /// An int varint: 0 is not written and reads back as 0 when absent, while a negative value
        /// costs ten bytes.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name=@"GongJiLi", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int GongJiLi
        {
            get { return _GongJiLi; }
            set { _GongJiLi = value; }
        }
        private int _FangYuLi;
        [ProtoMember(5, IsRequired = false, Name=@"FangYuLi", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int FangYuLi
        {
            get { return _FangYuLi; }
            set { _FangYuLi = value; }
        }
        private int _BaoJI;
        [ProtoMember(6, IsRequired = false, Name=@"BaoJI", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int BaoJI
        {
            get { return _BaoJI; }
            set { _BaoJI = value; }
        }
        private int _Xxxx;
        /// <summary>
        /// Encoded like the other int fields. Its initializer and DefaultValue are both 0, which
        /// keeps an omitted tag and a stored 0 equivalent.
        /// </summary>
        [ProtoMember(7, IsRequired = false, Name=@"Xxxx", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int Xxxx
        {
            get { return _Xxxx; }
            set { _Xxxx = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [Serializable, ProtoContract(Name=@"MainFile")]
    public class MainFile : IExtensible
    {
        /// <summary>
        /// Filled by appending one decoded record per tag 1 entry, in the order they appear in the
        /// stream.
        /// </summary>
        private readonly List<gamedef.MainDefine> _Property = new List<gamedef.MainDefine>();
        [ProtoMember(1, Name=@"Property", DataFormat = DataFormat.Default)]
        public List<gamedef.MainDefine> Property
        {
            get { return _Property; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
