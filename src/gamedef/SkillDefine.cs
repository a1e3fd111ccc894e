/*
 * Declares protobuf-net contracts for SkillDefine, which uses tags 1 to 6 with uint IDs, one int
 * and three strings, and SkillFile, which wraps a repeated list of those entries. Default-valued
 * fields are skipped on write and restored from the initializers on read.
 */
namespace gamedef
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SkillDefine")]
    public partial class SkillDefine : global::ProtoBuf.IExtensible
    {
        public SkillDefine() { }
        private uint _ID = default(uint);
        /// <summary>
        /// Tags here run 1 to 6 without gaps. A new field must take an unused number, because
        /// reusing a tag would make old data decode into the wrong property.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private uint _RoleId = default(uint);
        /// <summary>
        /// RoleId is an unsigned varint here, while RoleLevelDefine keeps RoleId as a string.
        /// Comparisons between the two need a conversion.
        /// </summary>
        [global::ProtoBuf.ProtoMember(2, IsRequired = false, Name = @"RoleId", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint RoleId
        {
            get { return _RoleId; }
            set { _RoleId = value; }
        }
        private string _Name = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        private string _Des = string.Empty;
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"Des", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Des
        {
            get { return _Des; }
            set { _Des = value; }
        }
        private int _Atk = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"Atk", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Atk
        {
            get { return _Atk; }
            set { _Atk = value; }
        }
        private string _Pro = string.Empty;
        /// <summary>
        /// Pro is an opaque string that this class does not parse.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"Pro", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Pro
        {
            get { return _Pro; }
            set { _Pro = value; }
        }
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SkillFile")]
    public partial class SkillFile : global::ProtoBuf.IExtensible
    {
        public SkillFile() { }

        /// <summary>
        /// Get-only list that protobuf-net appends to. Deserializing into a SkillFile that already
        /// has entries keeps them and adds the new ones after.
        /// </summary>
        private readonly global::System.Collections.Generic.List<gamedef.SkillDefine> _Property = new global::System.Collections.Generic.List<gamedef.SkillDefine>();
        [global::ProtoBuf.ProtoMember(1, Name = @"Property", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<gamedef.SkillDefine> Property
        {
            get { return _Property; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
