/*
 * Declares protobuf-net message contracts. RoleLevelDefine holds one entry made of strings, varint
 * integers and fixed 32-bit floats, and RoleLevelFile wraps a repeated list of those entries under
 * tag 1. On deserializing a RoleLevelFile, protobuf-net builds each RoleLevelDefine through its
 * parameterless constructor and setters, then appends it to Property in stream order. Fields equal
 * to their declared default are not written, so a reader gets zero or an empty string whether the
 * value was default or absent. Fields with tags this contract does not declare are kept in the
 * extension object, so they survive a read followed by a write.
 */
namespace gamedef
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RoleLevelDefine")]
    public partial class RoleLevelDefine : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// protobuf-net calls this constructor before it applies any fields. Every field starts at
        /// its initializer, so a field absent from the stream keeps that value.
        /// </summary>
        public RoleLevelDefine() { }
        /// <summary>
        /// Tag 1. The empty-string initializer and the matching DefaultValue mean an empty ID is
        /// not written, and a missing ID reads back as "" rather than null.
        /// </summary>
        private string _ID = string.Empty;
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private string _RoleId = string.Empty;
        /// <summary>
        /// Tag 3. Tags, not property names, identify fields on the wire, so renaming a property
        /// keeps old data readable but renumbering does not. RoleId is a string here, while
        /// SkillDefine stores a uint RoleId, so matching the two needs a conversion.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"RoleId", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string RoleId
        {
            get { return _RoleId; }
            set { _RoleId = value; }
        }
        private string _Name = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        private string _Skills = string.Empty;
        /// <summary>
        /// Skills is carried as a single opaque string. This class does not split or check its
        /// contents.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"Skills", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Skills
        {
            get { return _Skills; }
            set { _Skills = value; }
        }
        private int _Star = default(int);
        /// <summary>
        /// TwosComplement writes a plain varint. For example, Star = 5 becomes key byte 0x30 (tag 6
        /// shifted left by 3, wire type 0) plus value byte 0x05, two bytes in total. Star = 0
        /// writes nothing.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"Star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Star
        {
            get { return _Star; }
            set { _Star = value; }
        }
        private int _Level = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }
        private string _UplevelDesc = string.Empty;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"UplevelDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string UplevelDesc
        {
            get { return _UplevelDesc; }
            set { _UplevelDesc = value; }
        }
        private float _Hp = default(float);
        /// <summary>
        /// FixedSize floats use wire type 5: one key byte plus exactly four bytes, whatever the
        /// value. Hp = 100 therefore takes 5 bytes, and Hp = 0 takes none because it equals the
        /// default.
        /// </summary>
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"Hp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float Hp
        {
            get { return _Hp; }
            set { _Hp = value; }
        }
        private float _Mp = default(float);
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"Mp", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float Mp
        {
            get { return _Mp; }
            set { _Mp = value; }
        }
        private float _Atk = default(float);
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"Atk", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float Atk
        {
            get { return _Atk; }
            set { _Atk = value; }
        }
        private float _Def = default(float);
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"Def", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float Def
        {
            get { return _Def; }
            set { _Def = value; }
        }
        private float _Dex = default(float);
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name = @"Dex", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float Dex
        {
            get { return _Dex; }
            set { _Dex = value; }
        }
        private float _Dodge = default(float);
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name = @"Dodge", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float Dodge
        {
            get { return _Dodge; }
            set { _Dodge = value; }
        }
        private float _Cri = default(float);
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name = @"Cri", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float Cri
        {
            get { return _Cri; }
            set { _Cri = value; }
        }
        private float _CriValue = default(float);
        /// <summary>
        /// Tags 16 and above need a two-byte key, because tag 16 shifted left by 3 is 128, which no
        /// longer fits in one varint byte. CriValue through CostMaxType each cost one byte more
        /// than the tags below them.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name = @"CriValue", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float CriValue
        {
            get { return _CriValue; }
            set { _CriValue = value; }
        }
        private int _Cost = default(int);
        /// <summary>
        /// A negative Cost is sign-extended to 64 bits before varint encoding. Cost = -1 takes 11
        /// bytes: a two-byte key plus a ten-byte value.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name = @"Cost", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Cost
        {
            get { return _Cost; }
            set { _Cost = value; }
        }
        private float _CostValue = default(float);
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name = @"CostValue", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float CostValue
        {
            get { return _CostValue; }
            set { _CostValue = value; }
        }
        private float _CostMax = default(float);
        [global::ProtoBuf.ProtoMember(19, IsRequired = false, Name = @"CostMax", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float CostMax
        {
            get { return _CostMax; }
            set { _CostMax = value; }
        }
        private int _CostMaxType = default(int);
        [global::ProtoBuf.ProtoMember(20, IsRequired = false, Name = @"CostMaxType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int CostMaxType
        {
            get { return _CostMaxType; }
            set { _CostMaxType = value; }
        }
        /// <summary>
        /// Stays null until protobuf-net asks for it with createIfMissing true, for example when
        /// unknown tags appear in the input. Extensible.GetExtensionObject then creates it in place
        /// through the ref argument.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"RoleLevelFile")]
    public partial class RoleLevelFile : global::ProtoBuf.IExtensible
    {
        public RoleLevelFile() { }

        /// <summary>
        /// The list is created once and exposed without a setter, so protobuf-net adds decoded
        /// entries to it rather than replacing it. Deserializing into an existing instance with
        /// entries appends to them. An empty list writes nothing and reads back as empty, never
        /// null.
        /// </summary>
        private readonly global::System.Collections.Generic.List<gamedef.RoleLevelDefine> _Property = new global::System.Collections.Generic.List<gamedef.RoleLevelDefine>();
        [global::ProtoBuf.ProtoMember(1, Name = @"Property", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<gamedef.RoleLevelDefine> Property
        {
            get { return _Property; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
