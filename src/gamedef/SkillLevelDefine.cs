/*
 * Declares protobuf-net contracts for SkillLevelDefine, which holds int identifiers, strings and
 * fixed-size floats, and SkillLevelFile, which wraps a repeated tag-1 list of those entries.
 * Entries are built through the parameterless constructor and setters and appended to the file's
 * list in stream order. Defaults are zero or empty strings and are not written, and unknown tags
 * go to each object's extension store.
 */
namespace gamedef
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SkillLevelDefine")]
    public partial class SkillLevelDefine : global::ProtoBuf.IExtensible
    {
        public SkillLevelDefine() { }
        private int _ID = default(int);
        /// <summary>
        /// ID is a signed int here, unlike the uint IDs in ShopDefine and SkillDefine. A negative
        /// ID would take ten value bytes, and zero is omitted.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private int _SkillID = default(int);
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"SkillID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int SkillID
        {
            get { return _SkillID; }
            set { _SkillID = value; }
        }
        private int _SkRoID = default(int);
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"SkRoID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int SkRoID
        {
            get { return _SkRoID; }
            set { _SkRoID = value; }
        }
        private string _Name = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        private string _AddPropCoolingTime = string.Empty;
        /// <summary>
        /// Despite the name, this value is carried as a string. This class does not convert it to a
        /// number or time.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"AddPropCoolingTime", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string AddPropCoolingTime
        {
            get { return _AddPropCoolingTime; }
            set { _AddPropCoolingTime = value; }
        }
        private float _Level = default(float);
        /// <summary>
        /// Level is a 4-byte float here but an int varint in RoleLevelDefine, so a value such as 3
        /// takes 5 bytes here and 2 bytes there.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"Level", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float Level
        {
            get { return _Level; }
            set { _Level = value; }
        }
        private float _AddAtkValue = default(float);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"AddAtkValue", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float AddAtkValue
        {
            get { return _AddAtkValue; }
            set { _AddAtkValue = value; }
        }
        private float _AddHpMaxValue = default(float);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"AddHpMaxValue", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float AddHpMaxValue
        {
            get { return _AddHpMaxValue; }
            set { _AddHpMaxValue = value; }
        }
        private float _AddCriValue = default(float);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"AddCriValue", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float AddCriValue
        {
            get { return _AddCriValue; }
            set { _AddCriValue = value; }
        }
        private string _StartItem = string.Empty;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"StartItem", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string StartItem
        {
            get { return _StartItem; }
            set { _StartItem = value; }
        }
        private float _Property = default(float);
        /// <summary>
        /// This Property is a scalar float at tag 11. It is unrelated to SkillLevelFile.Property,
        /// the list at tag 1 of the wrapper message.
        /// </summary>
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"Property", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        [global::System.ComponentModel.DefaultValue(default(float))]
        public float Property
        {
            get { return _Property; }
            set { _Property = value; }
        }
        /// <summary>
        /// Left null until protobuf-net asks for it with createIfMissing true. It then keeps
        /// unknown fields so they can be written back out.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SkillLevelFile")]
    public partial class SkillLevelFile : global::ProtoBuf.IExtensible
    {
        public SkillLevelFile() { }

        /// <summary>
        /// Get-only list. protobuf-net adds each decoded SkillLevelDefine to it, so the list is
        /// never null, and reading into a reused SkillLevelFile appends rather than replaces.
        /// </summary>
        private readonly global::System.Collections.Generic.List<gamedef.SkillLevelDefine> _Property = new global::System.Collections.Generic.List<gamedef.SkillLevelDefine>();
        [global::ProtoBuf.ProtoMember(1, Name = @"Property", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<gamedef.SkillLevelDefine> Property
        {
            get { return _Property; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
