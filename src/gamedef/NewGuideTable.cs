/*
 * Defines the protobuf-net contract for a table of NewGuideDefine rows, which NewGuideFile wraps
 * in repeated field 1. Each row mixes an unsigned ID and LinkID, a signed UIPos, three flags and
 * four text fields. The string members start as string.Empty with a matching default, so a row
 * decoded without those fields still has non-null text. Rows keep their stream order in the
 * Property list.
 */
#pragma warning disable 1591
#region Designer generated code

using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace gamedef
{
    
    [global::System.Serializable, ProtoContract(Name=@"NewGuideDefine")]
    public partial class NewGuideDefine : global::ProtoBuf.IExtensible
    {
        
        private uint _ID;
        /// <summary>
        /// Field 1 is an unsigned varint with tag byte 0x08. The value 0 is the default, so it is
        /// left off the wire, and a missing ID reads back as 0.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private string _UIName = string.Empty;
        /// <summary>
        /// Field 2 is length-delimited. A UIName of "Main" is written as tag byte 0x12, then length
        /// 4, then the UTF-8 bytes. An empty value equals the default and is not written, so empty
        /// and absent look the same after decoding.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name=@"UIName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string UIName
        {
            get { return _UIName; }
            set { _UIName = value; }
        }
        private string _UIButton = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"UIButton", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string UIButton
        {
            get { return _UIButton; }
            set { _UIButton = value; }
        }
        private string _Desc = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Desc
        {
            get { return _Desc; }
            set { _Desc = value; }
        }
        private bool _IsBattle;
        /// <summary>
        /// A bool goes on the wire as varint 0 or 1 under field 5. False is the default, so only
        /// true values are written, and a missing field decodes as false. The same holds for IsSave
        /// and IsGuide below.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"IsBattle", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool IsBattle
        {
            get { return _IsBattle; }
            set { _IsBattle = value; }
        }
        private int _UIPos;
        /// <summary>
        /// UIPos is signed with TwosComplement. A value of 2 takes one payload byte after tag 0x30,
        /// while any negative value takes ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"UIPos", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int UIPos
        {
            get { return _UIPos; }
            set { _UIPos = value; }
        }
        private bool _IsSave;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"IsSave", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool IsSave
        {
            get { return _IsSave; }
            set { _IsSave = value; }
        }
        private bool _IsGuide;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"IsGuide", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue(default(bool))]
        public bool IsGuide
        {
            get { return _IsGuide; }
            set { _IsGuide = value; }
        }
        private uint _LinkID;
        /// <summary>
        /// LinkID is an unsigned varint under field 9 with tag byte 0x48. Values up to 127 take a
        /// single payload byte, and 0 is omitted as the default.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"LinkID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint LinkID
        {
            get { return _LinkID; }
            set { _LinkID = value; }
        }
        private string _Icon = string.Empty;
        /// <summary>
        /// Field 10 is length-delimited, so its tag byte is (10 &lt;&lt; 3) | 2 = 0x52. Every field
        /// number from 1 to 15 fits a one-byte tag.
        /// </summary>
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"Icon", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Icon
        {
            get { return _Icon; }
            set { _Icon = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Holds fields this contract does not map. It is created only when GetExtensionObject is
        /// called with createIfMissing true, and it carries unknown data through a round trip.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, ProtoContract(Name=@"NewGuideFile")]
    public partial class NewGuideFile : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Readonly with only a getter, so decoding adds rows to this list rather than replacing
        /// it. Repeated calls into one instance therefore accumulate rows.
        /// </summary>
        private readonly global::System.Collections.Generic.List<NewGuideDefine> _Property = new global::System.Collections.Generic.List<NewGuideDefine>();
        [global::ProtoBuf.ProtoMember(1, Name=@"Property", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<NewGuideDefine> Property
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
