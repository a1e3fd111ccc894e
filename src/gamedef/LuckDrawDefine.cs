/*
 * Defines a protobuf message holding two uint identifiers, an int count and two floats, plus a
 * container message with a repeated list of them. The container appends each decoded record to its
 * list, and every record keeps any unrecognized tags so that rewriting does not drop them.
 */
using System.Collections.Generic;
using ProtoBuf;
using System;
using System.ComponentModel;
namespace gamedef
{
    
    [Serializable, ProtoContract(Name=@"LuckDrawDefine")]
    public class LuckDrawDefine : IExtensible
    {
        private uint _ID;
        [ProtoMember(1, IsRequired = false, Name=@"ID", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private uint _LinkID;
        /// <summary>
        /// Unsigned varint. A 0 here cannot be told apart on the wire from an absent tag, since
        /// both read back as 0.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"LinkID", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint LinkID
        {
            get { return _LinkID; }
            set { _LinkID = value; }
        }
        private int _Count;
        [ProtoMember(3, IsRequired = false, Name=@"Count", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int Count
        {
            get { return _Count; }
            set { _Count = value; }
        }
        private float _Rate;
        /// <summary>
        /// Both floats use four fixed bytes. The class applies no range check, so any float,
        /// including a negative value or NaN, is stored as given.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name=@"Rate", DataFormat = DataFormat.FixedSize), DefaultValue(default(float))]
        public float Rate
        {
            get { return _Rate; }
            set { _Rate = value; }
        }
        private float _GetRate;
        [ProtoMember(5, IsRequired = false, Name=@"GetRate", DataFormat = DataFormat.FixedSize), DefaultValue(default(float))]
        public float GetRate
        {
            get { return _GetRate; }
            set { _GetRate = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// The unknown-field slot, created lazily by the library the first time it is requested
        /// with createIfMissing true.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [Serializable, ProtoContract(Name=@"LuckDrawFile")]
    public class LuckDrawFile : IExtensible
    {
        /// <summary>
        /// Appended to during reads. A stream with no tag 1 entries leaves it empty, never null.
        /// </summary>
        private readonly List<gamedef.LuckDrawDefine> _Property = new List<gamedef.LuckDrawDefine>();
        [ProtoMember(1, Name=@"Property", DataFormat = DataFormat.Default)]
        public List<gamedef.LuckDrawDefine> Property
        {
            get { return _Property; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
