using System;
using tsf4g_msg_node;
using tsf4g_tdr_csharp;
using tsf4g_cs_MsgShield;
using tsf4g_cs_MsgData;
namespace AldeVex
{

/// <summary>
/// Flat record of one unlock rule: an ID, a description string, five numeric requirements and three
/// more strings, each string held in a fixed 128-byte array. pack and unpack share one layout with
/// length-prefixed strings, while load reads another with fixed 128-byte string slots, so bytes
/// produced by pack are laid out for unpack, not load.
/// </summary>
public class ResSysUnlock:tsf4g_csharp_interface  {
	public uint dwID;	/* ID,  index */
	/// <summary>
	/// Holds zero-terminated text; pack refuses it once 128 or more bytes come before the first
	/// zero, so at most 127 text bytes plus the terminator fit.
	/// </summary>
	public byte[] szDesc;	/* desc,  */
	public uint dwNeedLevel;	/* need level,  */
	public uint dwNeedTitle;	/* need title,  */
	public uint dwNeedFighter;	/* need fighter id,  */
	public uint dwNeedChapterN;	/* need pass normal chapter id,  */
	public uint dwNeedChapterH;	/* need pass hard chapter id,  */
	public byte[] szSystemIcon;	/* system icon,  */
	public byte[] szSystemName;	/* system name,  */
	public byte[] szSysCondDesc;	/* sys condition desc,  */

	/// <summary>
	/// Each string array starts as all zeros, so a freshly built record packs every string as an
	/// empty string with a stored length of 1, the terminator alone.
	/// </summary>
	public ResSysUnlock()
	{
		szDesc = (byte[])Array.CreateInstance(typeof(byte),	128);
		szSystemIcon = (byte[])Array.CreateInstance(typeof(byte),	128);
		szSystemName = (byte[])Array.CreateInstance(typeof(byte),	128);
		szSysCondDesc = (byte[])Array.CreateInstance(typeof(byte),	128);
	}

	/// <summary>
	/// Both version constants are 1, so the cutVer clamp in pack, unpack and load always settles on
	/// 1: a cutVer of 0 becomes 1, and so does 7.
	/// </summary>
	public static readonly uint BASEVERSION = (uint)(1);
	public static readonly uint CURRVERSION = (uint)(1);

	/// <summary>
	/// Returns success without touching any field; the arrays set up by the constructor are all the
	/// initialisation the record gets.
	/// </summary>
	public TdrError.ErrorType construct() 
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}

	/// <summary>
	/// Wraps the caller's array in a TdrWriteBuf limited to size bytes and runs the stream form of
	/// pack. buffer and usedSize are replaced only on success, so after an error usedSize keeps its
	/// old value. The guard rejects a null or empty array and a size beyond the array, such as size
	/// 300 with a 256-byte array.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
	{
		if (buffer == null || buffer.GetLength(0) == 0 || ((int)size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType ret = pack(ref destBuf,cutVer);
		if (ret == TdrError.ErrorType.TDR_NO_ERROR)
		{		
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return ret;
	}

	/// <summary>
	/// Writes the fields in declaration order and returns the first error from the buffer, so a
	/// failed call can leave a partly written record in destBuf. This order must stay the same as
	/// in unpack and load, because the data carries no field tags.
	/// </summary>
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) 
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		// A cutVer of 0 means current, and anything newer than this type knows is cut back to
		// CURRVERSION.
		if(0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
	 
		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		ret = destBuf.writeUInt32(dwID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		// gene number sizeinfo

		int size_of_tmp_5 = destBuf.getUsedSize();
		// The offset saved just above marks four bytes reserved here for the string's length. That
		// length is known only after the string is written, and the positioned writeUInt32 fills
		// it in afterwards.
		ret = destBuf.reserve(sizeof(uint));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		// Counting starts after the reserved prefix, so the stored length covers the text and its
		// terminator but not the four prefix bytes.
		int use_size_of_tmp_5 = destBuf.getUsedSize();
		int iCstrLen_szDesc = TdrTypeUtil.cstrlen(szDesc);
		// The limit leaves room for the terminator written next: 127 text bytes plus the zero give
		// a stored length of 128, the most unpack accepts into a 128-byte array.
		if (iCstrLen_szDesc >= 128) 
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		ret = destBuf.writeCString(szDesc, iCstrLen_szDesc);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		// unpack requires the last counted byte to be zero, so the terminator is written here
		// after the counted text bytes.
		ret = destBuf.writeUInt8(0);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		// Worked example: for the text "abc", three bytes and the zero follow the prefix, so 4 is
		// stored; an empty string stores 1.
		int used_size_of_tmp5 = destBuf.getUsedSize() - use_size_of_tmp_5;

		// Written at the saved offset rather than at the current end, which fills the slot
		// reserved before the string.
		ret = destBuf.writeUInt32((uint)used_size_of_tmp5, size_of_tmp_5);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		// The five requirement values follow as fixed 4-byte unsigned integers with no prefix, in
		// the same order that unpack and load read them.
		ret = destBuf.writeUInt32(dwNeedLevel);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = destBuf.writeUInt32(dwNeedTitle);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = destBuf.writeUInt32(dwNeedFighter);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = destBuf.writeUInt32(dwNeedChapterN);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = destBuf.writeUInt32(dwNeedChapterH);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		// gene number sizeinfo

		int size_of_tmp_10 = destBuf.getUsedSize();
		// The szDesc pattern of prefix, text, terminator and back-filled length repeats here for
		// szSystemIcon, then szSystemName, then szSysCondDesc.
		ret = destBuf.reserve(sizeof(uint));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		int use_size_of_tmp_10 = destBuf.getUsedSize();
		int iCstrLen_szSystemIcon = TdrTypeUtil.cstrlen(szSystemIcon);
		if (iCstrLen_szSystemIcon >= 128) 
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		ret = destBuf.writeCString(szSystemIcon, iCstrLen_szSystemIcon);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = destBuf.writeUInt8(0);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		int used_size_of_tmp10 = destBuf.getUsedSize() - use_size_of_tmp_10;

		ret = destBuf.writeUInt32((uint)used_size_of_tmp10, size_of_tmp_10);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		// gene number sizeinfo

		int size_of_tmp_15 = destBuf.getUsedSize();
		ret = destBuf.reserve(sizeof(uint));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		int use_size_of_tmp_15 = destBuf.getUsedSize();
		int iCstrLen_szSystemName = TdrTypeUtil.cstrlen(szSystemName);
		if (iCstrLen_szSystemName >= 128) 
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		ret = destBuf.writeCString(szSystemName, iCstrLen_szSystemName);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = destBuf.writeUInt8(0);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		int used_size_of_tmp15 = destBuf.getUsedSize() - use_size_of_tmp_15;

		ret = destBuf.writeUInt32((uint)used_size_of_tmp15, size_of_tmp_15);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		// gene number sizeinfo

		int size_of_tmp_20 = destBuf.getUsedSize();
		ret = destBuf.reserve(sizeof(uint));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		int use_size_of_tmp_20 = destBuf.getUsedSize();
		int iCstrLen_szSysCondDesc = TdrTypeUtil.cstrlen(szSysCondDesc);
		if (iCstrLen_szSysCondDesc >= 128) 
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		ret = destBuf.writeCString(szSysCondDesc, iCstrLen_szSysCondDesc);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = destBuf.writeUInt8(0);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		int used_size_of_tmp20 = destBuf.getUsedSize() - use_size_of_tmp_20;

		ret = destBuf.writeUInt32((uint)used_size_of_tmp20, size_of_tmp_20);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}


		// Reaching here means every write succeeded, so ret is TDR_NO_ERROR.
		return ret;
	}

	/// <summary>
	/// Wraps the array in a TdrReadBuf of size bytes and runs the stream unpack. Unlike pack,
	/// usedSize is set even when unpacking fails, and then it reports how far the reader got before
	/// the error.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
	{
		if (buffer == null || buffer.GetLength(0) == 0 || ((int)size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = unpack(ref srcBuf,cutVer);
		usedSize = srcBuf.getUsedSize();

		return ret;
	}


	/// <summary>
	/// Reads straight into this object's fields, so an error part-way leaves the earlier fields
	/// already overwritten and the later ones as they were. Before and after reading, each string
	/// is checked: its prefix must fit the remaining input and the 128-byte array and be at least
	/// 1, and the bytes read must end at their first zero.
	/// </summary>
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) 
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if(0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
	 
		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		ret = srcBuf.readUInt32(ref dwID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		uint iCstrLen_szDesc = 0;
		ret = srcBuf.readUInt32(ref iCstrLen_szDesc);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		// The prefix is checked against the remaining input before reading, so a corrupt length
		// such as 5000 fails with SHORT_BUF_FOR_READ instead of reading past the data.
		if (iCstrLen_szDesc > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}

		// A stored length of 129 or more cannot fit the 128-byte array; 128 itself is allowed.
		if ((int)iCstrLen_szDesc > szDesc.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

		// Length 0 is rejected because even an empty string carries its terminator and stores 1;
		// this also keeps the last-byte index used below in range.
		if (1 > iCstrLen_szDesc)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}

		ret = srcBuf.readCString(ref szDesc, (int)iCstrLen_szDesc);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		// The last byte read must be the terminator that pack writes.
		if (szDesc[iCstrLen_szDesc - 1] != (byte)0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		// cstrlen stops at the first zero, so an earlier zero fails here: with length 4 and the
		// bytes a, 0, c, 0, cstrlen gives 1, plus 1 makes 2, not 4.
		int iActualLen_szDesc = TdrTypeUtil.cstrlen(szDesc) + 1;
		if (iCstrLen_szDesc != iActualLen_szDesc)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		// The requirement values are taken as read, with no checks beyond the reader's own result.
		ret = srcBuf.readUInt32(ref dwNeedLevel);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readUInt32(ref dwNeedTitle);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readUInt32(ref dwNeedFighter);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readUInt32(ref dwNeedChapterN);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readUInt32(ref dwNeedChapterH);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		// The remaining three strings go through the same checks as szDesc, in pack's order.
		uint iCstrLen_szSystemIcon = 0;
		ret = srcBuf.readUInt32(ref iCstrLen_szSystemIcon);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		if (iCstrLen_szSystemIcon > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}

		if ((int)iCstrLen_szSystemIcon > szSystemIcon.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

		if (1 > iCstrLen_szSystemIcon)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}

		ret = srcBuf.readCString(ref szSystemIcon, (int)iCstrLen_szSystemIcon);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		if (szSystemIcon[iCstrLen_szSystemIcon - 1] != (byte)0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		int iActualLen_szSystemIcon = TdrTypeUtil.cstrlen(szSystemIcon) + 1;
		if (iCstrLen_szSystemIcon != iActualLen_szSystemIcon)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		uint iCstrLen_szSystemName = 0;
		ret = srcBuf.readUInt32(ref iCstrLen_szSystemName);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		if (iCstrLen_szSystemName > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}

		if ((int)iCstrLen_szSystemName > szSystemName.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

		if (1 > iCstrLen_szSystemName)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}

		ret = srcBuf.readCString(ref szSystemName, (int)iCstrLen_szSystemName);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		if (szSystemName[iCstrLen_szSystemName - 1] != (byte)0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		int iActualLen_szSystemName = TdrTypeUtil.cstrlen(szSystemName) + 1;
		if (iCstrLen_szSystemName != iActualLen_szSystemName)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		uint iCstrLen_szSysCondDesc = 0;
		ret = srcBuf.readUInt32(ref iCstrLen_szSysCondDesc);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		if (iCstrLen_szSysCondDesc > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}

		if ((int)iCstrLen_szSysCondDesc > szSysCondDesc.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

		if (1 > iCstrLen_szSysCondDesc)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}

		ret = srcBuf.readCString(ref szSysCondDesc, (int)iCstrLen_szSysCondDesc);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		if (szSysCondDesc[iCstrLen_szSysCondDesc - 1] != (byte)0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		int iActualLen_szSysCondDesc = TdrTypeUtil.cstrlen(szSysCondDesc) + 1;
		if (iCstrLen_szSysCondDesc != iActualLen_szSysCondDesc)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		return ret;
	}

	/// <summary>
	/// Same wrapper shape as unpack: usedSize reports the reader position whatever the result.
	/// </summary>
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
	{
		if (buffer == null || buffer.GetLength(0) == 0 || ((int)size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

		return ret;
	}

	/// <summary>
	/// Reads a fixed layout in which each string takes exactly 128 bytes with no length prefix and
	/// no terminator check; the numeric fields and their order match unpack. disableEndian is
	/// called on the caller's reader before any field is read, so every read below runs under that
	/// setting.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) 
	{
		srcBuf.disableEndian();
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		if(0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
	 
		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		ret = srcBuf.readUInt32(ref dwID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		// The full array size is read, whatever zero bytes the slot contains.
		int iCstrLen_szDesc = 128;
		ret = srcBuf.readCString(ref szDesc, iCstrLen_szDesc);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readUInt32(ref dwNeedLevel);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readUInt32(ref dwNeedTitle);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readUInt32(ref dwNeedFighter);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readUInt32(ref dwNeedChapterN);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = srcBuf.readUInt32(ref dwNeedChapterH);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		int iCstrLen_szSystemIcon = 128;
		ret = srcBuf.readCString(ref szSystemIcon, iCstrLen_szSystemIcon);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		int iCstrLen_szSystemName = 128;
		ret = srcBuf.readCString(ref szSystemName, iCstrLen_szSystemName);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		int iCstrLen_szSysCondDesc = 128;
		ret = srcBuf.readCString(ref szSysCondDesc, iCstrLen_szSysCondDesc);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		return ret;
	}

	/// <summary>
	/// Builds the text in a fresh TdrVisualBuf and returns its contents even when a field fails to
	/// print, so the string can be partial.
	/// </summary>
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) 
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType  ret = visualize(ref destBuf,indent,separator);
		buffer = destBuf.getVisualBuf();
		return ret;
	}


	/// <summary>
	/// Prints each field in declaration order, tagged with its bracketed name, and stops at the
	/// first error. Numbers use the "{0:d}" decimal format, and byte arrays go through printString.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) 
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
		"[dwID]" , "{0:d}", dwID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = TdrBufUtil.printString(ref destBuf, indent, separator, 
		"[szDesc]",  szDesc);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
		"[dwNeedLevel]" , "{0:d}", dwNeedLevel);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
		"[dwNeedTitle]" , "{0:d}", dwNeedTitle);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
		"[dwNeedFighter]" , "{0:d}", dwNeedFighter);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
		"[dwNeedChapterN]" , "{0:d}", dwNeedChapterN);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
		"[dwNeedChapterH]" , "{0:d}", dwNeedChapterH);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = TdrBufUtil.printString(ref destBuf, indent, separator, 
		"[szSystemIcon]",  szSystemIcon);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = TdrBufUtil.printString(ref destBuf, indent, separator, 
		"[szSystemName]",  szSystemName);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = TdrBufUtil.printString(ref destBuf, indent, separator, 
		"[szSysCondDesc]",  szSysCondDesc);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		return ret;

	}
	/// <summary>
	/// Rejects an empty array or a size larger than the array, then defers to the reader form.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) 
	{
		if (buffer.GetLength(0) == 0 || ((int)size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

		return ret;
	}

	/// <summary>
	/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched, since this
	/// record defines no size field to read.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) 
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

}	// public class ResSysUnlock
}	// namespace AldeVex
