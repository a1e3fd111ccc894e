/*
 * Handles the TDR encoding of a record made of one signed byte, chPad. pack puts it into a
 * TdrWriteBuf; unpack and load take it out of a TdrReadBuf; visualize formats it as a labelled hex
 * line. Each byte-array overload validates the array and wraps it, then calls the matching buffer
 * overload, where cutVer is clamped. The only state is chPad, there is no required call order, and
 * construct returns success without doing anything else.
 */
using System;
using tsf4g_tdr_csharp;
namespace PKGMETA
{
	/// <summary>
	/// Written for the build: a record named by the protocol whose fields no code reads; it has the
	/// shape of the smallest generated record (CS_PKG_HEARTBEAT): one pad byte on the wire.
	/// </summary>
	public class DT_ITEM_INFO : tsf4g_csharp_interface
	{
		/// <summary>
		/// The sole serialized field. It is zero on construction and replaced by each successful
		/// unpack or load.
		/// </summary>
		public sbyte chPad = 0;
		public DT_ITEM_INFO()
		{
		}

		/// <summary>
		/// With both constants at 1, any cutVer passed in is clamped to 1, which meets BASEVERSION.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		// tdr interface
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}
		
		/// <summary>
		/// Rejects a null array, an empty one, or a size larger than the array, before any write.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf writeBuf = new TdrWriteBuf(ref buffer,size);
			
			// A failed inner pack returns at once, so the caller's buffer and usedSize stay as
			// they were.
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

			// 0 means the current version and larger values are lowered to it. For example, a
			// cutVer of 9 becomes 1.
			if(0 == cutVer || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}
			
			if( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = destBuf.writeInt8(chPad);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			

			return iRet;
		}

		/// <summary>
		/// Same checks as pack. usedSize is filled in even if the inner unpack fails.
		/// </summary>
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
			
			iRet = srcBuf.readInt8(ref chPad);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			

			return iRet;
		}
		
		
		/// <summary>
		/// Follows the unpack wrapper exactly, except that it calls the inner load.
		/// </summary>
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
			// Only this read path calls disableEndian on the source buffer, and it does so before
			// reading chPad.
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
			
			iRet = srcBuf.readInt8(ref chPad);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			

			return iRet;
		}
		
		/// <summary>
		/// buffer is assigned the visual text regardless of the inner result.
		/// </summary>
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
			// chPad is printed under the label [chPad] with the format 0x{0:x2}.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[chPad]", "0x{0:x2}", chPad);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			

			return iRet;
		}

		/// <summary>
		/// Checks and wraps the array, but the inner overload fixes the outcome, so sizeInfo is
		/// never assigned.
		/// </summary>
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
			// The record has no size info. Every call returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and
			// sizeInfo is left as the caller passed it.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
