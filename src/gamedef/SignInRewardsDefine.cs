/*
 * Declares protobuf-net contracts for SignInRewardsDefine, an ID plus five int varint fields, and
 * SignInRewardsFile, which holds those entries as a repeated tag-1 list. Values equal to zero are
 * not written, and a reader restores them from the field initializers.
 */
namespace gamedef
{
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SignInRewardsDefine")]
    public partial class SignInRewardsDefine : global::ProtoBuf.IExtensible
    {
        public SignInRewardsDefine() { }
        private uint _ID = default(uint);
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name = @"ID", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(uint))]
        public uint ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private int _Hp = default(int);
        /// <summary>
        /// Hp is an int varint here, unlike the fixed-size float Hp in RoleLevelDefine. For
        /// example, Hp = 100 costs 2 bytes here and 5 bytes there.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name = @"Hp", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Hp
        {
            get { return _Hp; }
            set { _Hp = value; }
        }
        private int _GongJiLi = default(int);
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name = @"GongJiLi", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int GongJiLi
        {
            get { return _GongJiLi; }
            set { _GongJiLi = value; }
        }
        private int _FangYuLi = default(int);
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name = @"FangYuLi", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int FangYuLi
        {
            get { return _FangYuLi; }
            set { _FangYuLi = value; }
        }
        private int _BaoJI = default(int);
        /// <summary>
        /// Like the other int fields, BaoJI and Xxxx go out as TwosComplement varints. Values up to
        /// 127 fit in one value byte, while negative values take ten.
        /// </summary>
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name = @"BaoJI", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int BaoJI
        {
            get { return _BaoJI; }
            set { _BaoJI = value; }
        }
        private int _Xxxx = default(int);
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name = @"Xxxx", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Xxxx
        {
            get { return _Xxxx; }
            set { _Xxxx = value; }
        }
        /// <summary>
        /// Holds fields with tags this contract does not declare. It is allocated only when
        /// protobuf-net requests it with createIfMissing true.
        /// </summary>
        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }
    [global::System.Serializable, global::ProtoBuf.ProtoContract(Name = @"SignInRewardsFile")]
    public partial class SignInRewardsFile : global::ProtoBuf.IExtensible
    {
        public SignInRewardsFile() { }

        /// <summary>
        /// Filled by appending decoded entries in stream order. The list has no setter, so it is
        /// never null, and an empty file reads back as an empty list.
        /// </summary>
        private readonly global::System.Collections.Generic.List<gamedef.SignInRewardsDefine> _Property = new global::System.Collections.Generic.List<gamedef.SignInRewardsDefine>();
        [global::ProtoBuf.ProtoMember(1, Name = @"Property", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<gamedef.SignInRewardsDefine> Property
        {
            get { return _Property; }
        }

        private global::ProtoBuf.IExtension extensionObject;
        global::ProtoBuf.IExtension global::ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            => global::ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing);
    }

}
