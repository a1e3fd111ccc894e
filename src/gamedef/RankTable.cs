/*
 * Defines the protobuf-net contract for a table of RankDefine rows, which RankFile collects in
 * repeated field 1. Unlike the other tables' numeric IDs, this ID is a signed int, so the type
 * accepts negative IDs, and a negative one costs ten payload bytes on the wire. Text fields
 * default to string.Empty and integer fields default to 0, and neither default is written out.
 */
#pragma warning disable 1591
#region Designer generated code

using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace gamedef
{
    
    [global::System.Serializable, ProtoContract(Name=@"RankDefine")]
    public partial class RankDefine : global::ProtoBuf.IExtensible
    {
        
        private int _ID;
        /// <summary>
        /// A small positive ID such as 5 encodes as 0x08 0x05, the same bytes an unsigned ID would
        /// produce.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private string _Name = string.Empty;
        /// <summary>
        /// Field 2 is a length-delimited string with tag byte 0x12. It starts as string.Empty, so a
        /// row without a name has empty text, not null.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        private int _Level;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }
        private int _Goal;
        /// <summary>
        /// Goal, Rank and Level are independent varints. Nothing in this type ties them together or
        /// orders rows by them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Goal", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Goal
        {
            get { return _Goal; }
            set { _Goal = value; }
        }
        private int _Rank;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Rank", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Rank
        {
            get { return _Rank; }
            set { _Rank = value; }
        }
        private string _IconName = string.Empty;
        /// <summary>
        /// IconName is field 6, written as tag byte 0x32 plus a length and the UTF-8 bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"IconName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string IconName
        {
            get { return _IconName; }
            set { _IconName = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Keeps fields not mapped by this contract, so they survive a decode and re-encode. It is
        /// allocated only when createIfMissing is true.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, ProtoContract(Name=@"RankFile")]
    public partial class RankFile : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The list is readonly and has only a getter, so decoding appends rows in stream order.
        /// Decoding into a used instance adds to the old rows.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RankDefine> _Property = new global::System.Collections.Generic.List<RankDefine>();
        [global::ProtoBuf.ProtoMember(1, Name=@"Property", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RankDefine> Property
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
