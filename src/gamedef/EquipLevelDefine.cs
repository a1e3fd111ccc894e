/*
 * Describes one equipment level as a protobuf-net message with 23 numbered fields. Strings are
 * length-delimited, integer fields are varint encoded, and every float is a fixed four-byte value.
 * Skills is the only repeated field and is filled by appending, not by assignment. EquipLevelFile
 * holds a list of these records as its repeated field 1. Fields with undeclared tags are stored in
 * the extension object, so rewriting a record keeps them.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace gamedef
{
    [Serializable, ProtoContract(Name = @"EquipLevelDefine")]
    public class EquipLevelDefine : IExtensible
    {
        /// <summary>
        /// Tags run from 1 to 23 in declaration order. If a tag is changed, data written under the
        /// old number lands in the extension object instead of this member.
        /// </summary>
        private string _ID = string.Empty;
        private string _WepId = string.Empty;
        private string _Name = string.Empty;
        /// <summary>
        /// Skills is a read-only list: deserializing appends each string to it, so the property
        /// needs no setter and is never null. An empty list writes nothing.
        /// </summary>
        private readonly List<string> _Skills = new List<string>();
        private int _Star;
        private int _Level;
        private string _UplevelDesc = string.Empty;
        /// <summary>
        /// Float stats use FixedSize, so each one that is written costs four bytes plus its tag. A
        /// value of zero equals the DefaultValue and is left out. Floats hold about seven
        /// significant digits.
        /// </summary>
        private float _Hp;
        private float _Mp;
        private float _Atk;
        private float _Def;
        private float _Dex;
        private float _Dodge;
        private float _Cri;
        private float _CriValue;
        /// <summary>
        /// Cost, ResID, SubType and CostMaxType are signed ints in plain varint form. A negative
        /// value takes ten bytes on the wire, while a small positive value takes one.
        /// </summary>
        private int _Cost;
        private float _CostValue;
        private int _ResID;
        /// <summary>
        /// SubType here is a single int, whereas EquipmentDefine keeps SubType as a list of ints.
        /// They are separate fields in separate messages.
        /// </summary>
        private int _SubType;
        private float _CostMax;
        private string _IconName = string.Empty;
        private int _CostMaxType;
        /// <summary>
        /// BuyLinkId is a uint sent as a varint, with seven bits of value per byte. For example,
        /// 300 needs nine bits and so encodes as two bytes.
        /// </summary>
        private uint _BuyLinkId;
        private IExtension extensionObject;

        /// <summary>
        /// ID (tag 1) is a string, and an empty string is not written. A record with no ID
        /// therefore looks the same on the wire as one whose ID was set to empty.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"ID", DataFormat = DataFormat.Default), DefaultValue("")]
        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"WepId", DataFormat = DataFormat.Default), DefaultValue("")]
        public string WepId
        {
            get { return _WepId; }
            set { _WepId = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"Name", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        [ProtoMember(4, Name = @"Skills", DataFormat = DataFormat.Default)]
        public List<string> Skills
        {
            get { return _Skills; }
        }

        [ProtoMember(5, IsRequired = false, Name = @"Star", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int Star
        {
            get { return _Star; }
            set { _Star = value; }
        }

        [ProtoMember(6, IsRequired = false, Name = @"Level", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }

        /// <summary>
        /// UplevelDesc and IconName, like the other strings, start empty and are omitted when
        /// empty. An absent field therefore reads back as an empty string, not null.
        /// </summary>
        [ProtoMember(7, IsRequired = false, Name = @"UplevelDesc", DataFormat = DataFormat.Default), DefaultValue("")]
        public string UplevelDesc
        {
            get { return _UplevelDesc; }
            set { _UplevelDesc = value; }
        }

        [ProtoMember(8, IsRequired = false, Name = @"Hp", DataFormat = DataFormat.FixedSize), DefaultValue(default(float))]
        public float Hp
        {
            get { return _Hp; }
            set { _Hp = value; }
        }

        [ProtoMember(9, IsRequired = false, Name = @"Mp", DataFormat = DataFormat.FixedSize), DefaultValue(default(float))]
        public float Mp
        {
            get { return _Mp; }
            set { _Mp = value; }
        }

        [ProtoMember(10, IsRequired = false, Name = @"Atk", DataFormat = DataFormat.FixedSize), DefaultValue(default(float))]
        public float Atk
        {
            get { return _Atk; }
            set { _Atk = value; }
        }

        [ProtoMember(11, IsRequired = false, Name = @"Def", DataFormat = DataFormat.FixedSize), DefaultValue(default(float))]
        public float Def
        {
            get { return _Def; }
            set { _Def = value; }
        }

        [ProtoMember(12, IsRequired = false, Name = @"Dex", DataFormat = DataFormat.FixedSize), DefaultValue(default(float))]
        public float Dex
        {
            get { return _Dex; }
            set { _Dex = value; }
        }

        [ProtoMember(13, IsRequired = false, Name = @"Dodge", DataFormat = DataFormat.FixedSize), DefaultValue(default(float))]
        public float Dodge
        {
            get { return _Dodge; }
            set { _Dodge = value; }
        }

        [ProtoMember(14, IsRequired = false, Name = @"Cri", DataFormat = DataFormat.FixedSize), DefaultValue(default(float))]
        public float Cri
        {
            get { return _Cri; }
            set { _Cri = value; }
        }

        [ProtoMember(15, IsRequired = false, Name = @"CriValue", DataFormat = DataFormat.FixedSize), DefaultValue(default(float))]
        public float CriValue
        {
            get { return _CriValue; }
            set { _CriValue = value; }
        }

        [ProtoMember(16, IsRequired = false, Name = @"Cost", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int Cost
        {
            get { return _Cost; }
            set { _Cost = value; }
        }

        [ProtoMember(17, IsRequired = false, Name = @"CostValue", DataFormat = DataFormat.FixedSize), DefaultValue(default(float))]
        public float CostValue
        {
            get { return _CostValue; }
            set { _CostValue = value; }
        }

        [ProtoMember(18, IsRequired = false, Name = @"ResID", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int ResID
        {
            get { return _ResID; }
            set { _ResID = value; }
        }

        [ProtoMember(19, IsRequired = false, Name = @"SubType", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int SubType
        {
            get { return _SubType; }
            set { _SubType = value; }
        }

        [ProtoMember(20, IsRequired = false, Name = @"CostMax", DataFormat = DataFormat.FixedSize), DefaultValue(default(float))]
        public float CostMax
        {
            get { return _CostMax; }
            set { _CostMax = value; }
        }

        [ProtoMember(21, IsRequired = false, Name = @"IconName", DataFormat = DataFormat.Default), DefaultValue("")]
        public string IconName
        {
            get { return _IconName; }
            set { _IconName = value; }
        }

        [ProtoMember(22, IsRequired = false, Name = @"CostMaxType", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int CostMaxType
        {
            get { return _CostMaxType; }
            set { _CostMaxType = value; }
        }

        [ProtoMember(23, IsRequired = false, Name = @"BuyLinkId", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint BuyLinkId
        {
            get { return _BuyLinkId; }
            set { _BuyLinkId = value; }
        }
        /// <summary>
        /// Gives protobuf-net a place to keep unknown fields for this level record. The storage is
        /// created only when createIfMissing is true.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
