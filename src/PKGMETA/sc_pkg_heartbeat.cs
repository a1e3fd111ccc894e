/*
 * Converts a pair of values, a signed 32-bit iErrNo followed by an unsigned 64-bit ullTime, to and
 * from TDR buffers. pack writes them in that order, and unpack and load read them back in the same
 * order into this instance's fields. visualize prints both in decimal. The byte-array overloads
 * validate the array, wrap it, and hand off to the buffer overloads. Each buffer overload
 * normalizes cutVer before touching data and returns the first non-success code. load is unpack
 * preceded by a disableEndian call on the source buffer.
 */
using System;
using tsf4g_tdr_csharp;
namespace PKGMETA
{
	public class SC_PKG_HEARTBEAT : tsf4g_csharp_interface
	{
		/// <summary>
		/// Declaration order matches buffer order: iErrNo first, then ullTime, 4 + 8 = 12 bytes in
		/// all.
		/// </summary>
		public Int32 iErrNo = 0;
		public UInt64 ullTime = 0;
		public SC_PKG_HEARTBEAT()
		{
		}

		/// <summary>
		/// Both versions are 1, so every cutVer normalizes to 1 and the too-small error is
		/// unreachable while they stay equal.
		/// </summary>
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
			// A null or empty array, or a size beyond the array's length, fails before any buffer
			// is created.
			if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf writeBuf = new TdrWriteBuf(ref buffer,size);
			
			TdrError.ErrorType iRet = pack(ref writeBuf, cutVer);

			// On failure the method returns before buffer and usedSize are reassigned, so the
			// caller sees no usedSize from a partial write.
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			
			buffer = writeBuf.getBeginPtr();
			usedSize = writeBuf.getUsedSize();
			
			return iRet;
		}
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// cutVer 0 or any value above 1 becomes 1; after that cutVer plays no part in which
			// fields are written.
			if(0 == cutVer || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}
			
			if( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = destBuf.writeInt32(iErrNo);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			// Written straight after iErrNo with no tag or length, so a reader must use the same
			// order. If writing iErrNo fails, ullTime is never attempted.
			iRet = destBuf.writeUInt64(ullTime);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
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
			
			// usedSize is assigned even after a failed unpack, so callers must check the return
			// code before trusting it.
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
			
			iRet = srcBuf.readInt32(ref iErrNo);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			// If iErrNo was read but this read fails, iErrNo already holds its new value, so a
			// failed unpack can leave the instance partly updated.
			iRet = srcBuf.readUInt64(ref ullTime);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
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
			// Calls disableEndian before reading; otherwise load reads the same fields in the same
			// order as unpack.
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
			
			iRet = srcBuf.readInt32(ref iErrNo);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			iRet = srcBuf.readUInt64(ref ullTime);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			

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
			// Both fields use "{0:d}", so they appear as plain decimal numbers in field order.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iErrNo]", "{0:d}", iErrNo);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullTime]", "{0:d}", ullTime);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			

			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
		{
			// Checks the array length and size bound before wrapping it, then defers to the buffer
			// overload.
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
			// No size field is defined, so this always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
