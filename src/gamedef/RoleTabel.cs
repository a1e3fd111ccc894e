/*
 * Defines the protobuf-net contract for a table of RoleDefine rows, which RoleFile collects in
 * repeated field 1. Each row is keyed by a string ID and carries text fields, a list of skill
 * strings, and signed integer fields for types, elements, job, weapon type, star, level and unlock
 * settings. Field numbers are 1 and then 3 to 18, with 2 unused, so tags from 16 upward take two
 * bytes. Both lists are created together with their object and are only added to by decoding,
 * never replaced.
 */
#pragma warning disable 1591
#region Designer generated code

using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;

namespace gamedef
{
   
    [global::System.Serializable, ProtoContract(Name=@"RoleDefine")]
    public partial class RoleDefine : global::ProtoBuf.IExtensible
    {
        
        private string _ID = string.Empty;
        /// <summary>
        /// This ID is text, unlike the numeric IDs in the other tables, so "07" and "7" count as
        /// distinct IDs. An empty ID equals the default and is not written.
        /// </summary>
        [global::ProtoBuf.ProtoMember(1, IsRequired = false, Name=@"ID", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string ID
        {
            get { return _ID; }
            set { _ID = value; }
        }
        private string _Name = string.Empty;
        /// <summary>
        /// Field number 2 is not mapped. If a stream carries it, that data is kept in the extension
        /// object.
        /// </summary>
        [global::ProtoBuf.ProtoMember(3, IsRequired = false, Name=@"Name", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Name
        {
            get { return _Name; }
            set { _Name = value; }
        }
        private string _Alias = string.Empty;
        /// <summary>
        /// Alias, Desc and Dialog are separate length-delimited strings in fields 4 to 6. Each
        /// starts as string.Empty and is written only when it is not empty.
        /// </summary>
        [global::ProtoBuf.ProtoMember(4, IsRequired = false, Name=@"Alias", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Alias
        {
            get { return _Alias; }
            set { _Alias = value; }
        }
        private string _Desc = string.Empty;
        [global::ProtoBuf.ProtoMember(5, IsRequired = false, Name=@"Desc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Desc
        {
            get { return _Desc; }
            set { _Desc = value; }
        }
        private string _Dialog = string.Empty;
        [global::ProtoBuf.ProtoMember(6, IsRequired = false, Name=@"Dialog", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string Dialog
        {
            get { return _Dialog; }
            set { _Dialog = value; }
        }
        private int _Types;
        /// <summary>
        /// Types, Elements, Job and WeaponType are plain signed varints in fields 7 to 10. A value
        /// of 0 is not written, and a negative value takes ten payload bytes.
        /// </summary>
        [global::ProtoBuf.ProtoMember(7, IsRequired = false, Name=@"Types", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Types
        {
            get { return _Types; }
            set { _Types = value; }
        }
        private int _Elements;
        [global::ProtoBuf.ProtoMember(8, IsRequired = false, Name=@"Elements", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Elements
        {
            get { return _Elements; }
            set { _Elements = value; }
        }
        private int _Job;
        [global::ProtoBuf.ProtoMember(9, IsRequired = false, Name=@"Job", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Job
        {
            get { return _Job; }
            set { _Job = value; }
        }
        private int _WeaponType;
        [global::ProtoBuf.ProtoMember(10, IsRequired = false, Name=@"WeaponType", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int WeaponType
        {
            get { return _WeaponType; }
            set { _WeaponType = value; }
        }
        /// <summary>
        /// Skills is repeated string field 11. Each entry is written as its own element with tag
        /// byte 0x5A, in list order, because strings cannot be packed. An empty list writes
        /// nothing. Decoding appends to this readonly list, so decoding into a used instance adds
        /// skills after the old ones.
        /// </summary>
        private readonly global::System.Collections.Generic.List<string> _Skills = new global::System.Collections.Generic.List<string>();
        [global::ProtoBuf.ProtoMember(11, Name=@"Skills", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<string> Skills
        {
            get { return _Skills; }
        }
        
        private int _Star;
        [global::ProtoBuf.ProtoMember(12, IsRequired = false, Name=@"Star", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Star
        {
            get { return _Star; }
            set { _Star = value; }
        }
        private int _StarStart;
        /// <summary>
        /// Star and StarStart, like Level and LevelStart below, are separate fields. The type does
        /// not require the start value to be at most the other.
        /// </summary>
        [global::ProtoBuf.ProtoMember(13, IsRequired = false, Name=@"StarStart", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int StarStart
        {
            get { return _StarStart; }
            set { _StarStart = value; }
        }
        private int _Level;
        [global::ProtoBuf.ProtoMember(14, IsRequired = false, Name=@"Level", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Level
        {
            get { return _Level; }
            set { _Level = value; }
        }
        private int _LevelStart;
        [global::ProtoBuf.ProtoMember(15, IsRequired = false, Name=@"LevelStart", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int LevelStart
        {
            get { return _LevelStart; }
            set { _LevelStart = value; }
        }
        private int _Unlock;
        /// <summary>
        /// Field 16 is the first field whose tag needs two bytes: (16 &lt;&lt; 3) | 0 = 128,
        /// written as the varint 0x80 0x01.
        /// </summary>
        [global::ProtoBuf.ProtoMember(16, IsRequired = false, Name=@"Unlock", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int Unlock
        {
            get { return _Unlock; }
            set { _Unlock = value; }
        }
        private int _UnlockValue;
        /// <summary>
        /// UnlockValue is field 17 with tag bytes 0x88 0x01. A value of 0 is treated as the default
        /// and left out.
        /// </summary>
        [global::ProtoBuf.ProtoMember(17, IsRequired = false, Name=@"UnlockValue", DataFormat = global::ProtoBuf.DataFormat.TwosComplement)]
        [global::System.ComponentModel.DefaultValue(default(int))]
        public int UnlockValue
        {
            get { return _UnlockValue; }
            set { _UnlockValue = value; }
        }
        private string _UnlockDesc = string.Empty;
        /// <summary>
        /// Field 18 is length-delimited, so its tag is (18 &lt;&lt; 3) | 2 = 146, written as 0x92
        /// 0x01 before the length and the text.
        /// </summary>
        [global::ProtoBuf.ProtoMember(18, IsRequired = false, Name=@"UnlockDesc", DataFormat = global::ProtoBuf.DataFormat.Default)]
        [global::System.ComponentModel.DefaultValue("")]
        public string UnlockDesc
        {
            get { return _UnlockDesc; }
            set { _UnlockDesc = value; }
        }
        private ProtoBuf.IExtension extensionObject;
        /// <summary>
        /// Holds fields outside this contract, such as field 2. It is created only when
        /// GetExtensionObject is called with createIfMissing true.
        /// </summary>
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
    [global::System.Serializable, ProtoContract(Name=@"RoleFile")]
    public partial class RoleFile : global::ProtoBuf.IExtensible
    {
        /// <summary>
        /// Decoded RoleDefine rows are appended here in stream order. Rows with the same string ID
        /// are kept side by side rather than merged.
        /// </summary>
        private readonly global::System.Collections.Generic.List<RoleDefine> _Property = new global::System.Collections.Generic.List<RoleDefine>();
        [global::ProtoBuf.ProtoMember(1, Name=@"Property", DataFormat = global::ProtoBuf.DataFormat.Default)]
        public global::System.Collections.Generic.List<RoleDefine> Property
        {
            get { return _Property; }
        }
        
        private ProtoBuf.IExtension extensionObject;
        ProtoBuf.IExtension ProtoBuf.IExtensible.GetExtensionObject(bool createIfMissing)
        { return ProtoBuf.Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
    }
    
}
#pragma warning restore 1591
#endregion
