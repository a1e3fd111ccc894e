/*
 * Converts one signed 32-bit field, iErrNo, to and from TDR buffers. pack writes it, unpack and
 * load read it into the field, and visualize prints it in decimal. The byte-array overloads check
 * the array and pass a wrapping buffer to the buffer overloads, which normalize the version and
 * then handle the field. load differs from unpack only in calling disableEndian on the source
 * first.
 */
using System;
using tsf4g_tdr_csharp;
namespace PKGMETA
{
	public class SC_PKG_NTF_ERRMSG : tsf4g_csharp_interface
	{
		/// <summary>
		/// The only serialized field, four bytes in a packed message.
		/// </summary>
		public Int32 iErrNo = 0;
		public SC_PKG_NTF_ERRMSG()
		{
		}

		/// <summary>
		/// Both versions are 1, so any cutVer, including 0, ends up as 1 and the too-small branch
		/// cannot trigger.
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
			// A null or empty array, or a size larger than the array, is rejected before any
			// buffer exists: size 10 with an 8-byte array fails here.
			if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf writeBuf = new TdrWriteBuf(ref buffer,size);
			
			TdrError.ErrorType iRet = pack(ref writeBuf, cutVer);

			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			
			// Reached only on success, so buffer and usedSize change together or not at all.
			buffer = writeBuf.getBeginPtr();
			usedSize = writeBuf.getUsedSize();
			
			return iRet;
		}
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Zero means "current", and values newer than CURRVERSION are clamped, so 0 and 5 both
			// become 1.
			if(0 == cutVer || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}
			
			if( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// cutVer is not used again, so every accepted version writes the same four bytes.
			iRet = destBuf.writeInt32(iErrNo);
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
			
			// Set whether or not unpack succeeded, so it reflects how far the read buffer
			// advanced.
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
			// The one step that sets load apart from unpack; the field read that follows is
			// identical.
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
			// Formatted with "{0:d}", so an iErrNo of -3 prints as -3.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iErrNo]", "{0:d}", iErrNo);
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
			// No size field is defined, so this returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, reached
			// through the other overload only when its array check passes.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
