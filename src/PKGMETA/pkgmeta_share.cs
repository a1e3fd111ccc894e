/*
 * Defines three message types that convert between fields and byte buffers through the TDR
 * runtime: a sync message holding a nested DT_PLAYER_SHARE_DATA, a request holding two
 * zero-terminated byte strings in 256-byte arrays, and a response holding a nested
 * DT_PLAYER_SHARE_DATA_BLOB followed by a 32-bit result code. Each type uses the same pattern. The
 * byte-array overloads of pack, unpack and load check the array, wrap it in a TdrWriteBuf or
 * TdrReadBuf, and pass it to the buffer overloads. Those overloads clamp cutVer to
 * BASEVERSION..CURRVERSION, then write or read each field in declaration order and stop at the
 * first error code. Nested structs get the same clamped cutVer through their own methods,
 * visualize renders the fields as indented text, and getSizeInfo always reports that no size
 * information is set.
 */
using System;
using tsf4g_tdr_csharp;


using pbyte = System.Byte;
using pchar = System.Char;
using pshort = System.Int16;
using pint = System.Int32;
using plong = System.Int64;
using pfloat = System.Single;
using pdouble = System.Double;
using ptdr_ulonglong = System.UInt64;
using ptdr_longlong = System.Int64;
using tdr_longlong = System.Int64;
using ptdr_ulong = System.UInt32;
using ptdr_long = System.Int32;
using ptdr_ushort = System.UInt16;
using ptdr_uchar = System.Byte;
using ptdr_size_t = System.UInt32;
using ptdr_index_t = System.UInt32;
using ptdr_uint64_t = System.UInt64;
using ptdr_int64_t = System.Int64;
using ptdr_uint32_t = System.UInt32;
using ptdr_int32_t = System.Int32;
using ptdr_uint16_t = System.UInt16;
using ptdr_int16_t = System.Int16;
using ptdr_uint8_t = System.Byte;
using ptdr_int8_t = System.SByte;
namespace PKGMETA
{
	/// <summary>
	/// Has no header or length prefix of its own: its whole encoding is whatever stShareData writes
	/// or reads.
	/// </summary>
	public class SC_PKG_PLAYER_SHARE_DATA_SYNC:tsf4g_csharp_interface
	{	
		/// <summary>
		/// The constructor creates this object, and every method calls into it, so replacing it
		/// with null makes the next pack, unpack, load or visualize throw a NullReferenceException.
		/// </summary>
		public DT_PLAYER_SHARE_DATA stShareData;

		public SC_PKG_PLAYER_SHARE_DATA_SYNC()
		{	
 			stShareData = new DT_PLAYER_SHARE_DATA();
		}

		//meta version
		public readonly static uint BASEVERSION = 1;
		/// <summary>
		/// With CURRVERSION 3, a cutVer of 0 or of 4 and above is treated as 3 in pack, unpack and
		/// load, while 1, 2 or 3 reach stShareData unchanged.
		/// </summary>
		public readonly static uint CURRVERSION = 3;
		
		//utility functions	
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			//begin member construct
			iRet = stShareData.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			//end member construct

			return iRet;
		}
		
		/// <summary>
		/// Rejects a null or empty array, and a size larger than the array, before wrapping it.
		/// Only on success are buffer and usedSize assigned, so on failure this method leaves
		/// usedSize untouched.
		/// </summary>
		public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
		{
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer, size);
            TdrError.ErrorType iRet = pack( ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
		}
	
		
		public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer) 
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						
			//select the cut version		
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				// Zero selects the newest version, and a higher value is clamped down to it, so a
				// cutVer of 7 becomes 3.
				cutVer = CURRVERSION;
			}

			// Zero was already mapped to CURRVERSION, so with BASEVERSION 1 any cutVer passes this
			// test. It only rejects values if BASEVERSION is raised.
			if(BASEVERSION > cutVer)
			{
				return (TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL);
			}

			//begin pack general type
			iRet = stShareData.pack( ref destBuf, cutVer);
			// A nested error ends pack at once, and destBuf may then hold a partial encoding.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				
				return iRet;
			}

			//end pack general type

			return iRet;
		}


		/// <summary>
		/// Unlike pack, this sets usedSize even when unpacking fails, which shows how far srcBuf
		/// advanced before the error.
		/// </summary>
		public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
		{
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);
            TdrError.ErrorType iRet = unpack( ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
		}

		
		public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer) 
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						
			//select the cut version		
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if(BASEVERSION > cutVer)
			{
				return (TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL);
			}
	
			//begin unpack general type
			iRet = stShareData.unpack( ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			//end unpack general type

			return iRet;
		}
		
		/// <summary>
		/// Wraps the array the same way unpack does but hands it to load, and it also reports
		/// usedSize whatever the result.
		/// </summary>
		public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
		{
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);
            TdrError.ErrorType iRet = load( ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
		}

		public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer) 
		{
			// This disableEndian call, made before anything else, is the only thing load does that
			// unpack does not. Nothing here turns the setting back on, so the caller's buffer
			// stays in that mode afterwards.
			srcBuf.disableEndian();
						
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						
			//select the cut version		
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if(BASEVERSION > cutVer)
			{
				return (TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL);
			}
	
			//begin unpack general type
			iRet = stShareData.load( ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			//end unpack general type

			return iRet;
		}
		
		
		/// <summary>
		/// Renders into a new TdrVisualBuf and copies the text to buffer even when iRet is an
		/// error, so a partial rendering is still returned.
		/// </summary>
		public TdrError.ErrorType visualize( ref string buffer, int indent, Char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			
			TdrError.ErrorType iRet = visualize( ref destBuf, indent , separator);
			
			buffer = destBuf.getVisualBuf();
			
			return iRet;			
}

		
		public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, Char separator) 
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// Prints the field label first, so the nested struct's lines appear under it.
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[stShareData]",true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			//begin visualize general type
			if (0 > indent)
			{
				// A negative indent is passed on unchanged. Zero or more goes one level deeper, so
				// with indent 2 the fields of stShareData print at level 3.
				iRet = stShareData.visualize( ref destBuf, indent, separator);
			}
			else
			{
				iRet = stShareData.visualize( ref destBuf, indent+1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			//end visualize general type

			return iRet;
		}


		/// <summary>
		/// Checks the array length before wrapping it, but the overload below never reads the
		/// buffer.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte [] buffer, int size, ref uint sizeInfo) 
		{	
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
		}


		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) 
		{
			// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never assigns sizeInfo, so a caller
			// cannot find a message length this way.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}	
}

namespace PKGMETA
{
	/// <summary>
	/// On the wire, each string field is a 4-byte length followed by the string bytes and a
	/// terminating zero byte. The length counts that terminator.
	/// </summary>
	public class CS_PKG_ADD_FRIEND_REQ:tsf4g_csharp_interface
	{
		public byte[] szAddName;
		public byte[] szAddedName;

		public CS_PKG_ADD_FRIEND_REQ()
		{	
			// Both arrays start filled with zeros. Their length of 256 is also the limit that pack
			// and unpack enforce.
			szAddName = new byte[256];
			szAddedName = new byte[256];
		}

		//meta version
		public readonly static uint BASEVERSION = 1;
		public readonly static uint CURRVERSION = 1;
		
		//utility functions	
		public TdrError.ErrorType construct()
		{
			// The arrays were sized in the constructor and are not cleared here, so any earlier
			// content survives construct.
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			//begin member construct
			//end member construct

			return iRet;
		}
		
		public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
		{
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer, size);
            TdrError.ErrorType iRet = pack( ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
		}
	
		
		public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer) 
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						
			//select the cut version		
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if(BASEVERSION > cutVer)
			{
				return (TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL);
			}
			// Records where the length prefix goes and reserves 4 bytes for it, so the string can
			// be written before its size is known.
			int iBegin3 = destBuf.getUsedSize();
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			//begin pack cstring type
			int iBegin4 = destBuf.getUsedSize();

			// A length of 256 or more leaves no room for the terminator inside a 256-byte field,
			// so pack fails with TDR_ERR_STR_LEN_TOO_BIG and writes no string bytes.
			int iStrlen1 = TdrTypeUtil.cstrlen(szAddName);

			if (256 <= iStrlen1)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szAddName, iStrlen1);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The terminator is written separately, which makes the encoded string length+1 bytes,
			// the same count unpack checks.
			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// Fills the reserved prefix at iBegin3 with the bytes written since iBegin4. For
			// example, "bob" gives 4 (three letters plus the zero), so the field takes 8 bytes in
			// all.
			int iSize = destBuf.getUsedSize() - iBegin4;
			iRet = destBuf.writeUInt32((uint)iSize, iBegin3);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			//end pack general type
			int iBegin7 = destBuf.getUsedSize();
			// szAddedName uses the same steps, with its prefix reserved at iBegin7 and the length
			// measured from iBegin8.
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			//begin pack cstring type
			int iBegin8 = destBuf.getUsedSize();

			// Same rule as above: 256 or more is rejected before writing.
			int iStrlen2 = TdrTypeUtil.cstrlen(szAddedName);

			if (256 <= iStrlen2)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			iRet = destBuf.writeCString(szAddedName, iStrlen2);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			int iSize1 = destBuf.getUsedSize() - iBegin8;
			iRet = destBuf.writeUInt32((uint)iSize1, iBegin7);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			//end pack general type

			return iRet;
		}


		public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
		{
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);
            TdrError.ErrorType iRet = unpack( ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
		}

		
		public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer) 
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						
			//select the cut version		
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if(BASEVERSION > cutVer)
			{
				return (TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL);
			}
	

			//begin unpack general type
			uint iUsed1 = 0;

			// Reads the 4-byte prefix that pack wrote, then checks it before copying. It must fit
			// in the remaining input, fit in the 256-byte array, and be at least 1 to hold the
			// terminator.
			iRet = srcBuf.readUInt32(ref iUsed1);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if (iUsed1 > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			if ((int)iUsed1 > szAddName.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			if (1 > iUsed1)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			// Copies exactly iUsed1 bytes. Bytes of szAddName beyond that keep their earlier
			// values.
			iRet = srcBuf.readCString(ref szAddName, (int)(iUsed1));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The last copied byte must be zero, and cstrlen plus one must equal the prefix. So
			// prefix 4 with bytes 'a',0,'b',0 gives 1+1=2, not 4, and fails as a length conflict.
			if (0 != szAddName[iUsed1 -1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			else
			{
				int iStrlen3 = TdrTypeUtil.cstrlen(szAddName) + 1;
				if(iUsed1 != iStrlen3)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
			}
			
			//end unpack cstring type
			//end unpack general type
			//begin unpack general type
			uint iUsed2 = 0;

			// szAddedName gets the same prefix read, the same three bounds checks, the same copy
			// and the same consistency test, using its own prefix iUsed2.
			iRet = srcBuf.readUInt32(ref iUsed2);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if (iUsed2 > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			if ((int)iUsed2 > szAddedName.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			if (1 > iUsed2)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}
			iRet = srcBuf.readCString(ref szAddedName, (int)(iUsed2));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// As with the first field, a missing terminator or an earlier zero byte makes the
			// prefix and the string length disagree.
			if (0 != szAddedName[iUsed2 -1])
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			else
			{
				int iStrlen4 = TdrTypeUtil.cstrlen(szAddedName) + 1;
				if(iUsed2 != iStrlen4)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
			}
			
			//end unpack cstring type
			//end unpack general type

			return iRet;
		}
		
		/// <summary>
		/// Wraps the array like unpack does, but the layout read below is different.
		/// </summary>
		public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
		{
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);
            TdrError.ErrorType iRet = load( ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
		}

		public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer) 
		{
			// load reads each string as a fixed 256-byte field with no length prefix, so its input
			// layout differs from what pack writes. The checks on the prefix and the terminator
			// from unpack are not done here.
			srcBuf.disableEndian();
						
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						
			//select the cut version		
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if(BASEVERSION > cutVer)
			{
				return (TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL);
			}
	

			//begin unpack general type
			{
			// Asks srcBuf for the full 256-byte size of the array, the same as for szAddedName
			// below.
			int iStrlen5 = 256;
			iRet = srcBuf.readCString(ref szAddName, iStrlen5);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			}

			//end unpack general type
			//begin unpack general type
			{
			int iStrlen6 = 256;
			iRet = srcBuf.readCString(ref szAddedName, iStrlen6);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			}

			//end unpack general type

			return iRet;
		}
		
		
		public TdrError.ErrorType visualize( ref string buffer, int indent, Char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			
			TdrError.ErrorType iRet = visualize( ref destBuf, indent , separator);
			
			buffer = destBuf.getVisualBuf();
			
			return iRet;			
}

		
		public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, Char separator) 
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// Both strings are flat fields, so they print at the caller's indent with no nested
			// level.
			iRet = TdrBufUtil.printString( ref destBuf, indent, separator, "[szAddName]", szAddName);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			

			iRet = TdrBufUtil.printString( ref destBuf, indent, separator, "[szAddedName]", szAddedName);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			

			return iRet;
		}


		/// <summary>
		/// Same length check as the other types, followed by the same fixed result.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte [] buffer, int size, ref uint sizeInfo) 
		{	
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
		}


		/// <summary>
		/// Never reads srcBuf and always returns the not-set error.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) 
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}	
}

namespace PKGMETA
{
	/// <summary>
	/// Encodes the nested blob first, then a 4-byte signed result code, in that order for pack,
	/// unpack and load alike.
	/// </summary>
	public class SC_PKG_ADD_FRIEND_RSP:tsf4g_csharp_interface
	{	
		public DT_PLAYER_SHARE_DATA_BLOB stShareDataBlob;
		/// <summary>
		/// Neither the constructor nor construct sets this field, so it holds the int default of 0
		/// until it is assigned or read.
		/// </summary>
		public int iRet;

		public SC_PKG_ADD_FRIEND_RSP()
		{	
 			stShareDataBlob = new DT_PLAYER_SHARE_DATA_BLOB();
		}

		//meta version
		public readonly static uint BASEVERSION = 1;
		public readonly static uint CURRVERSION = 1;
		
		//utility functions	
		public TdrError.ErrorType construct()
		{
			// Returns success without touching stShareDataBlob or the result field.
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			//begin member construct
			//end member construct

			return iRet;
		}
		
		public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
		{
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            TdrWriteBuf destBuf = new TdrWriteBuf( ref buffer, size);
            TdrError.ErrorType iRet = pack( ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
		}
	
		
		public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer) 
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						
			//select the cut version		
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if(BASEVERSION > cutVer)
			{
				return (TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL);
			}

			//begin pack general type
			iRet = stShareDataBlob.pack( ref destBuf, cutVer);
			// The result field is written only after the blob succeeds. The write uses this.iRet
			// because the local iRet, which holds the status code, hides the field of the same
			// name.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				
				return iRet;
			}

			//end pack general type

			//begin pack int type
			iRet = destBuf.writeInt32(this.iRet);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			//end pack int type

			return iRet;
		}


		public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
		{
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);
            TdrError.ErrorType iRet = unpack( ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
		}

		
		public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer) 
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						
			//select the cut version		
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if(BASEVERSION > cutVer)
			{
				return (TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL);
			}
	
			//begin unpack general type
			iRet = stShareDataBlob.unpack( ref srcBuf, cutVer);
			// After the blob, readInt32 fills the field through this.iRet, while the local of the
			// same name receives the status code.
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			//end unpack general type
			//begin unpack int type
			iRet = srcBuf.readInt32(ref this.iRet);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			//end unpack int type

			return iRet;
		}
		
		/// <summary>
		/// Wraps the array the same way unpack does and always reports usedSize, even on failure.
		/// </summary>
		public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
		{
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);
            TdrError.ErrorType iRet = load( ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
		}

		public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer) 
		{
			// The setting is switched off before reading the blob, which is read through its own
			// load, and before the result code.
			srcBuf.disableEndian();
						
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
						
			//select the cut version		
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if(BASEVERSION > cutVer)
			{
				return (TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL);
			}
	
			//begin unpack general type
			iRet = stShareDataBlob.load( ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			//end unpack general type
			//begin unpack int type
			iRet = srcBuf.readInt32(ref this.iRet);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			//end unpack int type

			return iRet;
		}
		
		
		public TdrError.ErrorType visualize( ref string buffer, int indent, Char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			
			TdrError.ErrorType iRet = visualize( ref destBuf, indent , separator);
			
			buffer = destBuf.getVisualBuf();
			
			return iRet;			
}

		
		public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, Char separator) 
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// Prints the blob's label first, then the blob's fields under it.
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[stShareDataBlob]",true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			//begin visualize general type
			if (0 > indent)
			{
				// A negative indent is passed on unchanged. Otherwise the blob's fields go one
				// level deeper, while [iRet] is printed later as a decimal at the caller's indent.
				iRet = stShareDataBlob.visualize( ref destBuf, indent, separator);
			}
			else
			{
				iRet = stShareDataBlob.visualize( ref destBuf, indent+1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			//end visualize general type

			//begin visualize int type 
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iRet]", "{0:d}", this.iRet);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			//end visualize int type

			return iRet;
		}


		/// <summary>
		/// Same length check as the other types, and the result comes from the overload below.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte [] buffer, int size, ref uint sizeInfo) 
		{	
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size);
            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
		}


		/// <summary>
		/// Same fixed not-set result as the other two types, and sizeInfo is left as passed.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) 
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}	
}
