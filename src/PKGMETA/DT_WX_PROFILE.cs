/*
 * Holds four 256-byte, zero-terminated byte strings and converts them between memory, two binary
 * layouts and readable text. pack and unpack use a length-prefixed layout: for each field, a
 * 4-byte slot is reserved first, then the string bytes and a zero terminator are written, and
 * finally the slot is filled in with the byte count. load reads a different layout, a raw image
 * with four fixed 256-byte blocks. Every byte-array overload checks its arguments, wraps the array
 * in a Tdr read or write buffer and calls the matching buffer overload. The fields are read and
 * written in declaration order throughout.
 */
using System;
using tsf4g_tdr_csharp;
namespace PKGMETA
{
public class DT_WX_PROFILE : tsf4g_csharp_interface
{
		/// <summary>
		/// Each array is allocated at exactly 256 bytes. unpack's TDR_ERR_STR_LEN_TOO_BIG check
		/// uses the array length, and load always reads 256 bytes per field, so replacing a field
		/// with a shorter array changes what both will accept.
		/// </summary>
		public DT_WX_PROFILE()
		{
			szNickname = new byte[256];
			szPicture = new byte[256];
			szSex = new byte[256];
			szUnionid = new byte[256];
		}

		/// <summary>
		/// With BASEVERSION and CURRVERSION both 1, every cutVer passed to pack, unpack or load is
		/// clamped to 1 and passes the minimum-version check.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Does nothing and reports success, so the fields keep whatever the constructor or the
		/// last unpack or load left in them.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}

		/// <summary>
		/// buffer and usedSize are only updated on success. On any error the caller's ref arguments
		/// are left as they were.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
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

		

         public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
                TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
				// Clamping example: a cutVer of 0 or 5 becomes CURRVERSION (1); a cutVer of 1 is
				// kept.
				if (cutVer == 0 || CURRVERSION < cutVer)
				{
					cutVer = CURRVERSION;
				}
			
				if (BASEVERSION > cutVer)
				{
					return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				}
			
				
			// The offset of the length slot is recorded before reserving it. reserve moves past
			// the 4 bytes so that the string follows the slot, and the slot itself is filled in
			// later by the positional writeUInt32.
			int  stMyVersion = destBuf.getUsedSize();
			ret = destBuf.reserve(sizeof(uint));
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
				

				int stTmpVersion = destBuf.getUsedSize();
				
					
					// The string must be shorter than 256 so that it and its terminator fit in a
					// 256-byte field on the other side. Example: "abc" gives a count of 3, then 3
					// bytes plus one zero are written, and the slot receives 4. A count of 256 is
					// rejected before anything is written.
					int iNicknameRefByteCount = TdrTypeUtil.cstrlen(szNickname);
					if (iNicknameRefByteCount >= (int)((uint)256))
					{
						return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
					}
					ret = destBuf.writeCString(szNickname, iNicknameRefByteCount);
					if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return ret;
					}
				
					// The terminator is written explicitly and is included in the stored length.
					// unpack requires it as the last byte.
					ret = destBuf.writeUInt8((Byte)  0x0);
					if (ret != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return ret;
					}
				
					// The size is measured from just after the slot, so it covers only the string
					// and its terminator. Passing stMyVersion makes writeUInt32 overwrite the
					// reserved slot instead of appending.
					int stCountryMyVersionRefSizeVal = destBuf.getUsedSize() - stTmpVersion;
					ret = destBuf.writeUInt32((uint)stCountryMyVersionRefSizeVal, stMyVersion);
					if (ret != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return ret;
					}
				
				

				// szPicture is written the same way: reserve a slot, write the string and
				// terminator, then backfill the slot. Only the local variable names differ from
				// the nickname block.
				int eRefMyVersion = destBuf.getUsedSize();
				ret = destBuf.reserve(sizeof(uint));
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}

				int eRefTmpVersion = destBuf.getUsedSize();
				
					
					int iPictureRefByteCount = TdrTypeUtil.cstrlen(szPicture);
					if (iPictureRefByteCount >= (int)((uint)256))
					{
						return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
					}
					ret = destBuf.writeCString(szPicture, iPictureRefByteCount);
					if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return ret;
					}
				
					ret = destBuf.writeUInt8((Byte)  0x0);
					if (ret != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return ret;
					}
				
					int eRefMyVersionRefSizeVal = destBuf.getUsedSize() - eRefTmpVersion;
					ret = destBuf.writeUInt32((uint)eRefMyVersionRefSizeVal, eRefMyVersion);
					if (ret != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return ret;
					}
				
				

				// szSex is encoded with the same slot, string, terminator and backfill sequence.
				int iRefMyVersion = destBuf.getUsedSize();
				ret = destBuf.reserve(sizeof(uint));
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}

				int iRefTmpVersion = destBuf.getUsedSize();
				
					
					int iSexRefByteCount = TdrTypeUtil.cstrlen(szSex);
					if (iSexRefByteCount >= (int)((uint)256))
					{
						return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
					}
					ret = destBuf.writeCString(szSex, iSexRefByteCount);
					if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return ret;
					}
				
					ret = destBuf.writeUInt8((Byte)  0x0);
					if (ret != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return ret;
					}
				
					int iRefMyVersionRefSizeVal = destBuf.getUsedSize() - iRefTmpVersion;
					ret = destBuf.writeUInt32((uint)iRefMyVersionRefSizeVal, iRefMyVersion);
					if (ret != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return ret;
					}
				
				

				// szUnionid is encoded last with the same sequence. The fields must stay in this
				// order for unpack to read them back.
				int stRefMyVersion = destBuf.getUsedSize();
				ret = destBuf.reserve(sizeof(uint));
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}

				int stRefTmpVersion = destBuf.getUsedSize();
				
					
					int iUnionidRefByteCount = TdrTypeUtil.cstrlen(szUnionid);
					if (iUnionidRefByteCount >= (int)((uint)256))
					{
						return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
					}
					ret = destBuf.writeCString(szUnionid, iUnionidRefByteCount);
					if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return ret;
					}
				
					ret = destBuf.writeUInt8((Byte)  0x0);
					if (ret != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return ret;
					}
				
					int stRefMyVersionRefSizeVal = destBuf.getUsedSize() - stRefTmpVersion;
					ret = destBuf.writeUInt32((uint)stRefMyVersionRefSizeVal, stRefMyVersion);
					if (ret != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return ret;
					}
				
				

            return ret;
        }
	
		
		
		/// <summary>
		/// usedSize is set even when unpack fails, so it shows how far the parse got before
		/// stopping.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{	
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			
			return ret;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// The length prefix is checked three ways before reading. It must not exceed the bytes
			// left in the buffer, it must not exceed the 256-byte array, and it must be at least 1
			// because even an empty string carries its terminator.
			uint auto_szNickname_len = 0 ;
ret = srcBuf.readUInt32(ref auto_szNickname_len);
if (ret != TdrError.ErrorType.TDR_NO_ERROR)
{
	return ret;
}
if (auto_szNickname_len > srcBuf.getLeftSize())
{
	return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
}
if(auto_szNickname_len > sizeof(Byte) * szNickname.GetLength(0))
{
	return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
}
if(1 > auto_szNickname_len)
{
	return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
}
ret = srcBuf.readCString(ref szNickname, (int)auto_szNickname_len);
if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
{
	return ret;
}
// Together, the two checks require exactly one zero, placed at the end. Example: a prefix of 4
// with bytes a,b,c,0 passes. The bytes a,0,c,0 pass the first check, but cstrlen gives 1, and 1+1
// is not 4, so the data is rejected as TDR_ERR_STR_LEN_CONFLICT.
if (szNickname[auto_szNickname_len-1] != '\0')//串长不满足一致性约束
{
	return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
}
if(auto_szNickname_len != TdrTypeUtil.cstrlen(szNickname) + 1)
{
	return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
}
			// szPicture is read under the same prefix, bounds and terminator rules. A failure here
			// leaves szNickname already overwritten.
			uint auto_szPicture_len = 0 ;
ret = srcBuf.readUInt32(ref auto_szPicture_len);
if (ret != TdrError.ErrorType.TDR_NO_ERROR)
{
	return ret;
}
if (auto_szPicture_len > srcBuf.getLeftSize())
{
	return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
}
if(auto_szPicture_len > sizeof(Byte) * szPicture.GetLength(0))
{
	return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
}
if(1 > auto_szPicture_len)
{
	return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
}
ret = srcBuf.readCString(ref szPicture, (int)auto_szPicture_len);
if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
{
	return ret;
}
if (szPicture[auto_szPicture_len-1] != '\0')//串长不满足一致性约束
{
	return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
}
if(auto_szPicture_len != TdrTypeUtil.cstrlen(szPicture) + 1)
{
	return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
}
			// szSex applies the same rules. Fields decoded before an error are not restored.
			uint auto_szSex_len = 0 ;
ret = srcBuf.readUInt32(ref auto_szSex_len);
if (ret != TdrError.ErrorType.TDR_NO_ERROR)
{
	return ret;
}
if (auto_szSex_len > srcBuf.getLeftSize())
{
	return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
}
if(auto_szSex_len > sizeof(Byte) * szSex.GetLength(0))
{
	return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
}
if(1 > auto_szSex_len)
{
	return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
}
ret = srcBuf.readCString(ref szSex, (int)auto_szSex_len);
if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
{
	return ret;
}
if (szSex[auto_szSex_len-1] != '\0')//串长不满足一致性约束
{
	return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
}
if(auto_szSex_len != TdrTypeUtil.cstrlen(szSex) + 1)
{
	return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
}
			// szUnionid is the last field. Any bytes after it are left unread, and usedSize
			// reflects only what was consumed.
			uint auto_szUnionid_len = 0 ;
ret = srcBuf.readUInt32(ref auto_szUnionid_len);
if (ret != TdrError.ErrorType.TDR_NO_ERROR)
{
	return ret;
}
if (auto_szUnionid_len > srcBuf.getLeftSize())
{
	return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
}
if(auto_szUnionid_len > sizeof(Byte) * szUnionid.GetLength(0))
{
	return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
}
if(1 > auto_szUnionid_len)
{
	return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
}
ret = srcBuf.readCString(ref szUnionid, (int)auto_szUnionid_len);
if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
{
	return ret;
}
if (szUnionid[auto_szUnionid_len-1] != '\0')//串长不满足一致性约束
{
	return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
}
if(auto_szUnionid_len != TdrTypeUtil.cstrlen(szUnionid) + 1)
{
	return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
}

            return ret;

        }
	


/// <summary>
/// As with unpack, usedSize is updated even when load fails.
/// </summary>
public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();


			return ret;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// The buffer's endian handling is turned off before the raw fields are read.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// Each field is read as a fixed 256-byte block with no length prefix and no terminator
			// checks. This matches the offsets 0, 256, 512 and 768 given beside the fields, so a
			// complete image is 1024 bytes.
			int szNickname_count = 256;
ret = srcBuf.readCString(ref szNickname, szNickname_count);
if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
{
	return ret;
}
int szPicture_count = 256;
ret = srcBuf.readCString(ref szPicture, szPicture_count);
if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
{
	return ret;
}
int szSex_count = 256;
ret = srcBuf.readCString(ref szSex, szSex_count);
if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
{
	return ret;
}
int szUnionid_count = 256;
ret = srcBuf.readCString(ref szUnionid, szUnionid_count);
if ( ret != TdrError.ErrorType.TDR_NO_ERROR)
{
	return ret;
}

			return ret;
		}

/// <summary>
/// buffer receives the text built so far even if a field fails to print.
/// </summary>
public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destVBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize(ref destVBuf, indent, separator);
			buffer = destVBuf.getVisualBuf();
			

			return ret;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			
		  // Each field is printed under its bracketed name in declaration order, and printing
		  // stops at the first error.
		  ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szNickname]", szNickname);
          if (ret != TdrError.ErrorType.TDR_NO_ERROR)
          {
              return ret;
          }
        
		  ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPicture]", szPicture);
          if (ret != TdrError.ErrorType.TDR_NO_ERROR)
          {
              return ret;
          }
        
		  ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szSex]", szSex);
          if (ret != TdrError.ErrorType.TDR_NO_ERROR)
          {
              return ret;
          }
        
		  ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szUnionid]", szUnionid);
          if (ret != TdrError.ErrorType.TDR_NO_ERROR)
          {
              return ret;
          }
        

            return ret;
        }
	

		/// <summary>
		/// Each field is a zero-terminated byte string in a 256-byte array. pack accepts at most
		/// 255 bytes of content per field.
		/// </summary>
		public byte[]			szNickname;		/* size: 256, offset: 0 */
		public byte[]			szPicture;		/* size: 256, offset: 256 */
		public byte[]			szSex;		/* size: 256, offset: 512 */
		public byte[]			szUnionid;		/* size: 256, offset: 768 */
		
				/// <summary>
				/// The buffer is validated and then passed on. The result is always the error
				/// returned by the overload below, with sizeInfo left unchanged.
				/// </summary>
				public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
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
	   	/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or assigning
	   	/// sizeInfo.
	   	/// </summary>
	   	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
		    return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	
	}
}
