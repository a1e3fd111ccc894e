/*
 * Declares protobuf-net contracts for ShopDefine entries and a ShopFile wrapper that holds them as
 * a repeated tag-1 list. Each ShopDefine mixes uint and int varints, strings and a repeated float
 * list. protobuf-net creates entries through the parameterless constructor, fills the scalar
 * properties through their setters and adds Price values to the existing list. Unknown tags go to
 * each object's extension store.
 */
namespace gamedef
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ShopDefine")]
    public partial class ShopDefine : global::ProtoBuf.IExtensible
    {
        public ShopDefine() { }
        /// <summary>
        /// Tag 1, an unsigned varint. For example, ID = 300 encodes as two value bytes, 0xAC 0x02,
        /// after the key byte. ID = 0 is omitted and reads back as 0.
        /// </summary>
        private uint _ID = default(uint);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private string _ShopName = string.Empty;
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"ShopName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string ShopName
        {
            get { return _ShopName; }
            set { _ShopName = value; }
        }
        /// <summary>
        /// Price has no setter and no default, so an absent field leaves an empty list. IsPacked is
        /// not set, so each float is written as its own tag-4 entry: three prices take three 5-byte
        /// entries, 15 bytes in all.
        /// </summary>
        private readonly global::System.Collections.Generic.List<float> _Price = new global::System.Collections.Generic.List<float>();
        [global::ProtoBuf.ProtoMember(4, Name = @"Price", DataFormat = global::ProtoBuf.DataFormat.FixedSize)]
        public global::System.Collections.Generic.List<float> Price
        {
            get { return _Price; }
        }

        private int _Count = default(int);
        /// <summary>
        /// Count is a signed int sent as TwosComplement, so a negative value costs ten value bytes.
        /// Zero is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"Count", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Count
        {
            get { return _Count; }
            set { _Count = value; }
        }
        private uint _LinkID = default(uint);
        /// <summary>
        /// LinkID is stored as a bare number. Nothing in this class checks that it matches the ID
        /// of another ShopDefine.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"LinkID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint LinkID
        {
            get { return _LinkID; }
            set { _LinkID = value; }
        }
        private string _IconName = string.Empty;
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"IconName", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string IconName
        {
            get { return _IconName; }
            set { _IconName = value; }
        }
        private int _TabIndex = default(int);
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name = @"TabIndex", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int TabIndex
        {
            get { return _TabIndex; }
            set { _TabIndex = value; }
        }
        private int _ConsumeType = default(int);
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name = @"ConsumeType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int ConsumeType
        {
            get { return _ConsumeType; }
            set { _ConsumeType = value; }
        }
        private int _Tag = default(int);
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name = @"Tag", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Tag
        {
            get { return _Tag; }
            set { _Tag = value; }
        }
        private int _PhoneType = default(int);
        [global::ProtoBuf.ProtoMember(11, IsRequired = false, Name = @"PhoneType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int PhoneType
        {
            get { return _PhoneType; }
            set { _PhoneType = value; }
        }
        private int _Point = default(int);
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name = @"Point", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Point
        {
            get { return _Point; }
            set { _Point = value; }
        }
        /// <summary>
        /// Created lazily through the ref argument only when protobuf-net requests it with
        /// createIfMissing true. Otherwise it stays null.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"ShopFile")]
    public partial class ShopFile : global::ProtoBuf.IExtensible
    {
        public ShopFile() { }

        /// <summary>
        /// Get-only list filled by appending during deserialization. Each decoded ShopDefine is
        /// added in stream order, and merging into an existing ShopFile keeps its entries.
        /// </summary>
        private readonly global::System.Collections.Generic.List<gamedef.ShopDefine> _Property = new global::System.Collections.Generic.List<gamedef.ShopDefine>();
        [global::ProtoBuf.ProtoMember(1, Name = @"Property", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<gamedef.ShopDefine> Property
        {
            get { return _Property; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
