#pragma warning disable 1591
#region Designer generated code

using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace gamedef
{
    
    [global::System.Serializable, ProtoContract(Name=@"MissionDefine")]
    public partial class MissionDefine : global::ProtoBuf.IExtensible
    {
        
        private uint _ID;
        /// <summary>
        /// Field 1 is written as a plain varint, so an ID of 5 goes on the wire as the tag byte
        /// 0x08 followed by 0x05. The field is optional with a default of 0, so protobuf-net writes
        /// nothing when ID is 0, and a missing field reads back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private int _Hp;
        /// <summary>
        /// Numbering jumps from 1 to 3, so field 2 is not mapped. If a stream carries it,
        /// protobuf-net keeps it in the extension object instead of failing. With TwosComplement, a
        /// negative Hp such as -1 is sign-extended and takes ten payload bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Hp
        {
            get { return _Hp; }
            set { _Hp = value; }
        }
        private int _GongJiLi;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"GongJiLi", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int GongJiLi
        {
            get { return _GongJiLi; }
            set { _GongJiLi = value; }
        }
        private int _FangYuLi;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"FangYuLi", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int FangYuLi
        {
            get { return _FangYuLi; }
            set { _FangYuLi = value; }
        }
        private int _BaoJI;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"BaoJI", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int BaoJI
        {
            get { return _BaoJI; }
            set { _BaoJI = value; }
        }
        private int _Xxxx;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"Xxxx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Xxxx
        {
            get { return _Xxxx; }
            set { _Xxxx = value; }
        }
        /// <summary>
        /// Holds unrecognised fields. GetExtensionObject allocates it only when createIfMissing is
        /// true, which lets unknown data survive a decode and re-encode.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, ProtoContract(Name=@"MissionFile")]
    public partial class MissionFile : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The list is readonly and has only a getter, so protobuf-net appends decoded rows to this
        /// existing list. Decoding into an instance that already has rows adds to them, and
        /// duplicate IDs are kept side by side.
        /// </summary>
        private readonly global::System.Collections.Generic.List<MissionDefine> _Property = new global::System.Collections.Generic.List<MissionDefine>();
        [global::ProtoBuf.ProtoMember(1, Name=@"Property", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<MissionDefine> Property
        {
            get { return _Property; }
        }
        
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
#pragma warning restore 1591
#endregion
