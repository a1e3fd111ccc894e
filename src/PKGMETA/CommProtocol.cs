/*
 * Defines two message types, DT_BANLANCE_COMMON and CS_PKG_SYNC_DIAMOND_REQ, that turn themselves
 * into bytes, read themselves back, and print themselves through the tsf4g_tdr_csharp buffer
 * classes. Each byte-array overload checks the array, wraps it in a TdrWriteBuf, TdrReadBuf or
 * TdrVisualBuf, and hands off to the overload that takes that buffer. pack and unpack handle
 * fields in one fixed order, so the two must change together. pack writes each string after a
 * 4-byte length that is filled in once the string is written. load reads a fixed layout with
 * endian handling disabled: it reads all 250 list entries and each string at its full capacity.
 */
using System;
using tsf4g_tdr_csharp;

namespace PKGMETA
{
/// <summary>
/// The field order used in pack, unpack and load is the byte layout of this struct; reordering
/// fields in any one of them breaks compatibility with the others.
/// </summary>
public class DT_BANLANCE_COMMON : tsf4g_csharp_interface
{
	public Int32 iErrno;
	public Int32 iMsgid;
	public DT_ITEM stItem;
	/// <summary>
	/// Number of astCommonList entries that are in use; pack, unpack and visualize reject values
	/// above 250.
	/// </summary>
	public byte bItemNum;
	/// <summary>
	/// Always 250 preallocated entries; only the first bItemNum count in pack, unpack and
	/// visualize.
	/// </summary>
	public DT_COMMON[] astCommonList;
	public DT_ENV_BLOB stEnvBlob;
	/// <summary>
	/// Zero-terminated byte string with a capacity of 256 bytes, so it holds at most 255 characters
	/// plus the terminator.
	/// </summary>
	public byte[] szOpenid;
	public UInt32 dwBanlanceNum;
	public byte[] szUserName;
	/// <summary>
	/// Zero-terminated byte string with a capacity of 32 bytes, so it holds at most 31 characters.
	/// </summary>
	public byte[] szAppPf;

	/// <summary>
	/// Allocates every nested struct, all 250 list entries and each string array up front, so
	/// unpack and load can fill them in place; unpack checks lengths against these array sizes and
	/// load reads exactly these sizes.
	/// </summary>
	public DT_BANLANCE_COMMON()
	{
		stItem = new DT_ITEM();
		astCommonList = new DT_COMMON[250];
		for( int i=0; i<250; i++ )
		{
			astCommonList[i] = new DT_COMMON();
		}
		stEnvBlob = new DT_ENV_BLOB();
		szOpenid = new byte[256];
		szUserName = new byte[256];
		szAppPf = new byte[32];
	}

	public static readonly UInt32 BASEVERSION = (UInt32)1;
	public static readonly UInt32 CURRVERSION = (UInt32)1;
	/// <summary>
	/// Does no work and always reports success; fields keep the values the constructor gave them.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}
	/// <summary>
	/// On success, buffer is reassigned from destBuf and usedSize receives the number of bytes
	/// written; on failure, neither is updated.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer )
	{
		// Only the first size bytes of buffer are used, so size may be smaller than the array but
		// not larger.
		if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType ret = pack(ref destBuf, cutVer);
		if( ret == TdrError.ErrorType.TDR_NO_ERROR ) 
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return ret;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


		// This struct has only version 1, so a cutVer of 0 or above 1 is replaced by 1; for
		// example, cutVer 5 packs as version 1.
		if( cutVer == 0 || cutVer > 1 )
		{
			cutVer = 1;
		}

		if( cutVer < 1 )
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		ret = destBuf.writeInt32(this.iErrno);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		ret = destBuf.writeInt32(this.iMsgid);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}



		// Nested structs get the same cutVer, so the whole message is written at one version.
		ret = this.stItem.pack(ref destBuf, cutVer);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		// The count byte is written before it is range-checked, so a failing call can leave
		// partial output in destBuf; callers should not use the buffer after an error.
		ret = destBuf.writeUInt8(this.bItemNum);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		if( this.bItemNum > 250 )
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		{
			int i;
			// Only the used entries go on the wire; with bItemNum 3, entries 0 to 2 are packed and
			// entries 3 to 249 are ignored.
			for( i=0; i<this.bItemNum; ++i )
			{
				ret = this.astCommonList[i].pack(ref destBuf, cutVer);
				if( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
		}


		ret = this.stEnvBlob.pack(ref destBuf, cutVer);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		// Remembers where the 4-byte length prefix goes and reserves it, writes the string and its
		// terminator, then writes the byte count back at the saved offset. For "abc", 3 bytes plus
		// a zero are written, so the prefix is 4.
		int destBufsizeOfopenidOffset = destBuf.getUsedSize();
		ret = destBuf.reserve(4);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		int destBufsizeOfopenidCurPos = destBuf.getUsedSize();
		int szopenidSize = 0;
		szopenidSize = TdrTypeUtil.cstrlen(this.szOpenid);
		// The terminator must also fit within the 256-byte capacity, so 255 is the longest length
		// accepted.
		if( szopenidSize >= 256 )
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		ret = destBuf.writeCString(this.szOpenid, szopenidSize);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		// The terminating zero is written explicitly because writeCString is given the length
		// without it.
		ret = destBuf.writeUInt8(0);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		// Measured from just after the reserved prefix, so the stored count excludes the prefix's
		// own 4 bytes but includes the terminator.
		int destBufsizeOfopenidUsedSize = destBuf.getUsedSize() - destBufsizeOfopenidCurPos;
		ret = destBuf.writeUInt32((UInt32)destBufsizeOfopenidUsedSize, destBufsizeOfopenidOffset);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		// dwBanlanceNum sits between the open-id string and the user name, and unpack reads it at
		// the same point.
		ret = destBuf.writeUInt32(this.dwBanlanceNum);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		// Same length-prefix scheme as for szOpenid, with a 256-byte capacity.
		int destBufsizeOfUserNameOffset = destBuf.getUsedSize();
		ret = destBuf.reserve(4);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		int destBufsizeOfUserNameCurPos = destBuf.getUsedSize();
		int szUserNameSize = 0;
		szUserNameSize = TdrTypeUtil.cstrlen(this.szUserName);
		if( szUserNameSize >= 256 )
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		ret = destBuf.writeCString(this.szUserName, szUserNameSize);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		ret = destBuf.writeUInt8(0);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		int destBufsizeOfUserNameUsedSize = destBuf.getUsedSize() - destBufsizeOfUserNameCurPos;
		ret = destBuf.writeUInt32((UInt32)destBufsizeOfUserNameUsedSize, destBufsizeOfUserNameOffset);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		int destBufsizeOfAppPfOffset = destBuf.getUsedSize();
		ret = destBuf.reserve(4);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		int destBufsizeOfAppPfCurPos = destBuf.getUsedSize();
		int szAppPfSize = 0;
		szAppPfSize = TdrTypeUtil.cstrlen(this.szAppPf);
		// The capacity here is 32, so at most 31 characters pass and the stored prefix is at most
		// 32.
		if( szAppPfSize >= 32 )
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		ret = destBuf.writeCString(this.szAppPf, szAppPfSize);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		ret = destBuf.writeUInt8(0);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		int destBufsizeOfAppPfUsedSize = destBuf.getUsedSize() - destBufsizeOfAppPfCurPos;
		ret = destBuf.writeUInt32((UInt32)destBufsizeOfAppPfUsedSize, destBufsizeOfAppPfOffset);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// usedSize is set even when unpack fails, so it then shows how far reading got before the
	/// error.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer )
	{
		if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

		return ret;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


		if( cutVer == 0 || cutVer > 1 )
		{
			cutVer = 1;
		}

		if( cutVer < 1 )
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// Reads fields in exactly the order pack writes them; any change there must be mirrored
		// here.
		ret = srcBuf.readInt32(ref this.iErrno);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iMsgid);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}



		ret = this.stItem.unpack(ref srcBuf, cutVer);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		ret = srcBuf.readUInt8(ref this.bItemNum);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		// bItemNum has already been overwritten when this check fails, so on this error it holds
		// the out-of-range value.
		if( this.bItemNum > 250 )
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		{
			int i;
			// Only the first bItemNum entries are overwritten; later entries keep whatever they
			// held before.
			for( i=0; i<this.bItemNum; ++i )
			{
				ret = this.astCommonList[i].unpack(ref srcBuf, cutVer);
				if( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
		}


		ret = this.stEnvBlob.unpack(ref srcBuf, cutVer);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		// The length prefix must fit in the bytes left, must not exceed the 256-byte array, and
		// must be at least 1 to cover the terminator. Exactly that many bytes are then read.
		UInt32 cstruseSizeOfopenidOccurs = (Int32)0;
		ret = srcBuf.readUInt32(ref cstruseSizeOfopenidOccurs);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		if( cstruseSizeOfopenidOccurs > srcBuf.getLeftSize() )
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}

		if( cstruseSizeOfopenidOccurs > this.szOpenid.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

		if( cstruseSizeOfopenidOccurs < 1 )
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}


		ret = srcBuf.readCString(ref this.szOpenid, (int)cstruseSizeOfopenidOccurs);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		// The last byte read must be zero, and the first zero must be that last byte. "abc\0" with
		// prefix 4 passes; "ab\0\0" with prefix 4 gives cstrlen+1 = 3 and fails with a length
		// conflict.
		if( this.szOpenid[cstruseSizeOfopenidOccurs-1] != 0 )
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		int cstrlenOfhosenid = TdrTypeUtil.cstrlen(this.szOpenid) + 1 ;
		if( cstruseSizeOfopenidOccurs != cstrlenOfhosenid )
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		// Read between the two strings to match the order pack writes.
		ret = srcBuf.readUInt32(ref this.dwBanlanceNum);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		// Same prefix checks as for szOpenid, against the 256-byte user-name array.
		UInt32 cstruseSizeOfUserNameOccurs = (Int32)0;
		ret = srcBuf.readUInt32(ref cstruseSizeOfUserNameOccurs);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		if( cstruseSizeOfUserNameOccurs > srcBuf.getLeftSize() )
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}

		if( cstruseSizeOfUserNameOccurs > this.szUserName.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

		if( cstruseSizeOfUserNameOccurs < 1 )
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}


		ret = srcBuf.readCString(ref this.szUserName, (int)cstruseSizeOfUserNameOccurs);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		if( this.szUserName[cstruseSizeOfUserNameOccurs-1] != 0 )
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		int cstrlenOfhoserName = TdrTypeUtil.cstrlen(this.szUserName) + 1 ;
		if( cstruseSizeOfUserNameOccurs != cstrlenOfhoserName )
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}

		// Same prefix checks, against the 32-byte szAppPf array.
		UInt32 cstruseSizeOfAppPfOccurs = (Int32)0;
		ret = srcBuf.readUInt32(ref cstruseSizeOfAppPfOccurs);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		if( cstruseSizeOfAppPfOccurs > srcBuf.getLeftSize() )
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}

		if( cstruseSizeOfAppPfOccurs > this.szAppPf.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}

		if( cstruseSizeOfAppPfOccurs < 1 )
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}


		ret = srcBuf.readCString(ref this.szAppPf, (int)cstruseSizeOfAppPfOccurs);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		if( this.szAppPf[cstruseSizeOfAppPfOccurs-1] != 0 )
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		int cstrlenOfoAppPf = TdrTypeUtil.cstrlen(this.szAppPf) + 1 ;
		if( cstruseSizeOfAppPfOccurs != cstrlenOfoAppPf )
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		return ret;
	}

	/// <summary>
	/// Same wrapper as unpack's; usedSize is set whether or not load succeeds.
	/// </summary>
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer )
	{
		if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType ret = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

		return ret;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
	{
		// Called before any read, so the top-level fields below are read with endian handling
		// disabled.
		srcBuf.disableEndian();

		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


		if( cutVer == 0 || cutVer > 1 )
		{
			cutVer = 1;
		}

		if( cutVer < 1 )
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		ret = srcBuf.readInt32(ref this.iErrno);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		ret = srcBuf.readInt32(ref this.iMsgid);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}



		ret = this.stItem.load(ref srcBuf, cutVer);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		// Unlike unpack, bItemNum is neither checked nor used to bound the loop: this layout
		// always holds all 250 entries, so all are read.
		ret = srcBuf.readUInt8(ref this.bItemNum);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		{
			int i;
			for( i=0; i<250; ++i )
			{
				ret = this.astCommonList[i].load(ref srcBuf, cutVer);
				if( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
		}


		ret = this.stEnvBlob.load(ref srcBuf, cutVer);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		// No length prefix here: each string is read at its full capacity of 256, 256 and then 32
		// bytes.
		int szopenidSize = 256;
		ret = srcBuf.readCString(ref this.szOpenid, szopenidSize);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		ret = srcBuf.readUInt32(ref this.dwBanlanceNum);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		int szUserNameSize = 256;
		ret = srcBuf.readCString(ref this.szUserName, szUserNameSize);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		int szAppPfSize = 32;
		ret = srcBuf.readCString(ref this.szAppPf, szAppPfSize);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// buffer is assigned the text built so far even when visualize fails partway.
	/// </summary>
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();

		TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);

		buffer = destBuf.getVisualBuf();

		return ret;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iErrno]", "{0:d}", new object[]{ this.iErrno });
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMsgid]", "{0:d}", new object[]{ this.iMsgid });
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}


		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stItem]", true);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		// A negative indent is passed to nested structs unchanged; otherwise each nesting level
		// adds one, so indent 2 prints stItem's fields at 3.
		if( indent < 0 )
		{
			ret = this.stItem.visualize(ref destBuf, indent, separator);
		}
		else
		{
			ret = this.stItem.visualize(ref destBuf, indent+1, separator);
		}
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		// Printed as two hex digits, so a count of 10 appears as 0x0a. The count is printed before
		// the range check below, so an invalid count still appears in the output before the error.
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bItemNum]", "0x{0:x2}", new object[]{ this.bItemNum });
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		if( this.bItemNum > 250 )
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		{
			int i;
			for( i=0; i<this.bItemNum; ++i )
			{
				// Null entries are skipped rather than printed; the constructor fills every slot,
				// so this only happens if an entry was replaced with null.
				if( this.astCommonList[i] == null )
				{
					continue;
				}
				// Passing i labels each element with its position in the list.
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astCommonList]", i, true);
				if( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
				if( indent < 0 )
				{
					ret = this.astCommonList[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					ret = this.astCommonList[i].visualize(ref destBuf, indent+1, separator);
				}
				if( ret != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return ret;
				}
			}
		}


		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stEnvBlob]", true);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		if( indent < 0 )
		{
			ret = this.stEnvBlob.visualize(ref destBuf, indent, separator);
		}
		else
		{
			ret = this.stEnvBlob.visualize(ref destBuf, indent+1, separator);
		}
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		// printString is used for the byte-string fields.
		ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenid]", this.szOpenid);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwBanlanceNum]", "{0:d}", new object[]{ this.dwBanlanceNum });
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szUserName]", this.szUserName);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}

		ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szAppPf]", this.szAppPf);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// Wraps the bytes in a TdrReadBuf and defers to the overload below, which produces the result.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
	{
		if( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);


		return ret;
	}

	/// <summary>
	/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, whatever the
	/// buffer holds.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
	{
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}

}
/// <summary>
/// A message with a single Int32 field; pack writes and unpack reads 4 bytes, using the same
/// wrapper and version rules as DT_BANLANCE_COMMON.
/// </summary>
public class CS_PKG_SYNC_DIAMOND_REQ : tsf4g_csharp_interface
{
	public Int32 iPad;

	/// <summary>
	/// Has no nested members to allocate, so iPad starts at 0.
	/// </summary>
	public CS_PKG_SYNC_DIAMOND_REQ()
	{
	}

	public static readonly UInt32 BASEVERSION = (UInt32)1;
	public static readonly UInt32 CURRVERSION = (UInt32)1;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}
	/// <summary>
	/// On success, buffer and usedSize are updated; a successful call reports 4 used bytes.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer )
	{
		if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType ret = pack(ref destBuf, cutVer);
		if( ret == TdrError.ErrorType.TDR_NO_ERROR ) 
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return ret;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


		// A cutVer of 0 or above 1 is replaced by 1, the only version of this struct.
		if( cutVer == 0 || cutVer > 1 )
		{
			cutVer = 1;
		}

		if( cutVer < 1 )
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		ret = destBuf.writeInt32(this.iPad);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		return ret;
	}

	/// <summary>
	/// usedSize is set even on failure, to the number of bytes consumed before the error.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer )
	{
		if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

		return ret;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


		if( cutVer == 0 || cutVer > 1 )
		{
			cutVer = 1;
		}

		if( cutVer < 1 )
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		ret = srcBuf.readInt32(ref this.iPad);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		return ret;
	}

	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer )
	{
		if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType ret = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

		return ret;
	}

	/// <summary>
	/// Same as unpack apart from disabling endian handling on srcBuf first.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
	{
		srcBuf.disableEndian();

		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


		if( cutVer == 0 || cutVer > 1 )
		{
			cutVer = 1;
		}

		if( cutVer < 1 )
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		ret = srcBuf.readInt32(ref this.iPad);
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		return ret;
	}

	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();

		TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);

		buffer = destBuf.getVisualBuf();

		return ret;
	}

	/// <summary>
	/// Prints the single field in decimal; indent and separator are passed straight to
	/// printVariable.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPad]", "{0:d}", new object[]{ this.iPad });
		if( ret != TdrError.ErrorType.TDR_NO_ERROR )
		{
			return ret;
		}
		return ret;
	}

	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
	{
		if( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);


		return ret;
	}

	/// <summary>
	/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
	{
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}

}
}
