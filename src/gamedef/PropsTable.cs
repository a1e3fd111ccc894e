/*
 * Defines the protobuf-net contract for a table of PropsDefine rows, which PropsFile collects in
 * repeated field 1. Its field names, numbers and formats match MissionDefine one for one,
 * including the unused field number 2. The two types share no code, though, so a change to one
 * layout does not carry over to the other.
 */
#pragma warning disable 1591
#region Designer generated code

using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace gamedef
{
    
    [global::System.Serializable, ProtoContract(Name=@"PropsDefine")]
    public partial class PropsDefine : global::ProtoBuf.IExtensible
    {
        
        private uint _ID;
        /// <summary>
        /// Field 1 is an unsigned varint with tag byte 0x08. When ID is 0 it is omitted, and a
        /// missing ID reads back as 0.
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
        /// Field 3 starts after a gap: number 2 is never assigned, so any field 2 in a stream goes
        /// to the extension object.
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
        /// <summary>
        /// Field 7 has tag byte 0x38. A value of 300 needs two payload bytes, 0xAC 0x02, because
        /// each varint byte holds seven bits.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"Xxxx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Xxxx
        {
            get { return _Xxxx; }
            set { _Xxxx = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Created lazily for unknown fields, and only when createIfMissing is true.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, ProtoContract(Name=@"PropsFile")]
    public partial class PropsFile : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The list is never replaced, only appended to by the decoder. A fresh PropsFile therefore
        /// starts with an empty, non-null list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PropsDefine> _Property = new global::System.Collections.Generic.List<PropsDefine>();
        [global::ProtoBuf.ProtoMember(1, Name=@"Property", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PropsDefine> Property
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
