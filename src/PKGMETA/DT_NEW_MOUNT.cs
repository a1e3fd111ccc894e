/*
 * Holds one record of six fields. It converts the record to and from a byte stream through the
 * tsf4g_tdr_csharp buffers, and into text. Each entry point that takes a raw byte[] checks the
 * array, wraps it in a TdrWriteBuf or TdrReadBuf, and hands off to the overload of the same name.
 * That overload clamps the version and then moves the fields one at a time in a fixed order, which
 * pack, unpack and load must share because the stream carries no field names. The first failing
 * step returns its error and skips the rest. Size-info lookup always reports an error.
 */
namespace PKGMETA
{
	using tsf4g_tdr_csharp;
	
	public class DT_NEW_MOUNT : tsf4g_csharp_interface
	{
		/// <summary>
		/// Public fields with no checks on their values. Every serializer and visualize walks them
		/// in this declaration order: dwSeq, dwId, iLevel, bSkillNum, the two skilList items, then
		/// dwExp.
		/// </summary>
		public uint dwSeq;
		public uint dwId;
		public int iLevel;
		public byte bSkillNum;
		/// <summary>
		/// The constructor sizes this at 2, and every loop below indexes 0 and 1. If the array is
		/// replaced with fewer than two items, those loops throw IndexOutOfRangeException instead
		/// of returning an error code.
		/// </summary>
		public uint[] skilList;
		public uint dwExp;
		
		/// <summary>
		/// Both constants are 1, so the clamping in pack, unpack and load turns every cutVer into
		/// 1. The TDR_ERR_CUTVER_TOO_SMALL branch can only be reached if these values change.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		
		public DT_NEW_MOUNT()
		{
			skilList = new uint[2];
		
		}
		
		/// <summary>
		/// Only reports success; no field is reset, and skilList keeps its two slots from the
		/// constructor.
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
			// A null or empty array, or a size larger than the array, is rejected before any
			// TdrWriteBuf is built. buffer and usedSize are then left untouched.
			if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
	        {
	            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }
	        
	        TdrWriteBuf hsbuf = new TdrWriteBuf(ref buffer, size);
	        TdrError.ErrorType iRet = this.pack(ref hsbuf, cutVer);
			// buffer and usedSize are written back only on success. After a failed write the
			// caller's usedSize keeps its previous value.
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
			// Worked values: cutVer 0 becomes 1, cutVer 5 becomes 1, and 1 stays 1. cutVer is not
			// read again after the check, so every version writes the same fields.
			if ((cutVer == 0) || (CURRVERSION < cutVer))
	        {
	            cutVer = CURRVERSION;
	        }
	
	        if (BASEVERSION > cutVer)
	        {
	            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
	
		
			// Going by the widths in the method names, the record is 4+4+4+1+2×4+4 = 25 bytes.
			// Each write is checked before the next, so a failure leaves every later field
			// unwritten.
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
			
	
			// Runs exactly twice whatever bSkillNum holds, so both slots are always written,
			// matching the fixed two-item reads in unpack and load.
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
			
			// Set whether or not unpacking succeeded, so after an error it gives the read buffer's
			// count at the point reading stopped.
			usedSize = hsbuf.getUsedSize();
			
			return iRet;
		}
		
		
		public  TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((cutVer == 0) || (CURRVERSION < cutVer))
	        {
	            cutVer = CURRVERSION;
	        }
	
	        if (BASEVERSION > cutVer)
	        {
	            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
	
		
			// A failure partway through leaves the earlier fields overwritten from the stream
			// while the later ones keep their old values, so the object can end up half-updated.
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
			
	
			// The count is the fixed 2; the bSkillNum value read just before does not limit it.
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
			// This runs before the version check and nothing here restores it, so the caller's
			// TdrReadBuf keeps the setting even on an early return. Apart from this call, the
			// reads match unpack field for field.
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
			// Assigned even when the inner call fails, in which case the text holds only the
			// fields printed before the error.
			buffer = hsbuf.getVisualBuf();
			return iRet;
		}
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator){
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
		
		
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
		
		
			// bSkillNum prints as two-digit hex, so 10 appears as 0x0a; the other integers print
			// in decimal.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSkillNum]", "0x{0:x2}", bSkillNum);
	        if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }
		
	
			// Header for a fixed 2-item array. The items are written each after a space, and one
			// separator closes the list.
			iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[skilList]", 2);
		    if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }
		
		    for( int i2=0; i2 < 2; i2++ )
		    {
		    
		        // Example: items 7 and 9 with separator ';' append " 7 9" here, and the separator
		        // written next closes the list.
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
			// Past this check, the overload below always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, so
			// sizeInfo is never written on any path.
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
			// Returns the same error for every input, without reading srcBuf or assigning
			// sizeInfo.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		
	}
}
