/*
 * Describes one equipment item as a protobuf-net message with 17 fields: six strings, six repeated
 * int lists and five scalar ints, all read and written by tag number. The lists are read-only and
 * deserializing appends to them. EquipmentFile carries a list of these records as its repeated
 * field 1. Fields with tags no member declares are kept in the extension object.
 */
using ProtoBuf;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace gamedef
{
    [Serializable, ProtoContract(Name = @"EquipmentDefine")]
    public class EquipmentDefine : IExtensible
    {
        private string _ID = string.Empty;
        /// <summary>
        /// RoleID is a length-delimited string field, not the varint int that EquipDefine uses for
        /// its roleID.
        /// </summary>
        private string _RoleID = string.Empty;
        private string _Name = string.Empty;
        private string _Alias = string.Empty;
        private string _Desc = string.Empty;
        /// <summary>
        /// Each int list is written element by element as varints, and an empty list writes
        /// nothing. Reading adds to the existing list instead of replacing it. Merging a second
        /// message into the same instance places its entries after the first message's entries.
        /// </summary>
        private readonly List<int> _Equipslot = new List<int>();
        private readonly List<int> _Element = new List<int>();
        private readonly List<int> _SubType = new List<int>();
        private readonly List<int> _Skills = new List<int>();
        /// <summary>
        /// Star, StarStart, Level and LevelStart are plain ints with a default of 0. This class
        /// keeps no relation between each pair, and zero values are omitted when written.
        /// </summary>
        private int _Star;
        private int _StarStart;
        private int _Level;
        private int _LevelStart;
        /// <summary>
        /// Unlock and UnlockValue are separate lists on tags 14 and 15, each filled independently
        /// on read. Their lengths are whatever the data holds, and no link is kept between them.
        /// </summary>
        private readonly List<int> _Unlock = new List<int>();
        private readonly List<int> _UnlockValue = new List<int>();
        private string _UnlockDesc = string.Empty;
        private int _ResID;
        private IExtension extensionObject;

        /// <summary>
        /// String fields start empty and use DefaultValue(""). An empty value is therefore omitted
        /// on write, and an absent one reads back as empty, never null.
        /// </summary>
        [ProtoMember(1, IsRequired = false, Name = @"ID", DataFormat = DataFormat.Default), DefaultValue("")]
        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }

        [ProtoMember(2, IsRequired = false, Name = @"RoleID", DataFormat = DataFormat.Default), DefaultValue("")]
        public string RoleID
        {
            get { return _RoleID; }
            set { _RoleID = value; }
        }

        [ProtoMember(3, IsRequired = false, Name = @"Name", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }

        [ProtoMember(4, IsRequired = false, Name = @"Alias", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Alias
        {
            get { return _Alias; }
            set { _Alias = value; }
        }

        [ProtoMember(5, IsRequired = false, Name = @"Desc", DataFormat = DataFormat.Default), DefaultValue("")]
        public string Desc
        {
            get { return _Desc; }
            set { _Desc = value; }
        }

        [ProtoMember(6, Name = @"Equipslot", DataFormat = DataFormat.TwosComplement)]
        public List<int> Equipslot
        {
            get { return _Equipslot; }
        }

        [ProtoMember(7, Name = @"Element", DataFormat = DataFormat.TwosComplement)]
        public List<int> Element
        {
            get { return _Element; }
        }

        [ProtoMember(8, Name = @"SubType", DataFormat = DataFormat.TwosComplement)]
        public List<int> SubType
        {
            get { return _SubType; }
        }

        [ProtoMember(9, Name = @"Skills", DataFormat = DataFormat.TwosComplement)]
        public List<int> Skills
        {
            get { return _Skills; }
        }

        [ProtoMember(10, IsRequired = false, Name = @"Star", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int Star
        {
            get { return _Star; }
            set { _Star = value; }
        }

        [ProtoMember(11, IsRequired = false, Name = @"StarStart", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int StarStart
        {
            get { return _StarStart; }
            set { _StarStart = value; }
        }

        [ProtoMember(12, IsRequired = false, Name = @"Level", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }

        [ProtoMember(13, IsRequired = false, Name = @"LevelStart", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int LevelStart
        {
            get { return _LevelStart; }
            set { _LevelStart = value; }
        }

        [ProtoMember(14, Name = @"Unlock", DataFormat = DataFormat.TwosComplement)]
        public List<int> Unlock
        {
            get { return _Unlock; }
        }

        [ProtoMember(15, Name = @"UnlockValue", DataFormat = DataFormat.TwosComplement)]
        public List<int> UnlockValue
        {
            get { return _UnlockValue; }
        }

        [ProtoMember(16, IsRequired = false, Name = @"UnlockDesc", DataFormat = DataFormat.Default), DefaultValue("")]
        public string UnlockDesc
        {
            get { return _UnlockDesc; }
            set { _UnlockDesc = value; }
        }

        [ProtoMember(17, IsRequired = false, Name = @"ResID", DataFormat = DataFormat.TwosComplement), DefaultValue(default(int))]
        public int ResID
        {
            get { return _ResID; }
            set { _ResID = value; }
        }
        /// <summary>
        /// Lets protobuf-net keep unknown fields for this item, creating the store only when asked.
        /// Rewriting the record therefore keeps those fields.
        /// </summary>
        IExtension IExtensible.GetExtensionObject(bool createIfMissing)
        { return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
}
