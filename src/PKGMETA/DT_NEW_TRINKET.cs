/*
 * Stores a record of six fields. It moves the record between memory and a byte stream using the
 * tsf4g_tdr_csharp read and write buffers, and can render it as text. The byte[] entry points
 * validate the array, build a buffer around it, and delegate to a same-named overload. That
 * overload first normalizes the version and then reads or writes each field in one fixed sequence;
 * the stream has no tags, so pack, unpack and load depend on that shared order. Any failing call
 * ends the method with its error code. Size-info lookup is never supported and always fails.
 */
namespace PKGMETA
{
	using tsf4g_tdr_csharp;
	
	public class DT_NEW_TRINKET : tsf4g_csharp_interface
	{
		/// <summary>
		/// Serialized and printed in exactly this declaration order, with skilList contributing two
		/// items between bSkillNum and dwExp.
		/// </summary>
		public uint dwSeq;
		public uint dwId;
		public int iLevel;
		public byte bSkillNum;
		/// <summary>
		/// Allocated with length 2 in the constructor. The loops below read and write indexes 0 and
		/// 1 directly, so a shorter replacement array makes them throw instead of returning an
		/// error.
		/// </summary>
		public uint[] skilList;
		public uint dwExp;
		
		/// <summary>
		/// With both set to 1, the clamping in pack, unpack and load always yields 1, so the
		/// too-small return only matters if these values are changed.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		
		public DT_NEW_TRINKET()
		{
			skilList = new uint[2];
		
		}
		
		/// <summary>
		/// Returns success without changing any field.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		
		}
		
		/**
		*@brief pack a structure instance into a network stream
		*@param[in/out] buffer the stream buffer
		*@param cutVer 写入的版本号
		*@return error code
		*@retval 0 成功
		*/
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Null, empty and undersized arrays fail here with TDR_ERR_INVALID_BUFFER_PARAMETER
			// before any write takes place.
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
	        {
	            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }
	        
	        TdrWriteBuf hsbuf = new TdrWriteBuf(ref buffer, size);
	        TdrError.ErrorType iRet = this.pack(ref hsbuf, cutVer);
			// Only a complete pack copies back the buffer and usedSize. A failed one leaves
			// usedSize as it was, so callers should check the return code before using it.
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
			    buffer = hsbuf.getBeginPtr();
			    usedSize = hsbuf.getUsedSize();
			}
			
			return iRet;
		}
		
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// cutVer 0 and any value above CURRVERSION both fall back to CURRVERSION. For example,
			// 3 becomes 1. The fields written below do not depend on cutVer.
			if ((cutVer == 0) || (CURRVERSION < cutVer))
	        {
	            cutVer = CURRVERSION;
	        }
	
	        if (BASEVERSION > cutVer)
	        {
	            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
	
		
			// Going by the method names, this writes three 32-bit values, one 8-bit value, two
			// 32-bit items and one more 32-bit value, 25 bytes in total. The first failing write
			// stops the rest.
			iRet = destBuf.writeUInt32(dwSeq);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		     {
				return iRet;
		     }
			
			
			iRet = destBuf.writeUInt32(dwId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		     {
				return iRet;
		     }
			
			
			iRet = destBuf.writeInt32(iLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		     {
				return iRet;
		     }
			
			
			iRet = destBuf.writeUInt8(bSkillNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		     {
				return iRet;
		     }
			
	
			// Always two iterations; bSkillNum is written but does not control how many skilList
			// items follow.
			for (int i1=0; i1 < 2; i1 ++)
			{
			
				iRet = destBuf.writeUInt32(skilList[i1]);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		      {
					return iRet;
		      }
			
			}
			
			
			iRet = destBuf.writeUInt32(dwExp);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		     {
				return iRet;
		     }
			
			
	
			return iRet;
		}
		
		/**
		*@brief unpack a structure instance from a network stream
		*@param[in] buffer 输入的stream buffer
		*@param[in] cutVer 实际的版本号
		*@return error code
		*retval 0  成功
		*/
		public  TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
	        {
	            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }
			
	        TdrReadBuf hsbuf = new TdrReadBuf(ref buffer, size);
	        TdrError.ErrorType iRet = this.unpack(ref hsbuf, cutVer);
			
			// Assigned even on failure, so usedSize then reflects how far the read buffer got
			// before the error.
			usedSize = hsbuf.getUsedSize();
			
			return iRet;
		}
		
		
		public  TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// The same clamp as pack. The stream is read with one fixed layout for every cutVer,
			// so it must have been written in exactly this field order.
			if ((cutVer == 0) || (CURRVERSION < cutVer))
	        {
	            cutVer = CURRVERSION;
	        }
	
	        if (BASEVERSION > cutVer)
	        {
	            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
	
		
			// Each read stores straight into its field. If a later read fails, the fields already
			// read keep their new values and the rest keep their old ones.
			iRet = srcBuf.readUInt32(ref dwSeq);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		     {
				return iRet;
		     }
			
			
			iRet = srcBuf.readUInt32(ref dwId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		     {
				return iRet;
		     }
			
			
			iRet = srcBuf.readInt32(ref iLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		     {
				return iRet;
		     }
			
			
			iRet = srcBuf.readUInt8(ref bSkillNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		     {
				return iRet;
		     }
			
	
			// Reads exactly two items regardless of the bSkillNum value just read.
			for (int i1=0; i1 < 2; i1 ++)
			{
			
				iRet = srcBuf.readUInt32(ref skilList[i1]);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		      {
					return iRet;
		      }
			
			}
			
			
			iRet = srcBuf.readUInt32(ref dwExp);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		     {
				return iRet;
		     }
			
			
	
			return iRet;
		}
		
		
		/**
		*@brief load a structure instance from a network stream
		*@param[in/out] buffer the stream buffer
		*@param cutVer 读取的版本号
		*@return error code
		*@retval 0 成功
		*/
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
	        {
	            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }
			
	        TdrReadBuf hsbuf = new TdrReadBuf(ref buffer, size);
	        TdrError.ErrorType iRet = this.load(ref hsbuf, cutVer);
			
			usedSize = hsbuf.getUsedSize();
			
			return iRet;
		}
		
		
		public  TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Applied to the caller's buffer before the version check and never undone here. The
			// field sequence that follows is the same as unpack.
			srcBuf.disableEndian();
		
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((cutVer == 0) || (CURRVERSION < cutVer))
	        {
	            cutVer = CURRVERSION;
	        }
	
	        if (BASEVERSION > cutVer)
	        {
	            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
	
		
			iRet = srcBuf.readUInt32(ref dwSeq);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		     {
				return iRet;
		     }
			
			
			iRet = srcBuf.readUInt32(ref dwId);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		     {
				return iRet;
		     }
			
			
			iRet = srcBuf.readInt32(ref iLevel);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		     {
				return iRet;
		     }
			
			
			iRet = srcBuf.readUInt8(ref bSkillNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		     {
				return iRet;
		     }
			
	
			for (int i1=0; i1 < 2; i1 ++)
			{
			
				iRet = srcBuf.readUInt32(ref skilList[i1]);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		      {
					return iRet;
		      }
			
			}
			
			
			iRet = srcBuf.readUInt32(ref dwExp);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		     {
				return iRet;
		     }
			
			
	
			return iRet;
		}
		

		
		/**
		* @brief print the information of the specified instance of meta into a string buffer
		* @param[out] buffer the string buffer
		* @param[in] indent indent symbol number, usually it's 0 when called by user
		* @param[in] separator separator for each element, usually it;s ',' or ';'
		* @return error code
		*/
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator){
			TdrVisualBuf hsbuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref hsbuf, indent, separator);
			// The output string is assigned even if visualizing fails partway, so it may hold only
			// the leading fields.
			buffer = hsbuf.getVisualBuf();
			return iRet;
		}
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator){
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
		
		
			// Output follows the stream order. Each field goes through printVariable with the
			// caller's indent and separator.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSeq]", "{0:d}", dwSeq);
	        if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }
		
		
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwId]", "{0:d}", dwId);
	        if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }
		
		
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevel]", "{0:d}", iLevel);
	        if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }
		
		
			// Printed as two-digit hex with a 0x prefix, for example 255 as 0xff; the other fields
			// use decimal.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSkillNum]", "0x{0:x2}", bSkillNum);
	        if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }
		
	
			// Prints the header for a fixed 2-item array. The items are written each after a space,
			// followed by one trailing separator.
			iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[skilList]", 2);
		    if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }
		
		    for( int i2=0; i2 < 2; i2++ )
		    {
		    
		        // With items 3 and 12 this emits " 3" then " 12", and the separator written next
		        // closes the list.
		        iRet = destBuf.sprintf(" {0:d}", skilList[i2]);
		        if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
		            return iRet;
		        }
		    }
		    
		
				
		    iRet = destBuf.sprintf("{0}", separator);
		    if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
		    {
		        return iRet;
		    }
		
		
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwExp]", "{0:d}", dwExp);
	        if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }
		
	
				
			return iRet;
		}
		
		
		/**
		*@brief Get size information fromthe stream buffer
		*@param buffer the stream buffer
		*@param[out] sizeinfo the size information
		*@return error code
		*/
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// Only the array check has effect: any call that passes it ends in
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO from the overload below, and sizeInfo is never
			// assigned.
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
	        {
	            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }
			
	        TdrReadBuf hsbuf = new TdrReadBuf(ref buffer, size);
	        TdrError.ErrorType iRet = this.getSizeInfo(hsbuf, ref sizeInfo);
			return iRet;
		}
	
		
		/**
		*@brief Get size information fromthe stream buffer
		*@param[in] srcBuf the stream buffer
		*@param[out] sizeinfo the size information
		*@return error code
		*/
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Fails unconditionally; srcBuf is not read and sizeInfo is not changed.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		
	}
}
