/*
 * Two message records are converted to and from byte buffers in three ways. pack writes the fields
 * in declaration order and gives each string a 4-byte length prefix; the prefix is reserved first
 * and filled in after the string and its terminating zero byte are written. unpack reads that same
 * layout and checks each prefix against the bytes left, the field capacity and where the string's
 * terminator actually falls. load reads a different layout: 256-byte string slots with no
 * prefixes, after turning off endian handling on the reader. The byte[] overloads wrap the array
 * in a TdrWriteBuf or TdrReadBuf, delegate to the buffer overloads and report the bytes used,
 * while visualize renders the fields as labelled text.
 */
using System;

using tsf4g_tdr_csharp;

namespace PKGMETA 
{
	/// <summary>
	/// Holds two zero-terminated byte strings; pack, unpack and load all process szAppid before
	/// szRefreshToken, so that order is part of the wire format.
	/// </summary>
	public class JSON_WX_REFRESH_TOKEN : tsf4g_csharp_interface
	{
		/// <summary>
		/// Both bounds are 1, so after the clamping in pack, unpack and load every cutVer becomes
		/// 1: a value of 0 or above 1 is replaced and 1 is kept.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		///<summary>
		///szAppid
		///</summary>
		public Byte[] szAppid;

		///<summary>
		///szRefreshToken
		///</summary>
		public Byte[] szRefreshToken;

		public JSON_WX_REFRESH_TOKEN()
		{
			// The capacity of 256 includes the terminator: pack rejects strings of 256 or more
			// bytes, so at most 255 bytes plus one zero byte are stored.
			szAppid = new Byte[256];
			szRefreshToken = new Byte[256];
		}


		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}

		/// <summary>
		/// Checks that the buffer is non-null and non-empty and that size does not exceed its
		/// length. buffer and usedSize are only reassigned when packing succeeds, so on any error
		/// usedSize keeps the caller's previous value.
		/// </summary>
		public TdrError.ErrorType pack(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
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

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

      ///if cutVer isn't valid, use the current version
      if(0 == cutVer || CURRVERSION < cutVer)
      {
        cutVer = CURRVERSION;
      }

      if(BASEVERSION > cutVer)
	  {
      	return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	  }

			
			//pack metalib 
			int metaSizePackOffset = destBuf.getUsedSize();
			ret = destBuf.reserve(sizeof(UInt32));
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			int metaSizeUsedSize = destBuf.getUsedSize();

			//pack entry
			int szAppidSize = TdrTypeUtil.cstrlen(szAppid);

			//测试长度是否超出范围
			if(szAppidSize >= 256)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			ret = destBuf.writeCString(szAppid, szAppidSize);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			// The explicit terminator is counted in the prefix, and unpack rejects any string
			// whose last byte is not zero.
			ret = destBuf.writeUInt8(0);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

		
			// The length is measured from just after the reserved prefix, so it counts only the
			// string bytes and the terminator (5 in the "wx12" example).
			Int32 metaSize = destBuf.getUsedSize() - metaSizeUsedSize;

			// Back-fills the reserved slot at metaSizePackOffset rather than appending, so the
			// prefix sits immediately before the bytes it measures.
			ret = destBuf.writeUInt32((UInt32)metaSize, metaSizePackOffset);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			//pack metalib 
			metaSizePackOffset = destBuf.getUsedSize();
			ret = destBuf.reserve(sizeof(UInt32));
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			metaSizeUsedSize = destBuf.getUsedSize();

			//pack entry
			int szRefreshTokenSize = TdrTypeUtil.cstrlen(szRefreshToken);

			//测试长度是否超出范围
			if(szRefreshTokenSize >= 256)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			ret = destBuf.writeCString(szRefreshToken, szRefreshTokenSize);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			ret = destBuf.writeUInt8(0);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

		
			metaSize = destBuf.getUsedSize() - metaSizeUsedSize;

			ret = destBuf.writeUInt32((UInt32)metaSize, metaSizePackOffset);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}


			return ret;
		}
    
		/// <summary>
		/// usedSize is assigned even when unpacking fails, so the caller can see how far reading
		/// got before the error.
		/// </summary>
		public TdrError.ErrorType unpack(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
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

			///if cutVer isn't valid, use the current version
			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


		  //unpack metalib 
			UInt32 metaSize = 0;
			// The first 4 bytes are szAppid's prefix and must equal the string length plus its
			// terminator.
			ret = srcBuf.readUInt32(ref metaSize);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// A prefix that claims more bytes than remain in the source is rejected before any
			// string bytes are read.
			if (metaSize > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			//unpack entry
			{
				// Because the prefix includes the terminator, a value of up to 256 fits the
				// 256-byte array. A value of 0 fails the next check, since even an empty string
				// needs its zero byte.
				if (metaSize > szAppid.GetLength(0))
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
					
				if (1 > metaSize)//检查是否至少是'\0'结尾
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}

				// Reads exactly metaSize bytes, the count taken from the prefix, into szAppid.
				ret = srcBuf.readCString(ref szAppid,(int)metaSize);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
				{
					return ret;
				}
				
				// The last byte covered by the prefix must be the terminator; otherwise the prefix
				// and the data disagree.
				if (szAppid[metaSize - 1] != '\0')//检查是否'\0'结尾
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
					
				// An earlier zero makes cstrlen shorter than the prefix implies. For example,
				// prefix 5 with bytes "ab\0c\0" gives splen 3, which is not 5, so the data is
				// rejected.
				int splen = TdrTypeUtil.cstrlen(szAppid)+1;
					
				if (metaSize != (UInt32)splen)  //判断读取到的长度与字符串长度是否匹配
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
			}



		  //unpack metalib 
			metaSize = 0;
			// The second prefix is read straight after szAppid's bytes, mirroring the order in
			// which pack wrote them.
			ret = srcBuf.readUInt32(ref metaSize);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			if (metaSize > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			//unpack entry
			{
				if (metaSize > szRefreshToken.GetLength(0))
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
					
				if (1 > metaSize)//检查是否至少是'\0'结尾
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}

				ret = srcBuf.readCString(ref szRefreshToken,(int)metaSize);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
				{
					return ret;
				}
				
				if (szRefreshToken[metaSize - 1] != '\0')//检查是否'\0'结尾
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
					
				int splen = TdrTypeUtil.cstrlen(szRefreshToken)+1;
					
				if (metaSize != (UInt32)splen)  //判断读取到的长度与字符串长度是否匹配
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
			}


			return ret;
		} 


		public TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return ret;
		}

	/// <summary>
	/// Reads a prefix-free layout. disableEndian is called before any read so that every read on
	/// this srcBuf uses that setting.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
	{
	      srcBuf.disableEndian();
	
		  TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
	      ///if cutVer isn't valid, use the current version
	      if(0 == cutVer || CURRVERSION < cutVer)
	      {
	        cutVer = CURRVERSION;
	      }

	      if(BASEVERSION > cutVer)
		  {
	      	return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		  }


	    //load JSON_WX_REFRESH_TOKEN for szAppid 
		{
			// Reads a fixed 256 bytes whatever the string's real length is, so this record needs
			// 512 bytes of source data.
			int loadSize = (int)256;

			ret = srcBuf.readCString(ref szAppid, loadSize);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return ret;
			}
		} 



	    //load JSON_WX_REFRESH_TOKEN for szRefreshToken 
		{
			int loadSize = (int)256;

			ret = srcBuf.readCString(ref szRefreshToken, loadSize);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return ret;
			}
		} 


	    return ret;
	} 


		//****visual****

/**	.JSON_WX_REFRESH_TOKEN
\brief	.JSON_WX_REFRESH_TOKEN的输出函数
\param[in]	buffer  输出目的地指针
\param[in]	indent  输出偏移,在输出目的地非字符串等类型下，可使用两种类型的偏移
\param[in]	separator 偏移类型标志：	字符串类型下，可使用除0,1以外的其他值，一般使用'\t',' ',等
							非字符串类型
							'\t': 输出的目的地将填充'\t'作为偏移
							' ' : 输出的目的地将填充' '作为偏移
							1  : 输出的目的地将加入'\t'作为偏移
							0  : 输出的目的地会加入' '作为偏移
\return	TdrError::ErrorType
\see	TdrError::ErrorType
*/
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			// Builds the text in a fresh TdrVisualBuf and assigns it to buffer even when
			// visualizing failed partway, so buffer may hold partial output.
			TdrVisualBuf delvierDestBuf = new TdrVisualBuf();

			TdrError.ErrorType ret = visualize(ref delvierDestBuf, indent, separator);
			buffer = delvierDestBuf.getVisualBuf();
			return ret;
		}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
	    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		// Emits one labelled entry per field in declaration order and stops at the first failure.
		ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szAppid]", szAppid);
	    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return ret;
	    }

		ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRefreshToken]", szRefreshToken);
	    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return ret;
	    }




	    return ret;
	} 


		///** Entry sizeinfo read functions */

		public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size,ref UInt32 sizeInfo)
		{
			{
				if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}

				// Wraps the bytes and delegates; the result is whatever the TdrReadBuf overload
				// returns.
				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
				TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

				return ret;
			}
	    }

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref UInt32 sizeInfo)
		{
			// No size-info field is defined for this record, so this error is returned and
			// sizeInfo is never written.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	} 

	/// <summary>
	/// Holds a 32-bit result code followed by one zero-terminated message of up to 255 bytes plus
	/// its terminator.
	/// </summary>
	public class JSON_QQ_LOGIN_VERIFY : tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		///<summary>
		///iRet
		///</summary>
		public Int32 iRet;

		///<summary>
		///szMsg
		///</summary>
		public Byte[] szMsg;

		public JSON_QQ_LOGIN_VERIFY()
		{
			szMsg = new Byte[256];
		}


		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}

		public TdrError.ErrorType pack(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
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

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

      ///if cutVer isn't valid, use the current version
      if(0 == cutVer || CURRVERSION < cutVer)
      {
        cutVer = CURRVERSION;
      }

      if(BASEVERSION > cutVer)
	  {
      	return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	  }

			
			// iRet comes first as 4 raw bytes, before the string's prefix. For example, iRet 0
			// with szMsg "ok" packs to 4+4+3 = 11 bytes.
			ret = destBuf.writeInt32(iRet);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}


			//pack metalib 
			int metaSizePackOffset = destBuf.getUsedSize();
			ret = destBuf.reserve(sizeof(UInt32));
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			int metaSizeUsedSize = destBuf.getUsedSize();

			//pack entry
			int szMsgSize = TdrTypeUtil.cstrlen(szMsg);

			//测试长度是否超出范围
			if(szMsgSize >= 256)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
			ret = destBuf.writeCString(szMsg, szMsgSize);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			ret = destBuf.writeUInt8(0);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

		
			Int32 metaSize = destBuf.getUsedSize() - metaSizeUsedSize;

			// Back-fills szMsg's prefix with its length plus terminator, 3 in the "ok" example.
			ret = destBuf.writeUInt32((UInt32)metaSize, metaSizePackOffset);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}


			return ret;
		}
    
		public TdrError.ErrorType unpack(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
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

			///if cutVer isn't valid, use the current version
			if(0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if(BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}



			// iRet must be read before the string prefix to mirror pack's order; reading them the
			// other way round would misinterpret both.
			ret = srcBuf.readInt32(ref iRet);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}


		  //unpack metalib 
			UInt32 metaSize = 0;
			ret = srcBuf.readUInt32(ref metaSize);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			if (metaSize > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			//unpack entry
			{
				// Applies the same prefix checks as the other record: at most the 256-byte
				// capacity, at least 1 for the terminator, and consistent with the terminator's
				// actual position.
				if (metaSize > szMsg.GetLength(0))
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
					
				if (1 > metaSize)//检查是否至少是'\0'结尾
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}

				ret = srcBuf.readCString(ref szMsg,(int)metaSize);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
				{
					return ret;
				}
				
				if (szMsg[metaSize - 1] != '\0')//检查是否'\0'结尾
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
					
				// If a zero appears before the last byte, the computed length falls short of the
				// prefix and the data is rejected.
				int splen = TdrTypeUtil.cstrlen(szMsg)+1;
					
				if (metaSize != (UInt32)splen)  //判断读取到的长度与字符串长度是否匹配
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
			}


			return ret;
		} 


		public TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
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
	      // disableEndian precedes the readInt32 below, so iRet is read with this buffer's endian
	      // handling turned off.
	      srcBuf.disableEndian();
	
		  TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
	      ///if cutVer isn't valid, use the current version
	      if(0 == cutVer || CURRVERSION < cutVer)
	      {
	        cutVer = CURRVERSION;
	      }

	      if(BASEVERSION > cutVer)
		  {
	      	return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		  }


	    //load JSON_QQ_LOGIN_VERIFY for iRet 
		{
			// In this layout iRet takes 4 bytes and szMsg a fixed 256, so the record needs 260
			// bytes.
			ret = srcBuf.readInt32(ref iRet);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return ret;
			}
		} 



	    //load JSON_QQ_LOGIN_VERIFY for szMsg 
		{
			int loadSize = (int)256;

			ret = srcBuf.readCString(ref szMsg, loadSize);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return ret;
			}
		} 


	    return ret;
	} 


		//****visual****

/**	.JSON_QQ_LOGIN_VERIFY
\brief	.JSON_QQ_LOGIN_VERIFY的输出函数
\param[in]	buffer  输出目的地指针
\param[in]	indent  输出偏移,在输出目的地非字符串等类型下，可使用两种类型的偏移
\param[in]	separator 偏移类型标志：	字符串类型下，可使用除0,1以外的其他值，一般使用'\t',' ',等
							非字符串类型
							'\t': 输出的目的地将填充'\t'作为偏移
							' ' : 输出的目的地将填充' '作为偏移
							1  : 输出的目的地将加入'\t'作为偏移
							0  : 输出的目的地会加入' '作为偏移
\return	TdrError::ErrorType
\see	TdrError::ErrorType
*/
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf delvierDestBuf = new TdrVisualBuf();

			TdrError.ErrorType ret = visualize(ref delvierDestBuf, indent, separator);
			buffer = delvierDestBuf.getVisualBuf();
			return ret;
		}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
	    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

		// iRet is printed in decimal using the "{0:d}" format; szMsg follows as a string entry.
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRet]","{0:d}", iRet);
	    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return ret;
	    }

		ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szMsg]", szMsg);
	    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
	    {
	        return ret;
	    }




	    return ret;
	} 


		///** Entry sizeinfo read functions */

		public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size,ref UInt32 sizeInfo)
		{
			{
				if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}

				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
				TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

				return ret;
			}
	    }

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref UInt32 sizeInfo)
		{
			// This record has no size-info field either, so the error is returned and sizeInfo is
			// left unchanged.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	} 

};
