/*
 * Two TDR message types, a mailbox holding two fixed 30-slot arrays of MAIL_CELL and a mail
 * template record, each turned to and from bytes through tsf4g_tdr_csharp buffers. Each type has a
 * byte[] wrapper that checks the buffer and builds a TdrWriteBuf or TdrReadBuf, then hands off to
 * an overload that walks the fields in declaration order. pack and unpack share a compact layout
 * in which counts limit the array entries and the string carries a length prefix. load reads a
 * fixed layout instead, and visualize renders the fields as text. MAIL_BOX passes the same buffer
 * object down to each MAIL_CELL, so the nested cells read or write in place in the one stream.
 */
using tsf4g_tdr_csharp;

namespace PKGMETA 
{
public class MAIL_BOX : tsf4g_csharp_interface
{
	/// <summary>
	/// Allocates all 30 cells in both arrays up front, because unpack, load and visualize index the
	/// arrays directly and fill the existing cells in place rather than creating new ones.
	/// </summary>
	public MAIL_BOX()
	{
		astMails = new MAIL_CELL[30];
		for (int i = 0; i < 30; i++)
		{
			astMails[i] = new MAIL_CELL();
		}		
		astSysMails = new MAIL_CELL[30];
		for (int i = 0; i < 30; i++)
		{
			astSysMails[i] = new MAIL_CELL();
		}		
	}
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	/// <summary>
	/// Allocates nothing and resets nothing; it only reports success.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;

	}
	
	/// <summary>
	/// The argument checks run before anything is written, and buffer and usedSize are only updated
	/// when packing succeeds. On failure the caller's values stay as they were.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return iRet;
	}
	
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer )
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// A cutVer of 0 or one above CURRVERSION is clamped to CURRVERSION. With both versions at
		// 1, every input ends up as 1, so the BASEVERSION check below cannot fire with the current
		// constants.
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		// The do/while(false) block gives each failed write a break that falls through to the
		// single return of iRet.
		do
		{
			iRet = destBuf.writeUInt32(dwCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}
	
			// The count is checked only after it has been written, so on this error the count is
			// already in destBuf. Counts of 0 to 30 are allowed; 30 is the array length, and a
			// count of 0 writes the count and no cells.
			if (30u < dwCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int i = 0; i < (int)dwCount; i++)
			{
					// A break here leaves only the for loop, so the iRet check after the loop is
					// what carries the failure out of the do block.
					iRet = astMails[i].pack(ref destBuf,cutVer);
					if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
					{
						break;
					}
			}
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}

			iRet = destBuf.writeUInt32(dwSysMailCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}
	
			if (30u < dwSysMailCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int i = 0; i < (int)dwSysMailCount; i++)
			{
					iRet = astSysMails[i].pack(ref destBuf,cutVer);
					if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
					{
						break;
					}
			}
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}

		} while (false); 
		
		return iRet;
	}
	
	/// <summary>
	/// Unlike pack, this sets usedSize even when unpacking fails, so the caller can see how far the
	/// reader got.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer )
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		do
		{
			iRet = srcBuf.readUInt32(ref dwCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}
	
			// The count read from the stream is checked before it is used as a loop bound. This
			// keeps astMails[i] within the 30 allocated cells, so a stream claiming 31 fails here
			// without reading any cell.
			if (30u < dwCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
	
			// Cells at or beyond dwCount are not touched and keep whatever they held before the
			// call.
			for (int i = 0; i < (int)dwCount; i++)
			{
					iRet = astMails[i].unpack(ref srcBuf,cutVer);
					if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
					{
						break;
					}
			}
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}

			iRet = srcBuf.readUInt32(ref dwSysMailCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}
	
			if (30u < dwSysMailCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
	
			for (int i = 0; i < (int)dwSysMailCount; i++)
			{
					iRet = astSysMails[i].unpack(ref srcBuf,cutVer);
					if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
					{
						break;
					}
			}
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}

		} while (false); 

		return iRet;
	}
	
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer )
	{
		// disableEndian is set on the shared srcBuf before any read, and the nested MAIL_CELL
		// loads receive this same buffer object.
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		do
		{
			iRet = srcBuf.readUInt32(ref dwCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}
	
			// load always reads all 30 cells whatever dwCount says, and it does not check dwCount
			// against 30. Its layout therefore has a fixed shape, unlike the count-limited layout
			// of unpack.
			for (int i = 0; i < 30; i++)
			{
				iRet = astMails[i].load(ref srcBuf,cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					break;
				}
			}
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}

			iRet = srcBuf.readUInt32(ref dwSysMailCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}
	
			for (int i = 0; i < 30; i++)
			{
				iRet = astSysMails[i].load(ref srcBuf,cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					break;
				}
			}
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}

		} while (false); 

		return iRet;
	}
	
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator )
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref destBuf,indent, separator);
		buffer = destBuf.getVisualBuf();
		return iRet;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator )
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// Each section prints the count line first and then one indexed header line per entry
		// before that entry's own fields.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwCount]", "{0:d}", dwCount);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		if (30u < dwCount)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		for (int i = 0; i < (int)dwCount; i++)
		{
			// Null cells are skipped without printing a header. The constructor fills every slot,
			// so this only matters if a caller replaces an entry with null.
			if (astMails[i] == null)
			{
				continue;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astMails]", i, true);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			// A negative indent is passed down unchanged, while a non-negative one is raised by 1
			// for nested cells. For example, indent 0 gives the cells indent 1.
			if (0 > indent)
			{
				iRet = astMails[i].visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = astMails[i].visualize(ref destBuf, indent + 1, separator);
			}
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		}	
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSysMailCount]", "{0:d}", dwSysMailCount);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		if (30u < dwSysMailCount)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		for (int i = 0; i < (int)dwSysMailCount; i++)
		{
			if (astSysMails[i] == null)
			{
				continue;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astSysMails]", i, true);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			if (0 > indent)
			{
				iRet = astSysMails[i].visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = astSysMails[i].visualize(ref destBuf, indent + 1, separator);
			}
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		}	
		return iRet;
	}
	
	/// <summary>
	/// Validates the buffer and wraps it, but the result comes from the overload below. That
	/// overload reports TDR_ERR_HAVE_NOT_SET_SIZEINFO whatever the buffer holds.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

	/// <summary>
	/// Number of astMails entries that pack, unpack and visualize process. It must not exceed 30,
	/// or those methods return TDR_ERR_REFER_SURPASS_COUNT.
	/// </summary>
	public uint dwCount;
	/// <summary>
	/// Fixed at 30 elements by the constructor. Serialization uses only the first dwCount entries,
	/// except load, which uses all of them.
	/// </summary>
	public MAIL_CELL[] astMails;
	public uint dwSysMailCount;
	public MAIL_CELL[] astSysMails;
};
public class DT_MAIL_TEMPLATE_INFO : tsf4g_csharp_interface
{
	/// <summary>
	/// szTemplate is a fixed 128-byte buffer holding a zero-terminated string. pack reads it up to
	/// its first zero, and unpack and load overwrite it in place.
	/// </summary>
	public DT_MAIL_TEMPLATE_INFO()
	{
		szTemplate = new byte[128];	
	}
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;

	}
	
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return iRet;
	}
	
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer )
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		do
		{
			iRet = destBuf.writeUInt32(dwTemplateId);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}

			// Records the position where the string's length prefix will go, so it can be written
			// back once the string has been written and its size is known.
			int iTmpUsedSize = destBuf.getUsedSize();

			// Leaves four bytes in the stream for the length prefix. The prefix is filled later by
			// the positioned writeUInt32 call.
			iRet = destBuf.reserve(sizeof(uint));
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}

			int orgPosition = destBuf.getUsedSize();


			// A length of 128 or more is rejected because the terminating zero written below must
			// also fit within the 128-byte field that unpack accepts.
			int buffUserLen = TdrTypeUtil.cstrlen(szTemplate);

			if (buffUserLen >= 128)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szTemplate,buffUserLen);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}

			// Writes the terminator explicitly, so the prefix counts it. For "abc", buffUserLen is
			// 3 and four bytes are written, so refSize is 4.
			iRet = destBuf.writeUInt8((byte)0);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}

			// refSize spans only the string bytes between orgPosition and the current end, not the
			// prefix itself.
			uint refSize = (uint)(destBuf.getUsedSize() - orgPosition);

			// Writes refSize back into the four bytes reserved at iTmpUsedSize, then continues
			// writing after the string.
			iRet = destBuf.writeUInt32(refSize,iTmpUsedSize);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}

			iRet = destBuf.writeUInt32(dwType);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}
			iRet = destBuf.writeUInt32(dwItemId);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}
			iRet = destBuf.writeUInt32(dwItemNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}
			iRet = destBuf.writeUInt64(ullBegintime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}
			iRet = destBuf.writeUInt64(ullEndtime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}
			iRet = destBuf.writeUInt8(bFlag);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}

		} while (false); 
		
		return iRet;
	}
	
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer )
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		do
		{
			iRet = srcBuf.readUInt32(ref dwTemplateId);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}
			uint refSize = 0;
			iRet = srcBuf.readUInt32(ref refSize);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}

			// refSize is checked against the bytes left in the stream, the 128-byte field and a
			// minimum of 1 before anything is copied into szTemplate. A corrupt prefix then fails
			// here rather than over-reading.
			if (refSize > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			if ((int)refSize > szTemplate.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			if (1 > refSize)
			{
				 return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			
			iRet = srcBuf.readCString(ref szTemplate,(int)refSize);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}
			// The last copied byte must be the zero that pack appended, or the record is rejected.
			if (szTemplate[refSize - 1] != 0)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			// The first zero must also be the last byte. With refSize 4 and "abc\0", cstrlen is 3
			// and 3 + 1 equals 4, so the record passes. An embedded zero such as "a\0c\0" gives 2
			// and fails.
			int cstrlen = TdrTypeUtil.cstrlen(szTemplate) + 1;

			if (refSize != cstrlen)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			iRet = srcBuf.readUInt32(ref dwType);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}
			iRet = srcBuf.readUInt32(ref dwItemId);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}
			iRet = srcBuf.readUInt32(ref dwItemNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}
			iRet = srcBuf.readUInt64(ref ullBegintime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}
			iRet = srcBuf.readUInt64(ref ullEndtime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}
			iRet = srcBuf.readUInt8(ref bFlag);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}

		} while (false); 

		return iRet;
	}
	
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer )
	{
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		do
		{
			iRet = srcBuf.readUInt32(ref dwTemplateId);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}
	
			// load has no length prefix. It reads the string as a fixed 128-byte field and skips
			// the length and terminator checks that unpack performs.
			int retLen = 128;
			iRet = srcBuf.readCString(ref szTemplate,retLen);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}

			iRet = srcBuf.readUInt32(ref dwType);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}
			iRet = srcBuf.readUInt32(ref dwItemId);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}
			iRet = srcBuf.readUInt32(ref dwItemNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}
			iRet = srcBuf.readUInt64(ref ullBegintime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}
			iRet = srcBuf.readUInt64(ref ullEndtime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}
			iRet = srcBuf.readUInt8(ref bFlag);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				break;
			}

		} while (false); 

		return iRet;
	}
	
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator )
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref destBuf,indent, separator);
		buffer = destBuf.getVisualBuf();
		return iRet;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator )
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTemplateId]", "{0:d}", dwTemplateId);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		// The template prints as a string and the flag as two hex digits. All other fields print
		// as decimal.
		iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szTemplate]", szTemplate);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwType]", "{0:d}", dwType);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwItemId]", "{0:d}", dwItemId);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwItemNum]", "{0:d}", dwItemNum);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullBegintime]", "{0:d}", ullBegintime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullEndtime]", "{0:d}", ullEndtime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bFlag]", "0x{0:x2}", bFlag);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		return iRet;
	}
	
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	}

	/// <summary>
	/// No size-info field is defined for this type, so this reports TDR_ERR_HAVE_NOT_SET_SIZEINFO
	/// without reading srcBuf.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

	public uint dwTemplateId;
	/// <summary>
	/// Zero-terminated and at most 127 characters in pack's compact form. On the wire it is
	/// preceded by a length prefix that counts the terminator.
	/// </summary>
	public byte[] szTemplate;
	public uint dwType;
	public uint dwItemId;
	public uint dwItemNum;
	public ulong ullBegintime;
	public ulong ullEndtime;
	public byte bFlag;
};
}
