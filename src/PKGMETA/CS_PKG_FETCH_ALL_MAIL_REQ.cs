/*
 * Serializes a request that holds one unsigned 32-bit field, dwType, through the tsf4g TDR buffer
 * types. pack writes it to a TdrWriteBuf, unpack and load read it back from a TdrReadBuf, and
 * visualize renders it as labelled text. Each byte-array overload checks the array and size, wraps
 * them in a buffer object and hands off to the buffer overload. Every buffer overload except
 * visualize first clamps cutVer into the supported version range. All of them report their outcome
 * as a TdrError.ErrorType.
 */
using System;
using tsf4g_tdr_csharp;
namespace PKGMETA
{
	public class CS_PKG_FETCH_ALL_MAIL_REQ : tsf4g_csharp_interface 
	{
		public	UInt32		dwType;
		public CS_PKG_FETCH_ALL_MAIL_REQ()
		{
		}

		/// <summary>
		/// Both version bounds are 1, so the clamping in pack, unpack and load maps every cutVer to
		/// 1 (0 becomes 1, 7 becomes 1), and TDR_ERR_CUTVER_TOO_SMALL cannot come back while the
		/// two bounds stay equal.
		/// </summary>
		public static readonly UInt32 BASEVERSION = 1;
		public static readonly UInt32 CURRVERSION = 1;
		/// <summary>
		/// Does no initialisation and returns TDR_NO_ERROR.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			return ret;
		}

		/// <summary>
		/// buffer and usedSize are replaced from the write buffer only when packing succeeds. On
		/// any error they are left as the caller passed them.
		/// </summary>
		public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret = pack(ref destBuf, cutVer);
			if (ret == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return ret;
		}
		
		public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			// A cutVer of 0 means the current version, and anything newer than CURRVERSION is
			// lowered to it. Only then is the floor checked.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}			

			// The do/while(false) lets a failed write break straight to the single return, so ret
			// holds the first error that occurred.
			do
			{
				ret = destBuf.writeUInt32(dwType);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
			} while(false);
			
			return ret;
		}
		
		/// <summary>
		/// usedSize is set whether or not unpacking succeeded, so after a failure it shows how far
		/// the reader had advanced.
		/// </summary>
		public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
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
		
		public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			do
			{
				ret = srcBuf.readUInt32(ref dwType);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
			} while(false);
			
			return ret;
		}
		
		public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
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
		/// Reads the same single field as unpack, but first calls disableEndian on the reader,
		/// which changes its state for any later reads by the caller.
		/// </summary>
		public TdrError.ErrorType load( ref TdrReadBuf srcBuf,  UInt32 cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			do
			{
				ret = srcBuf.readUInt32(ref dwType);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
			} while(false);
			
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
		/// A single labelled line is printed for dwType in decimal; the first failing print ends
		/// the method with that error.
		/// </summary>
		public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			do
			{
			
				ret = TdrBufUtil.printVariable(ref destBuf,  indent, separator, "[dwType]", "{0:d}",  dwType);
				if (TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					break;
				}
			
			} while(false);
			
			return ret;
		}

		/// <summary>
		/// This always ends in an error: TDR_ERR_INVALID_BUFFER_PARAMETER for an empty array or an
		/// oversized size, otherwise the result of the overload below.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
			return ret;
		}

		/// <summary>
		/// No size field is defined for this type, so this returns TDR_ERR_HAVE_NOT_SET_SIZEINFO
		/// for any input.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
