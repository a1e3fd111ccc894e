/*
 * Serialises a tip record, made of a signed item ID and two zero-terminated strings in 128-byte
 * arrays, to and from TDR buffers. pack writes the ID as a signed 4-byte integer and then each
 * string behind a 4-byte length prefix that counts its terminator, and unpack reads the same
 * layout back, checking each prefix. load instead expects fixed 128-byte string slots with no
 * prefix, a layout different from pack's output. visualize renders the fields as text, and
 * getSizeInfo only reports that no size field exists.
 */
using System;
using tsf4g_msg_node;
using tsf4g_tdr_csharp;
using tsf4g_cs_MsgShield;
using tsf4g_cs_MsgData;
namespace AldeVex
{

public class ResTips:tsf4g_csharp_interface  {
	public int iItemID;	/* ID,  index */
	/// <summary>
	/// Zero-terminated text in a 128-byte array; the constructor leaves it all zeros, which packs
	/// as an empty string with stored length 1.
	/// </summary>
	public byte[] szIconName;	/* icon name,  */
	public byte[] szDesc;	/* desc,  */

	public ResTips()
	{
		szIconName = (byte[])Array.CreateInstance(typeof(byte),	128);
		szDesc = (byte[])Array.CreateInstance(typeof(byte),	128);
	}

	/// <summary>
	/// With both constants at 1, every cutVer passed in becomes 1 after the clamp, so the version
	/// never changes what is written or read.
	/// </summary>
	public static readonly uint BASEVERSION = (uint)(1);
	public static readonly uint CURRVERSION = (uint)(1);

	public TdrError.ErrorType construct() 
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}

	/// <summary>
	/// Array wrapper around the stream pack; buffer and usedSize change only when packing succeeds.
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
	/// The order iItemID, szIconName, szDesc must match unpack and load, because the data carries
	/// no field tags.
	/// </summary>
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) 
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

		// The ID is signed, written with writeInt32 and read back with readInt32 in unpack and
		// load.
		ret = destBuf.writeInt32(iItemID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		// gene number sizeinfo

		int size_of_tmp_5 = destBuf.getUsedSize();
		// Four bytes are held back for the icon name's length. The offset saved above lets the
		// positioned writeUInt32 fill them once the string and its terminator are written.
		ret = destBuf.reserve(sizeof(uint));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		int use_size_of_tmp_5 = destBuf.getUsedSize();
		int iCstrLen_szIconName = TdrTypeUtil.cstrlen(szIconName);
		// 127 text bytes is the most allowed; with the terminator that stores 128, the limit
		// unpack enforces for the 128-byte array.
		if (iCstrLen_szIconName >= 128) 
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		ret = destBuf.writeCString(szIconName, iCstrLen_szIconName);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = destBuf.writeUInt8(0);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		// Example: an icon name of "gem" gives 3 bytes plus the zero, so 4 is stored.
		int used_size_of_tmp5 = destBuf.getUsedSize() - use_size_of_tmp_5;

		ret = destBuf.writeUInt32((uint)used_size_of_tmp5, size_of_tmp_5);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		// gene number sizeinfo

		int size_of_tmp_10 = destBuf.getUsedSize();
		ret = destBuf.reserve(sizeof(uint));
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		int use_size_of_tmp_10 = destBuf.getUsedSize();
		int iCstrLen_szDesc = TdrTypeUtil.cstrlen(szDesc);
		if (iCstrLen_szDesc >= 128) 
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		ret = destBuf.writeCString(szDesc, iCstrLen_szDesc);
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


		// ret is TDR_NO_ERROR here; any failure returned earlier, possibly after part of the
		// record was written.
		return ret;
	}

	/// <summary>
	/// usedSize is filled in even on failure, showing where reading stopped.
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
	/// Reads into the fields as it goes, so a failure on szDesc leaves iItemID and szIconName
	/// already replaced.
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

		ret = srcBuf.readInt32(ref iItemID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		uint iCstrLen_szIconName = 0;
		ret = srcBuf.readUInt32(ref iCstrLen_szIconName);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		// Before any string bytes are read, the prefix must fit the remaining input, then fit the
		// 128-byte array, then be at least 1.
		if (iCstrLen_szIconName > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}

		if ((int)iCstrLen_szIconName > szIconName.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

		if (1 > iCstrLen_szIconName)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}

		ret = srcBuf.readCString(ref szIconName, (int)iCstrLen_szIconName);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		// Both checks are needed: stored length 5 with the bytes a, b, 0, d, 0 ends in zero, but
		// cstrlen gives 2, plus 1 makes 3, not 5, so it fails the second test.
		if (szIconName[iCstrLen_szIconName - 1] != (byte)0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		int iActualLen_szIconName = TdrTypeUtil.cstrlen(szIconName) + 1;
		if (iCstrLen_szIconName != iActualLen_szIconName)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		uint iCstrLen_szDesc = 0;
		ret = srcBuf.readUInt32(ref iCstrLen_szDesc);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		if (iCstrLen_szDesc > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}

		if ((int)iCstrLen_szDesc > szDesc.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

		if (1 > iCstrLen_szDesc)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}

		ret = srcBuf.readCString(ref szDesc, (int)iCstrLen_szDesc);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		if (szDesc[iCstrLen_szDesc - 1] != (byte)0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		int iActualLen_szDesc = TdrTypeUtil.cstrlen(szDesc) + 1;
		if (iCstrLen_szDesc != iActualLen_szDesc)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		return ret;
	}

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
	/// Reads the ID and then two fixed 128-byte string slots, with no length prefixes or terminator
	/// checks; disableEndian is called on the reader before anything is read.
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

		ret = srcBuf.readInt32(ref iItemID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		int iCstrLen_szIconName = 128;
		ret = srcBuf.readCString(ref szIconName, iCstrLen_szIconName);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}
		int iCstrLen_szDesc = 128;
		ret = srcBuf.readCString(ref szDesc, iCstrLen_szDesc);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		return ret;
	}

	/// <summary>
	/// The returned string holds whatever was printed, even if a later field failed.
	/// </summary>
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) 
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType  ret = visualize(ref destBuf,indent,separator);
		buffer = destBuf.getVisualBuf();
		return ret;
	}


	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) 
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
		"[iItemID]" , "{0:d}", iItemID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return ret;
		}

		ret = TdrBufUtil.printString(ref destBuf, indent, separator, 
		"[szIconName]",  szIconName);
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

		return ret;

	}
	/// <summary>
	/// Rejects an empty array or a size larger than it, then defers to the reader form.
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
	/// Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO without setting sizeInfo.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) 
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

}	// public class ResTips
}	// namespace AldeVex
