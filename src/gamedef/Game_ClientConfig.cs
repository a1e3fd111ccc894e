/*
 * Defines protobuf-net message contracts for client configuration tables. ClientConfig is the root
 * message and has one optional sub-message per table. Each *File type wraps a repeated Property
 * list of *Define rows. The numbers in ProtoMember are the wire tags, so renumbering a member or
 * changing its type stops existing data from reading correctly, while adding a member under a new
 * tag does not. Members whose value equals their DefaultValue are not written. Every class
 * implements IExtensible, so fields with unknown tags are kept in extensionObject and written back
 * out when the object is serialized again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using ProtoBuf;
			
namespace gamedef
{	
	/// <summary>
	/// Root message: each property holds a whole table, and an absent table leaves the property
	/// null, so readers must check for null before use.
	/// </summary>
	[Serializable, ProtoContract(Name=@"ClientConfig")]
	public class ClientConfig : IExtensible
	{
		private gamedef.TestFile _Test = null;
		/// <summary>
		/// DefaultValue(null) together with IsRequired = false means a missing sub-message is
		/// simply not written.
		/// </summary>
		[DefaultValue(null)]
		[ProtoMember(1, IsRequired = false, Name=@"Test", DataFormat = DataFormat.Default)]
		public gamedef.TestFile Test
		{
			get { return _Test; }
			set
			{
				_Test = value;
			}
		}

		private gamedef.ActorFile _Actor = null;
		[DefaultValue(null)]
		[ProtoMember(2, IsRequired = false, Name=@"Actor", DataFormat = DataFormat.Default)]
		public gamedef.ActorFile Actor
		{
			get { return _Actor; }
			set
			{
				_Actor = value;
			}
		}

		private gamedef.RoleLevelFile _RoleLevel = null;
		[DefaultValue(null)]
		[ProtoMember(3, IsRequired = false, Name=@"RoleLevel", DataFormat = DataFormat.Default)]
		public gamedef.RoleLevelFile RoleLevel
		{
			get { return _RoleLevel; }
			set
			{
				_RoleLevel = value;
			}
		}

		private gamedef.ItemFile _Item = null;
		[DefaultValue(null)]
		[ProtoMember(4, IsRequired = false, Name=@"Item", DataFormat = DataFormat.Default)]
		public gamedef.ItemFile Item
		{
			get { return _Item; }
			set
			{
				_Item = value;
			}
		}

		private gamedef.ShopFile _Shop = null;
		[DefaultValue(null)]
		[ProtoMember(5, IsRequired = false, Name=@"Shop", DataFormat = DataFormat.Default)]
		public gamedef.ShopFile Shop
		{
			get { return _Shop; }
			set
			{
				_Shop = value;
			}
		}

		private gamedef.PackageFile _Package = null;
		[DefaultValue(null)]
		[ProtoMember(6, IsRequired = false, Name=@"Package", DataFormat = DataFormat.Default)]
		public gamedef.PackageFile Package
		{
			get { return _Package; }
			set
			{
				_Package = value;
			}
		}

		private gamedef.GameConfigFile _GameConfig = null;
		[DefaultValue(null)]
		[ProtoMember(7, IsRequired = false, Name=@"GameConfig", DataFormat = DataFormat.Default)]
		public gamedef.GameConfigFile GameConfig
		{
			get { return _GameConfig; }
			set
			{
				_GameConfig = value;
			}
		}

		private gamedef.EquipLevelFile _EquipLevel = null;
		[DefaultValue(null)]
		[ProtoMember(8, IsRequired = false, Name=@"EquipLevel", DataFormat = DataFormat.Default)]
		public gamedef.EquipLevelFile EquipLevel
		{
			get { return _EquipLevel; }
			set
			{
				_EquipLevel = value;
			}
		}

		private gamedef.SkillFile _Skill = null;
		[DefaultValue(null)]
		[ProtoMember(9, IsRequired = false, Name=@"Skill", DataFormat = DataFormat.Default)]
		public gamedef.SkillFile Skill
		{
			get { return _Skill; }
			set
			{
				_Skill = value;
			}
		}

		private gamedef.EquipFile _Equip = null;
		[DefaultValue(null)]
		[ProtoMember(10, IsRequired = false, Name=@"Equip", DataFormat = DataFormat.Default)]
		public gamedef.EquipFile Equip
		{
			get { return _Equip; }
			set
			{
				_Equip = value;
			}
		}

		/// <summary>
		/// The wire name keeps the spelling "SKillLevel"; the tag is what identifies the field in
		/// binary data.
		/// </summary>
		private gamedef.SkillLevelFile _SKillLevel = null;
		[DefaultValue(null)]
		[ProtoMember(11, IsRequired = false, Name=@"SKillLevel", DataFormat = DataFormat.Default)]
		public gamedef.SkillLevelFile SKillLevel
		{
			get { return _SKillLevel; }
			set
			{
				_SKillLevel = value;
			}
		}

		private gamedef.TaskMainFile _TaskMain = null;
		[DefaultValue(null)]
		[ProtoMember(12, IsRequired = false, Name=@"TaskMain", DataFormat = DataFormat.Default)]
		public gamedef.TaskMainFile TaskMain
		{
			get { return _TaskMain; }
			set
			{
				_TaskMain = value;
			}
		}

		private gamedef.RankFile _Rank = null;
		[DefaultValue(null)]
		[ProtoMember(13, IsRequired = false, Name=@"Rank", DataFormat = DataFormat.Default)]
		public gamedef.RankFile Rank
		{
			get { return _Rank; }
			set
			{
				_Rank = value;
			}
		}

		private gamedef.LevelFile _Level = null;
		[DefaultValue(null)]
		[ProtoMember(14, IsRequired = false, Name=@"Level", DataFormat = DataFormat.Default)]
		public gamedef.LevelFile Level
		{
			get { return _Level; }
			set
			{
				_Level = value;
			}
		}

		private gamedef.LuckDrawFile _LuckDraw = null;
		[DefaultValue(null)]
		[ProtoMember(15, IsRequired = false, Name=@"LuckDraw", DataFormat = DataFormat.Default)]
		public gamedef.LuckDrawFile LuckDraw
		{
			get { return _LuckDraw; }
			set
			{
				_LuckDraw = value;
			}
		}

		private gamedef.NewGuideFile _NewGuide = null;
		[DefaultValue(null)]
		[ProtoMember(16, IsRequired = false, Name=@"NewGuide", DataFormat = DataFormat.Default)]
		public gamedef.NewGuideFile NewGuide
		{
			get { return _NewGuide; }
			set
			{
				_NewGuide = value;
			}
		}
		/// <summary>
		/// Storage for unknown fields, created lazily by Extensible.GetExtensionObject when
		/// createIfMissing is true.
		/// </summary>
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// One row of the TaskMain table, carried in TaskMainFile.Property.
	/// </summary>
	[Serializable, ProtoContract(Name=@"TaskMainDefine")]
	public class TaskMainDefine : IExtensible
	{
		private int _ID = default(int);
		/// <summary>
		/// TwosComplement encodes the int as a plain varint, so a negative value takes ten bytes on
		/// the wire.
		/// </summary>
		[DefaultValue(default(int))]
		[ProtoMember(1, IsRequired = false, Name=@"ID", DataFormat = DataFormat.TwosComplement)]
		public int ID
		{
			get { return _ID; }
			set
			{
				_ID = value;
			}
		}

		/// <summary>
		/// An absent string reads back as "" rather than null, and an empty string is not written.
		/// </summary>
		private string _Title = "";
		[DefaultValue("")]
		[ProtoMember(2, IsRequired = false, Name=@"Title", DataFormat = DataFormat.Default)]
		public string Title
		{
			get { return _Title; }
			set
			{
				_Title = value;
			}
		}

		private string _Des = "";
		[DefaultValue("")]
		[ProtoMember(3, IsRequired = false, Name=@"Des", DataFormat = DataFormat.Default)]
		public string Des
		{
			get { return _Des; }
			set
			{
				_Des = value;
			}
		}

		private int _LinkID = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(4, IsRequired = false, Name=@"LinkID", DataFormat = DataFormat.TwosComplement)]
		public int LinkID
		{
			get { return _LinkID; }
			set
			{
				_LinkID = value;
			}
		}

		private int _Count = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(5, IsRequired = false, Name=@"Count", DataFormat = DataFormat.TwosComplement)]
		public int Count
		{
			get { return _Count; }
			set
			{
				_Count = value;
			}
		}

		private string _Target = "";
		[DefaultValue("")]
		[ProtoMember(6, IsRequired = false, Name=@"Target", DataFormat = DataFormat.Default)]
		public string Target
		{
			get { return _Target; }
			set
			{
				_Target = value;
			}
		}

		/// <summary>
		/// Unsigned, so no negative values; still written as a varint.
		/// </summary>
		private uint _LinkLevelID = default(uint);
		[DefaultValue(default(uint))]
		[ProtoMember(7, IsRequired = false, Name=@"LinkLevelID", DataFormat = DataFormat.TwosComplement)]
		public uint LinkLevelID
		{
			get { return _LinkLevelID; }
			set
			{
				_LinkLevelID = value;
			}
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name=@"TaskMainFile")]
	public class TaskMainFile : IExtensible
	{
		/// <summary>
		/// The list is readonly and has no setter; deserialization adds rows to this existing list,
		/// and an empty list writes nothing.
		/// </summary>
		private readonly List<gamedef.TaskMainDefine> _Property = new List<gamedef.TaskMainDefine>();
		[ProtoMember(1, Name=@"Property", DataFormat = DataFormat.Default)]
		public List<gamedef.TaskMainDefine> Property
		{
			get { return _Property; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	[Serializable, ProtoContract(Name=@"TestDefine")]
	public class TestDefine : IExtensible
	{
		private uint _ID = default(uint);
		[DefaultValue(default(uint))]
		[ProtoMember(1, IsRequired = false, Name=@"ID", DataFormat = DataFormat.TwosComplement)]
		public uint ID
		{
			get { return _ID; }
			set
			{
				_ID = value;
			}
		}

		/// <summary>
		/// A repeated field: each string is a separate entry under tag 2, and the list has no
		/// DefaultValue because it is never null.
		/// </summary>
		private readonly List<string> _Desc = new List<string>();
		[ProtoMember(2, Name=@"Desc", DataFormat = DataFormat.Default)]
		public List<string> Desc
		{
			get { return _Desc; }
		}

		private int _Number = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(3, IsRequired = false, Name=@"Number", DataFormat = DataFormat.TwosComplement)]
		public int Number
		{
			get { return _Number; }
			set
			{
				_Number = value;
			}
		}

		private float _Price = default(float);
		/// <summary>
		/// FixedSize writes the float as four bytes regardless of its value.
		/// </summary>
		[DefaultValue(default(float))]
		[ProtoMember(4, IsRequired = false, Name=@"Price", DataFormat = DataFormat.FixedSize)]
		public float Price
		{
			get { return _Price; }
			set
			{
				_Price = value;
			}
		}

		private bool _isOpen = false;
		/// <summary>
		/// false is the default, so only true is written.
		/// </summary>
		[DefaultValue(false)]
		[ProtoMember(5, IsRequired = false, Name=@"isOpen", DataFormat = DataFormat.Default)]
		public bool isOpen
		{
			get { return _isOpen; }
			set
			{
				_isOpen = value;
			}
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	[Serializable, ProtoContract(Name=@"TestFile")]
	public class TestFile : IExtensible
	{
		private readonly List<gamedef.TestDefine> _Property = new List<gamedef.TestDefine>();
		[ProtoMember(1, Name=@"Property", DataFormat = DataFormat.Default)]
		public List<gamedef.TestDefine> Property
		{
			get { return _Property; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Tags jump from 1 to 3; data carrying tag 2 is not mapped to a property and ends up in
	/// extensionObject.
	/// </summary>
	[Serializable, ProtoContract(Name=@"TutorialDefine")]
	public class TutorialDefine : IExtensible
	{
		private uint _ID = default(uint);
		[DefaultValue(default(uint))]
		[ProtoMember(1, IsRequired = false, Name=@"ID", DataFormat = DataFormat.TwosComplement)]
		public uint ID
		{
			get { return _ID; }
			set
			{
				_ID = value;
			}
		}

		private int _Hp = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(3, IsRequired = false, Name=@"Hp", DataFormat = DataFormat.TwosComplement)]
		public int Hp
		{
			get { return _Hp; }
			set
			{
				_Hp = value;
			}
		}

		private int _GongJiLi = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(4, IsRequired = false, Name=@"GongJiLi", DataFormat = DataFormat.TwosComplement)]
		public int GongJiLi
		{
			get { return _GongJiLi; }
			set
			{
				_GongJiLi = value;
			}
		}

		private int _FangYuLi = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(5, IsRequired = false, Name=@"FangYuLi", DataFormat = DataFormat.TwosComplement)]
		public int FangYuLi
		{
			get { return _FangYuLi; }
			set
			{
				_FangYuLi = value;
			}
		}

		private int _BaoJI = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(6, IsRequired = false, Name=@"BaoJI", DataFormat = DataFormat.TwosComplement)]
		public int BaoJI
		{
			get { return _BaoJI; }
			set
			{
				_BaoJI = value;
			}
		}

		private int _Xxxx = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(7, IsRequired = false, Name=@"Xxxx", DataFormat = DataFormat.TwosComplement)]
		public int Xxxx
		{
			get { return _Xxxx; }
			set
			{
				_Xxxx = value;
			}
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Wraps the repeated list of TutorialDefine rows under tag 1.
	/// </summary>
	[Serializable, ProtoContract(Name=@"TutorialFile")]
	public class TutorialFile : IExtensible
	{
		private readonly List<gamedef.TutorialDefine> _Property = new List<gamedef.TutorialDefine>();
		[ProtoMember(1, Name=@"Property", DataFormat = DataFormat.Default)]
		public List<gamedef.TutorialDefine> Property
		{
			get { return _Property; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

	/// <summary>
	/// Uses the same tags and types as TutorialDefine, so bytes written by one can be read as the
	/// other.
	/// </summary>
	[Serializable, ProtoContract(Name=@"XxxxxDefine")]
	public class XxxxxDefine : IExtensible
	{
		private uint _ID = default(uint);
		[DefaultValue(default(uint))]
		[ProtoMember(1, IsRequired = false, Name=@"ID", DataFormat = DataFormat.TwosComplement)]
		public uint ID
		{
			get { return _ID; }
			set
			{
				_ID = value;
			}
		}

		private int _Hp = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(3, IsRequired = false, Name=@"Hp", DataFormat = DataFormat.TwosComplement)]
		public int Hp
		{
			get { return _Hp; }
			set
			{
				_Hp = value;
			}
		}

		private int _GongJiLi = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(4, IsRequired = false, Name=@"GongJiLi", DataFormat = DataFormat.TwosComplement)]
		public int GongJiLi
		{
			get { return _GongJiLi; }
			set
			{
				_GongJiLi = value;
			}
		}

		private int _FangYuLi = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(5, IsRequired = false, Name=@"FangYuLi", DataFormat = DataFormat.TwosComplement)]
		public int FangYuLi
		{
			get { return _FangYuLi; }
			set
			{
				_FangYuLi = value;
			}
		}

		private int _BaoJI = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(6, IsRequired = false, Name=@"BaoJI", DataFormat = DataFormat.TwosComplement)]
		public int BaoJI
		{
			get { return _BaoJI; }
			set
			{
				_BaoJI = value;
			}
		}

		private int _Xxxx = default(int);
		[DefaultValue(default(int))]
		[ProtoMember(7, IsRequired = false, Name=@"Xxxx", DataFormat = DataFormat.TwosComplement)]
		public int Xxxx
		{
			get { return _Xxxx; }
			set
			{
				_Xxxx = value;
			}
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}
	
	/// <summary>
	/// Wraps the repeated list of XxxxxDefine rows under tag 1, following the same pattern as the
	/// other *File types.
	/// </summary>
	[Serializable, ProtoContract(Name=@"XxxxxFile")]
	public class XxxxxFile : IExtensible
	{
		private readonly List<gamedef.XxxxxDefine> _Property = new List<gamedef.XxxxxDefine>();
		[ProtoMember(1, Name=@"Property", DataFormat = DataFormat.Default)]
		public List<gamedef.XxxxxDefine> Property
		{
			get { return _Property; }
		}
		private IExtension extensionObject;
		IExtension IExtensible.GetExtensionObject(bool createIfMissing)
		{ return Extensible.GetExtensionObject(ref extensionObject, createIfMissing); }
	}

}
