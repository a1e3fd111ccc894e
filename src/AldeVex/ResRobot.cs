/*
 * Serializes a record of three 32-bit integers and two 128-byte zero-terminated byte strings to
 * and from TDR buffers, and can also print it as text. The byte[] overloads of pack, unpack, load
 * and getSizeInfo check the array and size, wrap the array in a TdrWriteBuf or TdrReadBuf, and
 * hand off to the buffer overloads. Those overloads handle the fields in declaration order and
 * return the first non-success code. pack and unpack share a layout in which each string carries a
 * 4-byte length prefix. load instead disables endian handling and reads each string with a fixed
 * length of 128.
 */
using tsf4g_tdr_csharp;

namespace AldeVex
{
	public class ResRobot : tsf4g_csharp_interface
	{
		/// <summary>
		/// Allocates both string arrays at 128 bytes; this capacity caps the length prefix unpack
		/// accepts and is the length load reads for each string.
		/// </summary>
		public ResRobot()
		{
			szDesc = new byte[ 128 ] ;
			szIcon = new byte[ 128 ] ;
		}
		//元数据基础版本
		public static readonly uint BASEVERSION = 1 ;

		//元数据当前版本
		public static readonly uint CURRVERSION = 1 ;

		public int iID ;

		public int iScore ;

		public int iForce ;

		public byte[] szDesc ;

		public byte[] szIcon ;

		/// <summary>
		/// Does no work and always reports success, since the constructor has already allocated the
		/// arrays.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return  iRet ;
		}
		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array, before writing anything.
		/// On success, buffer is replaced by the write buffer's start and usedSize gets the byte
		/// count; on failure both keep their incoming values.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size ,ref int usedSize ,uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER ;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size) ;
			TdrError.ErrorType iRet =pack(ref destBuf, cutVer) ;
			if(iRet ==  TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr() ;
				usedSize = destBuf.getUsedSize() ;
			}
			return iRet;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			 // A cutVer of 0 or above CURRVERSION becomes CURRVERSION; with both versions at 1,
			 // every input ends as 1 here.
			 if (cutVer == 0 || CURRVERSION < cutVer) 
			    cutVer = CURRVERSION; 
                                                
			 if (BASEVERSION > cutVer) 
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
			// The integers go first, 4 bytes each in declaration order, so the first string's
			// prefix starts 12 bytes in.
			iRet = destBuf.writeInt32(  iID)  ;
			if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			iRet = destBuf.writeInt32(  iScore)  ;
			if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			iRet = destBuf.writeInt32(  iForce)  ;
			if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			//variable prepare: Get Postion to write, and reserver 4 byte
			int iPosSzDesc = destBuf.getUsedSize() ; 

			// Holds 4 bytes for the length prefix, whose value is only known after the string and
			// its terminator are written; iPosSzDesc records where to patch it.
			iRet = destBuf.reserve(4) ;
			if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			//variable prepare: record the begin position
			int iBeginPosSzDesc = destBuf.getUsedSize() ; 

			 int iCStrSizeInfoszDesc = TdrTypeUtil.cstrlen(szDesc);
			 // A count of 127 at most keeps the text plus its terminator within the 128 bytes that
			 // unpack accepts.
			 if (iCStrSizeInfoszDesc >= 128)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			iRet = destBuf.writeCString(  szDesc, iCStrSizeInfoszDesc)  ;
			if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			// Writes the terminator explicitly, because the count passed to writeCString does not
			// include it.
			iRet = destBuf.writeUInt8( 0 ) ;
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			    return iRet; 
			//variable prepare: get the length
			int iLenszDesc = destBuf.getUsedSize() - iBeginPosSzDesc; 
			// Patches the prefix at the saved offset with the bytes written since the reservation.
			// Example: "abc" is 3 bytes plus the terminator, so the prefix is 4 and the field
			// takes 8 bytes in all.
			iRet = destBuf.writeUInt32((uint)iLenszDesc, iPosSzDesc); 
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
				return iRet; 

			//variable prepare: Get Postion to write, and reserver 4 byte
			int iPosSzIcon = destBuf.getUsedSize() ; 

			iRet = destBuf.reserve(4) ;
			if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			//variable prepare: record the begin position
			int iBeginPosSzIcon = destBuf.getUsedSize() ; 

			 // szIcon gets the same reserve, 127-byte limit, terminator and patch steps as szDesc.
			 int iCStrSizeInfoszIcon = TdrTypeUtil.cstrlen(szIcon);
			 if (iCStrSizeInfoszIcon >= 128)
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			iRet = destBuf.writeCString(  szIcon, iCStrSizeInfoszIcon)  ;
			if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			iRet = destBuf.writeUInt8( 0 ) ;
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			    return iRet; 
			//variable prepare: get the length
			int iLenszIcon = destBuf.getUsedSize() - iBeginPosSzIcon; 
			iRet = destBuf.writeUInt32((uint)iLenszIcon, iPosSzIcon); 
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
				return iRet; 

			return iRet;
		}
		/// <summary>
		/// Same argument checks as pack, but usedSize is set to the bytes consumed even when
		/// unpacking fails part way.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size ,ref int usedSize ,uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER ;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size) ;
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer) ;
			usedSize = srcBuf.getUsedSize() ;
			return iRet;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer) 
			    cutVer = CURRVERSION; 
                                                
			if (BASEVERSION > cutVer) 
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
			iRet = srcBuf.readInt32(  ref iID)  ;
			if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			iRet = srcBuf.readInt32(  ref iScore)  ;
			if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			iRet = srcBuf.readInt32(  ref iForce)  ;
			if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			uint uiLenszDesc = 0; 
			iRet = srcBuf.readUInt32(ref uiLenszDesc); 
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
				return iRet; 
			// The prefix is checked against the remaining input, then the 128-byte array, then a
			// minimum of 1 for the terminator, all before any string byte is read.
			if (uiLenszDesc > srcBuf.getLeftSize()) 
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ; 
			if ((int)uiLenszDesc > szDesc.GetLength(0)) 
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG; 
			if (1 > uiLenszDesc) 
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL; 
			iRet = srcBuf.readCString(ref szDesc, (int)uiLenszDesc); 
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
				return iRet; 
			// The last byte read must be the terminator, and cstrlen plus 1 must equal the prefix,
			// so a zero earlier in the text is rejected. Example: prefix 4 with a,b,c,0 passes;
			// a,0,c,0 gives 2 and fails.
			if (szDesc[uiLenszDesc-1] != 0) 
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT; 
			int iStrLenszDesc = TdrTypeUtil.cstrlen(szDesc)  + 1; 
			if (uiLenszDesc != iStrLenszDesc) 
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT; 
			// szIcon is read and validated exactly as szDesc was.
			uint uiLenszIcon = 0; 
			iRet = srcBuf.readUInt32(ref uiLenszIcon); 
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
				return iRet; 
			if (uiLenszIcon > srcBuf.getLeftSize()) 
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ; 
			if ((int)uiLenszIcon > szIcon.GetLength(0)) 
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG; 
			if (1 > uiLenszIcon) 
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL; 
			iRet = srcBuf.readCString(ref szIcon, (int)uiLenszIcon); 
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
				return iRet; 
			if (szIcon[uiLenszIcon-1] != 0) 
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT; 
			int iStrLenszIcon = TdrTypeUtil.cstrlen(szIcon)  + 1; 
			if (uiLenszIcon != iStrLenszIcon) 
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT; 
			return iRet;
		}
		public TdrError.ErrorType load(ref byte[] buffer, int size ,ref int usedSize ,uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER ;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size) ;
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer) ;
			usedSize = srcBuf.getUsedSize() ;
			return iRet;
		}
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Turns off endian handling on the caller's read buffer, and the change stays on
			// srcBuf after return.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer) 
			    cutVer = CURRVERSION; 
                                                
			if (BASEVERSION > cutVer) 
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
			iRet = srcBuf.readInt32(  ref iID)  ;
			if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			iRet = srcBuf.readInt32(  ref iScore)  ;
			if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			iRet = srcBuf.readInt32(  ref iForce)  ;
			if (iRet !=  TdrError.ErrorType.TDR_NO_ERROR)
				return iRet;
			// With no prefix in this layout, each string is read with the full array length of
			// 128.
			int lenszDesc = 128; 
			iRet = srcBuf.readCString(ref szDesc, (int)lenszDesc); 
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
				return iRet; 
			int lenszIcon = 128; 
			iRet = srcBuf.readCString(ref szIcon, (int)lenszIcon); 
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
				return iRet; 
			return iRet;
		}
		/// <summary>
		/// Builds the text in a fresh visual buffer and copies it out even when a field fails, so
		/// buffer may hold a partial dump.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf() ;
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator) ;
			buffer = destBuf.getVisualBuf() ;
			return iRet;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Prints each field under its bracketed label and returns on the first error; the
			// strings go through printString rather than a format pattern.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iID]", "{0:d}",  iID);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iScore]", "{0:d}",  iScore);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iForce]", "{0:d}",  iForce);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDesc]", szDesc);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szIcon]", szIcon);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			return iRet;
		}
		/// <summary>
		/// After the length checks it hands off to the overload below, so the result is
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO and sizeInfo is never written.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER ;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size) ;
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo) ;
			return iRet;
		}
		/// <summary>
		/// Returns this code unconditionally and leaves sizeInfo as passed in.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO ;
		}
	}
}
