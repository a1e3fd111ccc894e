/*
 * Defines a protobuf message of a uint ID and five int fields, plus a container message with a
 * repeated list of them. Decoding appends each record to the container's list in stream order,
 * while encoding writes the list in order and skips any field left at 0.
 */
using System.Collections.Generic;
using ProtoBuf;
using System;
using System.ComponentModel;
namespace gamedef
{
    
    [Serializable, ProtoContract(Name=@"MapDefine")]
    public class MapDefine : IExtensible
    {
        private uint _ID;
        [ProtoMember(1, IsRequired = false, Name=@"ID", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private int _BaseLevel;
        /// <summary>
        /// Starts at tag 3 after ID's tag 1. The skipped number is harmless, but tags must never be
        /// reassigned among these properties, or stored data decodes into the wrong one.
        /// </summary>
        [ProtoMember(3, IsRequired = false, Name=@"BaseLevel", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int BaseLevel
        {
            get { return _BaseLevel; }
            set { _BaseLevel = value; }
        }
        private int _TargetInterval;
        /// <summary>
        /// Each of the five ints is a plain signed varint: 0 is not written, values up to 127 take
        /// one byte, and a negative takes ten.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name=@"TargetInterval", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int TargetInterval
        {
            get { return _TargetInterval; }
            set { _TargetInterval = value; }
        }
        private int _TotalDifficulty;
        [ProtoMember(5, IsRequired = false, Name=@"TotalDifficulty", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int TotalDifficulty
        {
            get { return _TotalDifficulty; }
            set { _TotalDifficulty = value; }
        }
        private int _IntervalMap;
        [ProtoMember(6, IsRequired = false, Name=@"IntervalMap", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int IntervalMap
        {
            get { return _IntervalMap; }
            set { _IntervalMap = value; }
        }
        private int _BossInterval;
        [ProtoMember(7, IsRequired = false, Name=@"BossInterval", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int BossInterval
        {
            get { return _BossInterval; }
            set { _BossInterval = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// With createIfMissing false, this returns null until some unknown tag has been read into
        /// this record.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [Serializable, ProtoContract(Name=@"MapFile")]
    public class MapFile : IExtensible
    {
        /// <summary>
        /// Getter-only, so the deserializer reuses this instance and adds to it. A fresh object
        /// read from a stream holds exactly the records that stream contained.
        /// </summary>
        private readonly List<gamedef.MapDefine> _Property = new List<gamedef.MapDefine>();
        [ProtoMember(1, Name=@"Property", DataFormat = DataFormat.Default)]
        public List<gamedef.MapDefine> Property
        {
            get { return _Property; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
