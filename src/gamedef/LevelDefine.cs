/*
 * Defines a protobuf message that ties a uint ID to text fields, numeric targets and a linked
 * integer ID, plus a container message listing many such records. Each property maps to one fixed
 * tag. The container gathers records in order, and both types carry unknown fields through a read
 * and rewrite.
 */
using System.Collections.Generic;
using ProtoBuf;
using System;
using System.ComponentModel;
namespace gamedef
{
    
    [Serializable, ProtoContract(Name=@"LevelDefine")]
    public class LevelDefine : IExtensible
    {
        private uint _ID;
        [ProtoMember(1, IsRequired = false, Name=@"ID", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private string _IconName = string.Empty;
        /// <summary>
        /// Like the other strings here, this is length-prefixed UTF-8 that is skipped when empty
        /// and read back as string.Empty when absent.
        /// </summary>
        [ProtoMember(2, IsRequired = false, Name=@"IconName", DataFormat = DataFormat.Default), DefaultValue("")]
        public string IconName
        {
            get { return _IconName; }
            set { _IconName = value; }
        }
        private string _SceneName = string.Empty;
        [ProtoMember(3, IsRequired = false, Name=@"SceneName", DataFormat = DataFormat.Default), DefaultValue("")]
        public string SceneName
        {
            get { return _SceneName; }
            set { _SceneName = value; }
        }
        private int _TargetScore;
        /// <summary>
        /// Signed varint: 0 is skipped on write, while a negative value takes ten bytes because int
        /// values are sign-extended.
        /// </summary>
        [ProtoMember(4, IsRequired = false, Name=@"TargetScore", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int TargetScore
        {
            get { return _TargetScore; }
            set { _TargetScore = value; }
        }
        private float _TargetHP;
        /// <summary>
        /// This is the only float in the message. FixedSize keeps it at four bytes, so a fractional
        /// value round-trips exactly.
        /// </summary>
        [ProtoMember(5, IsRequired = false, Name=@"TargetHP", DataFormat = DataFormat.FixedSize), DefaultValue(default(float))]
        public float TargetHP
        {
            get { return _TargetHP; }
            set { _TargetHP = value; }
        }
        private int _LinkTaskID;
        /// <summary>
        /// Declared int while ID is uint. The message just stores the number; nothing here checks
        /// that it matches any other record.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name=@"LinkTaskID", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int LinkTaskID
        {
            get { return _LinkTaskID; }
            set { _LinkTaskID = value; }
        }
        private string _LevelMusic = string.Empty;
        [ProtoMember(7, IsRequired = false, Name=@"LevelMusic", DataFormat = DataFormat.Default), DefaultValue("")]
        public string LevelMusic
        {
            get { return _LevelMusic; }
            set { _LevelMusic = value; }
        }
        private int _TargetCount;
        /// <summary>
        /// Tag 8 is the highest used in this message. A new property needs an unused number, never
        /// one already bound to an existing property.
        /// </summary>
        [ProtoMember(8, IsRequired = false, Name=@"TargetCount", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int TargetCount
        {
            get { return _TargetCount; }
            set { _TargetCount = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [Serializable, ProtoContract(Name=@"LevelFile")]
    public class LevelFile : IExtensible
    {
        /// <summary>
        /// Filled by appending during reads, and written in list order, so record order on the wire
        /// is the list order.
        /// </summary>
        private readonly List<gamedef.LevelDefine> _Property = new List<gamedef.LevelDefine>();
        [ProtoMember(1, Name=@"Property", DataFormat = DataFormat.Default)]
        public List<gamedef.LevelDefine> Property
        {
            get { return _Property; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
