/*
 * Defines the protobuf-net contract for a table of PackageDefine rows, which PackageFile collects
 * in repeated field 1. Each row has an unsigned ID, signed Tag and HostType values, and three text
 * fields. Rows decode in stream order into the Property list, with one PackageDefine created per
 * embedded message. Missing fields fall back to 0 or to string.Empty.
 */
#pragma warning disable 1591
#region Designer generated code

using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace gamedef
{
    
    [global::System.Serializable, ProtoContract(Name=@"PackageDefine")]
    public partial class PackageDefine : global::ProtoBuf.IExtensible
    {
        
        private uint _ID;
        /// <summary>
        /// Field 1 is an unsigned varint. The default 0 is never written, so a row with ID 0 costs
        /// no bytes for this field.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private int _Tag;
        /// <summary>
        /// Tag is a signed varint in field 2. A Tag of 3 is written as 0x10 0x03, while any
        /// negative value takes ten payload bytes because TwosComplement sign-extends it.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"Tag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Tag
        {
            get { return _Tag; }
            set { _Tag = value; }
        }
        private string _RewardID = string.Empty;
        /// <summary>
        /// RewardID, Count and GiveItemID are all plain strings in fields 3 to 5, so decoding does
        /// no number parsing or range checking on them. Count in particular is held as text, not as
        /// an integer.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"RewardID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string RewardID
        {
            get { return _RewardID; }
            set { _RewardID = value; }
        }
        private string _Count = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Count", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Count
        {
            get { return _Count; }
            set { _Count = value; }
        }
        private string _GiveItemID = string.Empty;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"GiveItemID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string GiveItemID
        {
            get { return _GiveItemID; }
            set { _GiveItemID = value; }
        }
        private int _HostType;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"HostType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int HostType
        {
            get { return _HostType; }
            set { _HostType = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Stores fields outside this contract. It is created on demand when createIfMissing is
        /// true.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, ProtoContract(Name=@"PackageFile")]
    public partial class PackageFile : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// The rows are appended to this existing readonly list during decoding, so an empty stream
        /// leaves it empty and duplicate IDs are not merged.
        /// </summary>
        private readonly global::System.Collections.Generic.List<PackageDefine> _Property = new global::System.Collections.Generic.List<PackageDefine>();
        [global::ProtoBuf.ProtoMember(1, Name=@"Property", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<PackageDefine> Property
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
