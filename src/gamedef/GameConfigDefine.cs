/*
 * Describes the protobuf wire layout of a settings record, and of a container message that holds a
 * repeated list of such records, using protobuf-net attributes on plain properties. Serialization
 * reads each property through its getter and writes it under its fixed tag. Deserialization sets
 * values through the setters and appends records to the container's list. Fields left at their
 * defaults are not written, and absent tags read back as those same defaults.
 */
using System.Collections.Generic;
using ProtoBuf;
using System;
using System.ComponentModel;
namespace gamedef
{
    
    /// <summary>
    /// The contract name sets the message name used when a .proto schema is produced from these
    /// types. Tag numbers, not property names or declaration order, identify each field on the
    /// wire.
    /// </summary>
    [Serializable, ProtoContract(Name=@"GameConfigDefine")]
    public class GameConfigDefine : IExtensible
    {
        private int _Gold;
        /// <summary>
        /// Tag 1 is varint-encoded: 300 takes two bytes, while any negative int is sign-extended
        /// and takes ten. The backing field starts at 0 and DefaultValue is also 0, so a 0 is
        /// skipped on write and an absent tag reads back as 0. Changing one without the other would
        /// make the two disagree.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name=@"Gold", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int Gold
        {
            get { return _Gold; }
            set { _Gold = value; }
        }
        private int _Diamond;
        [ProtoMember(2, IsRequired = false, Name=@"Diamond", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int Diamond
        {
            get { return _Diamond; }
            set { _Diamond = value; }
        }
        private int _Energy;
        [ProtoMember(3, IsRequired = false, Name=@"Energy", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int Energy
        {
            get { return _Energy; }
            set { _Energy = value; }
        }
        private int _EnergyMax;
        [ProtoMember(4, IsRequired = false, Name=@"EnergyMax", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int EnergyMax
        {
            get { return _EnergyMax; }
            set { _EnergyMax = value; }
        }
        private int _EndlessConsume;
        [ProtoMember(5, IsRequired = false, Name=@"EndlessConsume", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int EndlessConsume
        {
            get { return _EndlessConsume; }
            set { _EndlessConsume = value; }
        }
        private uint _DefaultActor;
        /// <summary>
        /// A uint under TwosComplement is a plain varint with no sign extension, so values up to
        /// 127 fit in one byte.
        /// </summary>
        [ProtoMember(6, IsRequired = false, Name=@"DefaultActor", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint DefaultActor
        {
            get { return _DefaultActor; }
            set { _DefaultActor = value; }
        }
        private int _EndlessUnlock;
        [ProtoMember(7, IsRequired = false, Name=@"EndlessUnlock", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int EndlessUnlock
        {
            get { return _EndlessUnlock; }
            set { _EndlessUnlock = value; }
        }
        private float _PopPackageTime;
        /// <summary>
        /// FixedSize stores the float as four raw bytes whatever its value, so 0.5 and 1e30 cost
        /// the same; 0.0 is still omitted because it equals the default.
        /// </summary>
        [ProtoMember(8, IsRequired = false, Name=@"PopPackageTime", DataFormat = DataFormat.FixedSize), DefaultValue(default(float))]
        public float PopPackageTime
        {
            get { return _PopPackageTime; }
            set { _PopPackageTime = value; }
        }
        private int _TimeSpace;
        [ProtoMember(9, IsRequired = false, Name=@"TimeSpace", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int TimeSpace
        {
            get { return _TimeSpace; }
            set { _TimeSpace = value; }
        }
        private int _AddEnergy;
        [ProtoMember(10, IsRequired = false, Name=@"AddEnergy", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int AddEnergy
        {
            get { return _AddEnergy; }
            set { _AddEnergy = value; }
        }
        /// <summary>
        /// Strings are written as length-prefixed UTF-8. The string.Empty initializer matches
        /// DefaultValue(""), so empty text is not written and an absent tag leaves string.Empty
        /// rather than null.
        /// </summary>
        private string _CompanyName = string.Empty;
        [ProtoMember(11, IsRequired = false, Name=@"CompanyName", DataFormat = DataFormat.Default), DefaultValue("")]
        public string CompanyName
        {
            get { return _CompanyName; }
            set { _CompanyName = value; }
        }
        private string _ServiceTelephone = string.Empty;
        [ProtoMember(12, IsRequired = false, Name=@"ServiceTelephone", DataFormat = DataFormat.Default), DefaultValue("")]
        public string ServiceTelephone
        {
            get { return _ServiceTelephone; }
            set { _ServiceTelephone = value; }
        }
        private string _GameName = string.Empty;
        [ProtoMember(13, IsRequired = false, Name=@"GameName", DataFormat = DataFormat.Default), DefaultValue("")]
        public string GameName
        {
            get { return _GameName; }
            set { _GameName = value; }
        }
        private bool _DisplayPopups;
        [ProtoMember(14, IsRequired = false, Name=@"DisplayPopups", DataFormat = DataFormat.Default), DefaultValue(default(bool))]
        public bool DisplayPopups
        {
            get { return _DisplayPopups; }
            set { _DisplayPopups = value; }
        }
        private string _Activity = string.Empty;
        [ProtoMember(15, IsRequired = false, Name=@"Activity", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Activity
        {
            get { return _Activity; }
            set { _Activity = value; }
        }
        private string _AboutContent = string.Empty;
        [ProtoMember(16, IsRequired = false, Name=@"AboutContent", DataFormat = DataFormat.Default), DefaultValue("")]
        public string AboutContent
        {
            get { return _AboutContent; }
            set { _AboutContent = value; }
        }
        private uint _TryPlayActor;
        [ProtoMember(17, IsRequired = false, Name=@"TryPlayActor", DataFormat = DataFormat.TwosComplement), DefaultValue(default(uint))]
        public uint TryPlayActor
        {
            get { return _TryPlayActor; }
            set { _TryPlayActor = value; }
        }
        private float _TryPlayHP;
        [ProtoMember(18, IsRequired = false, Name=@"TryPlayHP", DataFormat = DataFormat.FixedSize), DefaultValue(default(float))]
        public float TryPlayHP
        {
            get { return _TryPlayHP; }
            set { _TryPlayHP = value; }
        }
        private int _FlyModeUnlock;
        [ProtoMember(19, IsRequired = false, Name=@"FlyModeUnlock", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int FlyModeUnlock
        {
            get { return _FlyModeUnlock; }
            set { _FlyModeUnlock = value; }
        }
        /// <summary>
        /// Holds fields read from the wire whose tags match no member here, so they are written
        /// back when the object is serialized again. It stays null until the library asks for it
        /// with createIfMissing true.
        /// </summary>
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Explicit interface implementation, reachable only through an IExtensible reference. With
        /// false it returns the current slot, possibly null; with true the library creates one and
        /// stores it through the ref argument.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    /// <summary>
    /// Container message whose only field is the repeated record list, so a whole table is stored
    /// and loaded as one message.
    /// </summary>
    [Serializable, ProtoContract(Name=@"GameConfigFile")]
    public class GameConfigFile : IExtensible
    {
        /// <summary>
        /// Readonly with no setter, so deserialization adds to this existing list; reading into an
        /// instance that already holds records appends rather than replaces. Each record becomes
        /// its own length-delimited tag 1 entry in list order, and an empty list writes nothing and
        /// reads back empty, not null.
        /// </summary>
        private readonly List<gamedef.GameConfigDefine> _Property = new List<gamedef.GameConfigDefine>();
        [ProtoMember(1, Name=@"Property", DataFormat = DataFormat.Default)]
        public List<gamedef.GameConfigDefine> Property
        {
            get { return _Property; }
        }

        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
            { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
