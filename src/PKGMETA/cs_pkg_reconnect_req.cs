/*
 * Carries three fields through the TDR buffer classes: a 64-bit ullUin, a 32-bit dwOnlineTokenID,
 * and a zero-terminated account name held in a 256-byte array. pack writes the two integers, then
 * a 32-bit byte count followed by the name and its terminator. It fills in that count only after
 * the name has been written. unpack reads the same layout and checks the count against the bytes
 * actually present. load reads the integers the same way but takes the name as a fixed 256-byte
 * block with no count in front. The byte-array overloads validate the array and delegate to the
 * buffer overloads, which stop at the first error.
 */
using System;
using tsf4g_tdr_csharp;
namespace PKGMETA
{
	public class CS_PKG_RECONNECT_REQ : tsf4g_csharp_interface
	{
		public ulong ullUin = 0;
		public uint dwOnlineTokenID = 0;
		/// <summary>
		/// Allocated at 256 bytes by the constructor; pack and unpack both treat it as a C string
		/// ending at its first zero byte.
		/// </summary>
		public byte[] szAccountName;
		public CS_PKG_RECONNECT_REQ()
		{
			szAccountName = new byte[256];
		}

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		// tdr interface
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}
		
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf writeBuf = new TdrWriteBuf(ref buffer,size);
			
			TdrError.ErrorType iRet = pack(ref writeBuf, cutVer);

			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			
			buffer = writeBuf.getBeginPtr();
			usedSize = writeBuf.getUsedSize();
			
			return iRet;
		}
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if(0 == cutVer || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}
			
			if( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = destBuf.writeUInt64(ullUin);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			iRet = destBuf.writeUInt32(dwOnlineTokenID);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			
			// The count's position is remembered and four bytes are reserved, because its value is
			// known only after the name has been written.
			int usedSizePos = destBuf.getUsedSize();
			iRet = destBuf.reserve(sizeof(UInt32));
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			int beginPos = destBuf.getUsedSize();
			
			int szSize = TdrTypeUtil.cstrlen(szAccountName);
			
			// The name must leave room for its terminator inside 256 bytes: a cstrlen of 255 is
			// the longest accepted, giving a count of 256.
			if( szSize >= 256 )
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			iRet = destBuf.writeCString(szAccountName,szSize);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			// The terminating zero is written explicitly and counted, so unpack can insist on it.
			iRet = destBuf.writeUInt8(0);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			// The count covers the name plus its terminator. For "abc" it is 3 + 1 = 4, so the
			// whole message is 8 + 4 + 4 + 4 = 20 bytes.
			int realUsedSize = (int) destBuf.getUsedSize() - beginPos;
			// Writes into the reserved slot at usedSizePos rather than appending, so getUsedSize
			// is unchanged by this step.
			iRet = destBuf.writeUInt32((uint)realUsedSize, usedSizePos);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			

			return iRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf readBuf = new TdrReadBuf(ref buffer,size);
			
			TdrError.ErrorType iRet = unpack(ref readBuf, cutVer);
			
			usedSize = readBuf.getUsedSize();
			
			return iRet;
		}
		
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(0 == cutVer || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}
			
			if( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = srcBuf.readUInt64(ref ullUin);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref dwOnlineTokenID);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			
			UInt32 szicount = 0;
			
			iRet = srcBuf.readUInt32(ref szicount);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			
			// The count is checked against the remaining input first, so a truncated message
			// reports a short buffer rather than a length error.
			if( szicount > srcBuf.getLeftSize() )
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			
			
			// Compared with the current length of szAccountName, which is 256 as allocated, so a
			// count of 257 fails here.
			if( szicount > szAccountName.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			
			// A count of zero is rejected because even an empty name carries one terminator byte.
			if( 1 > szicount )
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			
			
			iRet = srcBuf.readCString(ref szAccountName,(int)szicount);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			
			// The last byte read must be the terminator.
			if( szAccountName[szicount - 1] != '\0')
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			
			// No earlier zero may appear either. Bytes 'a',0,'c',0 give a cstrlen of 1, and 1 + 1
			// is not 4, so this returns a conflict; 'a','b','c',0 pass with 3 + 1 = 4.
			int szSize = TdrTypeUtil.cstrlen(this.szAccountName);
			if(szicount != szSize + 1)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			

			return iRet;
		}
		
		
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf loadBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = load(ref loadBuf, cutVer);
			
			usedSize = loadBuf.getUsedSize();
			
			return iRet;
		}
		
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			// As in the other types, load differs from unpack in calling disableEndian before any
			// read.
			srcBuf.disableEndian();
			
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if(0 == cutVer || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}
			
			if( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = srcBuf.readUInt64(ref ullUin);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			iRet = srcBuf.readUInt32(ref dwOnlineTokenID);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			
			// load consumes exactly 256 bytes for the name with no count in front, so it reads 8 +
			// 4 + 256 bytes in all and skips unpack's terminator checks.
			int szicount = 256;
			iRet = srcBuf.readCString(ref szAccountName,szicount);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			

			return iRet;
		}
		
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf visualBuf = new TdrVisualBuf();
			
			TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
			
			buffer = visualBuf.getVisualBuf();
			
			return iRet;
		}
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// The integers are printed in decimal and the name through printString, in field
			// order.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullUin]", "{0:d}", ullUin);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwOnlineTokenID]", "{0:d}", dwOnlineTokenID);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szAccountName]", szAccountName);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			

			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
		{
			if( 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf getSizeInfoBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = getSizeInfo(getSizeInfoBuf, ref sizeInfo);
			
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		{
			// No size field is defined, so this overload always returns
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
