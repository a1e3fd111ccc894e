/*
 * Stores one event record as a protobuf-net message whose six members are all varint integers: a
 * uint ID and five signed int values on tags 3 to 7. EventFile lists these records as its repeated
 * field 1. A field arriving on any other tag, such as 2, is kept in the extension object rather
 * than dropped.
 */
using ProtoBuf;
using System;
using System.ComponentModel;

namespace gamedef
{
    [Serializable, ProtoContract(Name = @"EventDefine")]
    public class EventDefine : IExtensible
    {
        private uint _ID;
        /// <summary>
        /// Hp here is an int sent as a varint on tag 3. EnemyDefine sends its Hp as a fixed float
        /// on its own tag 3, so the two layouts differ.
        /// </summary>
        private int _Hp;
        private int _GongJiLi;
        private int _FangYuLi;
        private int _BaoJI;
        private int _Xxxx;
        private IExtension extensionObject;

        [ProtoMember(1, IsRequired = false, Name = @"ID", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        /// <summary>
        /// A value of 0 matches the DefaultValue and is left off the wire. When the field is
        /// absent, it reads back as 0 from the field's default.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name = @"Hp", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int Hp
        {
            get { return _Hp; }
            set { _Hp = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"GongJiLi", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int GongJiLi
        {
            get { return _GongJiLi; }
            set { _GongJiLi = value; }
        }

        [ProtoMember(5, IsRequired = false, Name = @"FangYuLi", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int FangYuLi
        {
            get { return _FangYuLi; }
            set { _FangYuLi = value; }
        }

        [ProtoMember(6, IsRequired = false, Name = @"BaoJI", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int BaoJI
        {
            get { return _BaoJI; }
            set { _BaoJI = value; }
        }

        [ProtoMember(7, IsRequired = false, Name = @"Xxxx", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int Xxxx
        {
            get { return _Xxxx; }
            set { _Xxxx = value; }
        }
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
