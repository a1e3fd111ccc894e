/*
 * Defines a protobuf message with a uint ID and five int fields, plus a container message that
 * carries a repeated list of them. The container is filled record by record on read and written in
 * list order, and each record keeps unrecognized fields so they can be rewritten.
 */
using System.Collections.Generic;
using ProtoBuf;
using System;
using System.ComponentModel;
namespace gamedef
{
    
    [Serializable, ProtoContract(Name=@"GameLevelDefine")]
    public class GameLevelDefine : IExtensible
    {
        private uint _ID;
        [ProtoMember(1, IsRequired = false, Name=@"ID", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        /// <summary>
        /// Tags jump from 1 to 3 here. Gaps are allowed, but each number must stay bound to the
        /// same property, since renumbering makes existing data load into the wrong one.
        /// </summary>
        private int _Hp;
        [ProtoMember(3, IsRequired = false, Name=@"Hp", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int Hp
        {
            get { return _Hp; }
            set { _Hp = value; }
        }
        private int _GongJiLi;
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
        /// <summary>
        /// Same encoding as the other int fields: varint, with 0 omitted on write and restored on
        /// read because the field initializer and DefaultValue are both 0.
        /// </summary>
        private int _Xxxx;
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
    
    [Serializable, ProtoContract(Name=@"GameLevelFile")]
    public class GameLevelFile : IExtensible
    {
        /// <summary>
        /// A getter-only list that the deserializer appends to. A record whose fields are all at
        /// defaults is still written as an empty entry, so the list length matches the record
        /// count.
        /// </summary>
        private readonly List<gamedef.GameLevelDefine> _Property = new List<gamedef.GameLevelDefine>();
        [ProtoMember(1, Name=@"Property", DataFormat = DataFormat.Default)]
        public List<gamedef.GameLevelDefine> Property
        {
            get { return _Property; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
