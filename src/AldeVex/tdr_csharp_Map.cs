/*
 * Serializes two map records to and from byte buffers and renders them as text. MapChestItem holds
 * two 32-bit values. ResMap holds an id, four zero-terminated byte strings of fixed capacity, a
 * count with up to five nested MapChestItem entries, and a key count. Each byte-array method
 * checks the buffer, wraps it in a TdrWriteBuf or TdrReadBuf and calls the matching overload;
 * ResMap passes that same reader or writer to each chest item, so item bytes sit inline in the
 * map's stream. pack and unpack share a compact layout with length-prefixed strings and only the
 * counted items, so their field order must stay identical, while load reads a separate fixed-width
 * layout and visualize writes a text dump through TdrVisualBuf.
 */
using System;
using tsf4g_tdr_csharp;

namespace AldeVex
{
    /// <summary>
    /// Two-field record whose packed form is its two 32-bit values in declaration order, dwChestID
    /// then dwNeedStarNum, with no header or length prefix. ResMap nests it by calling pack,
    /// unpack, load and visualize on each element with its own buffer object.
    /// </summary>
    public class MapChestItem : tsf4g_csharp_interface
    {
      public uint dwChestID;
      public uint dwNeedStarNum;
      public MapChestItem ()
      {
      }
      /// <summary>
      /// BASEVERSION and CURRVERSION bound the cutVer that every encode and decode method accepts.
      /// A cutVer of 0 or above CURRVERSION is replaced by CURRVERSION, and one below BASEVERSION
      /// is rejected with TDR_ERR_CUTVER_TOO_SMALL; with both at 1, inputs of 0 and 7 both proceed
      /// as version 1.
      /// </summary>
      public  static readonly uint BASEVERSION = (uint)1;
      public  static readonly uint CURRVERSION = (uint)1;
      /// <summary>
      /// Resets nothing: the fields keep their current values and the method only reports
      /// TDR_NO_ERROR.
      /// </summary>
      public TdrError.ErrorType construct ()
      {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
      }
      /// <summary>
      /// Rejects a null or empty buffer, or a size larger than the array, then wraps the first size
      /// bytes in a TdrWriteBuf and delegates. buffer and usedSize are written back only when
      /// packing succeeds, so after any error the caller's usedSize keeps its old value.
      /// </summary>
      public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
      {
      
        // 网络编码的NULL,则返回
        if ((null == buffer) || (buffer.GetLength(0)==0) || (size > buffer.GetLength(0)))
        {
          return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        
        TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
        
        if (iRet == 0)
        {
          // The array is taken back from the write buffer, which received it by ref; usedSize then
          // gives how many of its bytes hold the encoding, two UInt32 values for this item.
          buffer = destBuf.getBeginPtr();
          usedSize = destBuf.getUsedSize();
        }
        
        return iRet;
        
      }
    /// <summary>
    /// Writes the fields in the order unpack and load read them; reordering either side would shift
    /// every later field in an enclosing ResMap stream. It returns the first non-zero write result,
    /// leaving any bytes already written in the buffer.
    /// </summary>
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
      {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
      
      
        if ((0 == cutVer) || (CURRVERSION < cutVer))
        {
          cutVer = CURRVERSION;
        }

        
        if (BASEVERSION > cutVer) 
        {
          return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
      
        // 写入dwChestID值
    iRet = destBuf.writeUInt32(dwChestID);
        if (iRet != 0)
        {
          return iRet;
        } 
      
        // 写入dwNeedStarNum值
    iRet = destBuf.writeUInt32(dwNeedStarNum);
        if (iRet != 0)
        {
          return iRet;
        } 
      
        return iRet;
      }
        /// <summary>
        /// Validates the buffer the same way as pack, but sets usedSize even when decoding fails,
        /// so after an error it reports how many bytes were consumed before the failure.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
      {
      
        // 网络编码的NULL,则返回
        if ((null == buffer) || (buffer.GetLength(0)==0) || (size > buffer.GetLength(0)))
        {
          return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        
        TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);  
        usedSize = srcBuf.getUsedSize();      
        return iRet;
        
      }
    /// <summary>
    /// Reads the two values back in pack's order. A failed read returns at once and can leave
    /// dwChestID updated while dwNeedStarNum keeps its previous value.
    /// </summary>
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
      {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
      
        if ((0 == cutVer) || (CURRVERSION < cutVer))
        {
          cutVer = CURRVERSION;
        }
      
        if (BASEVERSION > cutVer) 
        {
          return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        // 读取dwChestID值
    iRet = srcBuf.readUInt32(ref dwChestID);
        if (iRet != 0)
        {
          return iRet;
        } 
      
        // 读取dwNeedStarNum值
    iRet = srcBuf.readUInt32(ref dwNeedStarNum);
        if (iRet != 0)
        {
          return iRet;
        } 
      
        return iRet;
      }
      public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
      {
      
        // 网络编码的NULL,则返回
        if ((null == buffer) || (buffer.GetLength(0)==0) || (size > buffer.GetLength(0)))
        {
          return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        
        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);  
        usedSize = srcBuf.getUsedSize();      
        return iRet;
      }
    /// <summary>
    /// Same field order as unpack, but disableEndian is called on the reader before anything is
    /// read, so load and unpack decode these values through the reader in different modes.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
      {
      
        srcBuf.disableEndian();
      
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
      
        if ((0 == cutVer) || (CURRVERSION < cutVer))
        {
          cutVer = CURRVERSION;
        }
      
        if (BASEVERSION > cutVer) 
        {
          return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }   
      
        // 读取dwChestID值
    iRet = srcBuf.readUInt32(ref dwChestID);
        if (iRet != 0)
        {
          return iRet;
        } 
      
        // 读取dwNeedStarNum值
    iRet = srcBuf.readUInt32(ref dwNeedStarNum);
        if (iRet != 0)
        {
          return iRet;
        } 
      
        return iRet;
      
      }

      /// <summary>
      /// Builds the text in a fresh TdrVisualBuf and assigns its contents to buffer whether or not
      /// printing succeeded, so after an error buffer can hold a partial dump.
      /// </summary>
      public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
      {
      TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref destBuf,indent,separator);  
      buffer = destBuf.getVisualBuf();
        return iRet;
      
      } 
      
      /// <summary>
      /// Prints each field as a decimal "[name]" entry with the given indent and separator,
      /// stopping at the first error from printVariable.
      /// </summary>
      public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
      {  
        
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
      
        // 打印变长buf[dwChestID]的值
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwChestID]",
            "{0:d}", new object[]{dwChestID});
        if (iRet != 0)
        {
          return iRet;
        } 
        // 打印变长buf[dwNeedStarNum]的值
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwNeedStarNum]",
            "{0:d}", new object[]{dwNeedStarNum});
        if (iRet != 0)
        {
          return iRet;
        } 
        return iRet;
      }

      /// <summary>
      /// Checks the buffer like the other byte-array overloads, then delegates. The reader overload
      /// below returns TDR_ERR_HAVE_NOT_SET_SIZEINFO unconditionally, so any valid buffer yields
      /// that code and sizeInfo is never written.
      /// </summary>
      public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
      {
        // 网络编码的NULL,则返回
        if ((null == buffer) || (buffer.GetLength(0)==0) || (size > buffer.GetLength(0)))
        {
          return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrReadBuf inputBuffer = new TdrReadBuf(ref buffer, size);
        
        TdrError.ErrorType iRet = getSizeInfo(inputBuffer,ref sizeInfo);  
        
        return iRet;
        
      }
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
      {
        // 变长数组必须有size引用表，若没有，则表示没有设置网络编码基础数据
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
      }
    };
    /// <summary>
    /// Map record with three encodings. pack and unpack use a compact form: each string is a 32-bit
    /// length followed by its bytes and a terminating zero, and only the first dwChestNum chest
    /// entries appear. load reads a fixed-width form in which each string takes its full capacity
    /// and all five chest slots are read.
    /// </summary>
    public class ResMap : tsf4g_csharp_interface
    {
      public uint dwID;
      public byte[] szName;
      public byte[] szBackground;
      public byte[] szDesc;
      public uint dwChestNum;
      public MapChestItem[] astChestList;
      public byte[] szCondDesc;
      public uint dwNeedKeyNum;
      public ResMap ()
      {
        
        // These array lengths are the capacities the codecs check against. unpack compares a
        // length prefix with szName.GetLength(0), so 32 here allows at most 31 content bytes plus
        // the zero; szBackground, szDesc and szCondDesc allow 127.
        szName = new byte[(int)32];
        szBackground = new byte[(int)128];
        szDesc = new byte[(int)128];
        // All five chest slots are filled up front because pack, unpack and load call methods on
        // astChestList[i] without a null check; a null element would make those calls throw
        // NullReferenceException.
        astChestList = new MapChestItem[(int)5];
        for(int i=0; i<5; ++i)
        {
                astChestList[i] = new MapChestItem();
        
        }
        szCondDesc = new byte[(int)128];
      
      }
      public  static readonly uint BASEVERSION = (uint)1;
      public  static readonly uint CURRVERSION = (uint)1;
      public TdrError.ErrorType construct ()
      {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
      }
      /// <summary>
      /// Same wrapper contract as MapChestItem.pack: validate, delegate, and write back buffer and
      /// usedSize only on success.
      /// </summary>
      public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
      {
      
        // 网络编码的NULL,则返回
        if ((null == buffer) || (buffer.GetLength(0)==0) || (size > buffer.GetLength(0)))
        {
          return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        
        TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
        
        if (iRet == 0)
        {
          buffer = destBuf.getBeginPtr();
          usedSize = destBuf.getUsedSize();
        }
        
        return iRet;
        
      }
    /// <summary>
    /// Writes dwID, szName, szBackground, szDesc, dwChestNum, the counted chest items, szCondDesc
    /// and then dwNeedKeyNum; unpack reads in exactly this order. Each step returns the first
    /// non-zero result, so a failed pack leaves a partly written buffer.
    /// </summary>
    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
      {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
      
      
        if ((0 == cutVer) || (CURRVERSION < cutVer))
        {
          cutVer = CURRVERSION;
        }

        
        if (BASEVERSION > cutVer) 
        {
          return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
      
        // 写入dwID值
    iRet = destBuf.writeUInt32(dwID);
        if (iRet != 0)
        {
          return iRet;
        } 
      
        // 打包变长字符串szName的长度值，在打包完Buff之后再打包至此
        int nSzNameLenPos = destBuf.getUsedSize();
        // Reserves a 4-byte slot for the length before the string is written, because the length
        // is only known afterwards. nSzNameLenPos records where the slot starts so it can be
        // patched in place below.
        iRet = destBuf.reserve(sizeof(UInt32));
        if (iRet != 0)
        {
          return iRet;
        }
      
        // 开始打包变长字符串
        int nSzNameBegin = destBuf.getUsedSize();
        // cstrlen counts the bytes before the first zero. A count of 32 or more is rejected here,
        // which keeps content plus terminator within the 32-byte capacity that unpack enforces.
        int nSzNameValidSize = TdrTypeUtil.cstrlen(szName);
             
        if (nSzNameValidSize >= 32)
        {
              return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
      
        iRet = destBuf.writeCString(szName, nSzNameValidSize);
        if (iRet != 0)
        {
          return iRet;
        }  
      
        // The terminating zero is appended separately because writeCString is given only the
        // counted bytes, and unpack rejects a string whose last byte is not zero.
        iRet = destBuf.writeUInt8((byte)(0));
        if (iRet != 0)
        {
          return iRet;
        }   
      
        // 打包变长字符串szName的长度值
        int nSzNameUsedBuf = destBuf.getUsedSize() - nSzNameBegin;
        // Patches the reserved slot with the bytes written since nSzNameBegin, content plus
        // terminator. For "abc" the slot receives 4, and the three content bytes and the zero
        // follow it.
        iRet = destBuf.writeUInt32((uint)nSzNameUsedBuf,nSzNameLenPos);
        if (iRet != 0)
        {
          return iRet;
        }
     
        // 打包变长字符串szBackground的长度值，在打包完Buff之后再打包至此
        int nSzBackgroundLenPos = destBuf.getUsedSize();
        iRet = destBuf.reserve(sizeof(UInt32));
        if (iRet != 0)
        {
          return iRet;
        }
      
        // 开始打包变长字符串
        int nSzBackgroundBegin = destBuf.getUsedSize();
        // Follows the same scheme as szName with a 128-byte capacity. A 127-byte string packs with
        // a length of 128, the largest value unpack accepts for szBackground.
        int nSzBackgroundValidSize = TdrTypeUtil.cstrlen(szBackground);
             
        if (nSzBackgroundValidSize >= 128)
        {
              return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
      
        iRet = destBuf.writeCString(szBackground, nSzBackgroundValidSize);
        if (iRet != 0)
        {
          return iRet;
        }  
      
        iRet = destBuf.writeUInt8((byte)(0));
        if (iRet != 0)
        {
          return iRet;
        }   
      
        // 打包变长字符串szBackground的长度值
        int nSzBackgroundUsedBuf = destBuf.getUsedSize() - nSzBackgroundBegin;
        iRet = destBuf.writeUInt32((uint)nSzBackgroundUsedBuf,nSzBackgroundLenPos);
        if (iRet != 0)
        {
          return iRet;
        }
     
        // 打包变长字符串szDesc的长度值，在打包完Buff之后再打包至此
        int nSzDescLenPos = destBuf.getUsedSize();
        iRet = destBuf.reserve(sizeof(UInt32));
        if (iRet != 0)
        {
          return iRet;
        }
      
        // 开始打包变长字符串
        int nSzDescBegin = destBuf.getUsedSize();
        int nSzDescValidSize = TdrTypeUtil.cstrlen(szDesc);
             
        // Same reserve, write, terminate and patch sequence. An empty description still packs as a
        // length of 1 followed by a single zero byte.
        if (nSzDescValidSize >= 128)
        {
              return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
      
        iRet = destBuf.writeCString(szDesc, nSzDescValidSize);
        if (iRet != 0)
        {
          return iRet;
        }  
      
        iRet = destBuf.writeUInt8((byte)(0));
        if (iRet != 0)
        {
          return iRet;
        }   
      
        // 打包变长字符串szDesc的长度值
        int nSzDescUsedBuf = destBuf.getUsedSize() - nSzDescBegin;
        iRet = destBuf.writeUInt32((uint)nSzDescUsedBuf,nSzDescLenPos);
        if (iRet != 0)
        {
          return iRet;
        }
     
        // 写入dwChestNum值
    iRet = destBuf.writeUInt32(dwChestNum);
        if (iRet != 0)
        {
          return iRet;
        } 
      
        // The count is written before it is compared with the five slots. For a dwChestNum of 6,
        // the count's bytes are already in the buffer when TDR_ERR_REFER_SURPASS_COUNT is
        // returned.
        if ((uint)5 < dwChestNum)
        {
          return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

        // Only the first dwChestNum items are packed, each inline through the same writer. With a
        // count of 2, slots 0 and 1 are written and slots 2 to 4 are omitted; unpack depends on
        // this when it reads the same count.
        for (int i=0; i<dwChestNum; ++i)
        {
          iRet = astChestList[i].pack(ref destBuf, cutVer);
          if (iRet != 0)
          {
            return iRet;
          } 
        }
      
        // 打包变长字符串szCondDesc的长度值，在打包完Buff之后再打包至此
        int nSzCondDescLenPos = destBuf.getUsedSize();
        iRet = destBuf.reserve(sizeof(UInt32));
        if (iRet != 0)
        {
          return iRet;
        }
      
        // 开始打包变长字符串
        int nSzCondDescBegin = destBuf.getUsedSize();
        // szCondDesc follows the chest items, so the position of its length slot depends on how
        // many items were packed.
        int nSzCondDescValidSize = TdrTypeUtil.cstrlen(szCondDesc);
             
        if (nSzCondDescValidSize >= 128)
        {
              return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
      
        iRet = destBuf.writeCString(szCondDesc, nSzCondDescValidSize);
        if (iRet != 0)
        {
          return iRet;
        }  
      
        iRet = destBuf.writeUInt8((byte)(0));
        if (iRet != 0)
        {
          return iRet;
        }   
      
        // 打包变长字符串szCondDesc的长度值
        int nSzCondDescUsedBuf = destBuf.getUsedSize() - nSzCondDescBegin;
        iRet = destBuf.writeUInt32((uint)nSzCondDescUsedBuf,nSzCondDescLenPos);
        if (iRet != 0)
        {
          return iRet;
        }
     
        // 写入dwNeedKeyNum值
    iRet = destBuf.writeUInt32(dwNeedKeyNum);
        if (iRet != 0)
        {
          return iRet;
        } 
      
        return iRet;
      }
        /// <summary>
        /// As with MapChestItem, usedSize is set whether or not decoding succeeds.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
      {
      
        // 网络编码的NULL,则返回
        if ((null == buffer) || (buffer.GetLength(0)==0) || (size > buffer.GetLength(0)))
        {
          return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        
        TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);  
        usedSize = srcBuf.getUsedSize();      
        return iRet;
        
      }
    /// <summary>
    /// Decodes into this object's existing arrays in pack's order. On an error it returns at once,
    /// so fields read before the failure are overwritten and later ones keep their previous values.
    /// </summary>
    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
      {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
      
        if ((0 == cutVer) || (CURRVERSION < cutVer))
        {
          cutVer = CURRVERSION;
        }
      
        if (BASEVERSION > cutVer) 
        {
          return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        // 读取dwID值
    iRet = srcBuf.readUInt32(ref dwID);
        if (iRet != 0)
        {
          return iRet;
        } 

        // Each string is decoded from its 32-bit length prefix, which counts the terminating zero.
        UInt32 nVSzNameOutLen = 0;
        iRet = srcBuf.readUInt32(ref nVSzNameOutLen);   
        if (iRet != 0)
        {
         return iRet;
        } 
       
        // A prefix larger than the unread remainder fails with TDR_ERR_SHORT_BUF_FOR_READ before
        // any string bytes are consumed.
        if (nVSzNameOutLen > srcBuf.getLeftSize())
        {
          return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }
       
        // The prefix is compared with the array length, 32 for szName, so a prefix of 33 fails
        // even if the buffer holds enough bytes.
        if ((int)nVSzNameOutLen > szName.GetLength(0))
        {
          return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
       
        // A prefix of 0 would leave no byte for the terminator that is checked below, so it is
        // rejected.
        if (1 > nVSzNameOutLen)
        {
          return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
       
        // 读取变长字符串szName值  
    iRet = srcBuf.readCString(ref szName, (int)nVSzNameOutLen);   
        if (iRet != 0)
        {
         return iRet;
        } 

        // The last byte read must be the zero that pack appends; for a prefix of 4, that byte is
        // szName[3].
        if (szName[nVSzNameOutLen-1]!=0)
        {
          return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
     
        // The first zero must also be that last byte. cstrlen + 1 has to equal the prefix, so
        // content "ab" followed by two zeros under a prefix of 4 gives 3 and fails with
        // TDR_ERR_STR_LEN_CONFLICT.
        int nVSzNameLenCalc = TdrTypeUtil.cstrlen(szName) + 1;
       
        if (nVSzNameOutLen != nVSzNameLenCalc)
        {
          return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
 
        // szBackground, szDesc and szCondDesc repeat the same five checks against their 128-byte
        // capacities.
        UInt32 nVSzBackgroundOutLen = 0;
        iRet = srcBuf.readUInt32(ref nVSzBackgroundOutLen);   
        if (iRet != 0)
        {
         return iRet;
        } 
       
        if (nVSzBackgroundOutLen > srcBuf.getLeftSize())
        {
          return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }
       
        if ((int)nVSzBackgroundOutLen > szBackground.GetLength(0))
        {
          return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
       
        if (1 > nVSzBackgroundOutLen)
        {
          return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
       
        // 读取变长字符串szBackground值  
    iRet = srcBuf.readCString(ref szBackground, (int)nVSzBackgroundOutLen);   
        if (iRet != 0)
        {
         return iRet;
        } 

        if (szBackground[nVSzBackgroundOutLen-1]!=0)
        {
          return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
     
        int nVSzBackgroundLenCalc = TdrTypeUtil.cstrlen(szBackground) + 1;
       
        if (nVSzBackgroundOutLen != nVSzBackgroundLenCalc)
        {
          return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
 
        UInt32 nVSzDescOutLen = 0;
        iRet = srcBuf.readUInt32(ref nVSzDescOutLen);   
        if (iRet != 0)
        {
         return iRet;
        } 
       
        if (nVSzDescOutLen > srcBuf.getLeftSize())
        {
          return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }
       
        if ((int)nVSzDescOutLen > szDesc.GetLength(0))
        {
          return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
       
        if (1 > nVSzDescOutLen)
        {
          return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
       
        // 读取变长字符串szDesc值  
    iRet = srcBuf.readCString(ref szDesc, (int)nVSzDescOutLen);   
        if (iRet != 0)
        {
         return iRet;
        } 

        if (szDesc[nVSzDescOutLen-1]!=0)
        {
          return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
     
        int nVSzDescLenCalc = TdrTypeUtil.cstrlen(szDesc) + 1;
       
        if (nVSzDescOutLen != nVSzDescLenCalc)
        {
          return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
 
        // 读取dwChestNum值
    iRet = srcBuf.readUInt32(ref dwChestNum);
        if (iRet != 0)
        {
          return iRet;
        } 
     
        // The count is checked after it is read but before any item is decoded, so a value above 5
        // never indexes past astChestList; dwChestNum itself keeps the rejected value.
        if ((uint)5 < dwChestNum)
        {
          return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

        // Reads exactly dwChestNum items, matching pack. Slots at or beyond the count are not
        // touched and keep their earlier contents.
        for (int i=0; i<dwChestNum; ++i)
        {
          iRet = astChestList[i].unpack(ref srcBuf, cutVer);
          if (iRet != 0)
          {
            return iRet;
          } 
        }
      
        // szCondDesc's prefix starts right after the last counted chest item.
        UInt32 nVSzCondDescOutLen = 0;
        iRet = srcBuf.readUInt32(ref nVSzCondDescOutLen);   
        if (iRet != 0)
        {
         return iRet;
        } 
       
        if (nVSzCondDescOutLen > srcBuf.getLeftSize())
        {
          return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }
       
        if ((int)nVSzCondDescOutLen > szCondDesc.GetLength(0))
        {
          return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
        }
       
        if (1 > nVSzCondDescOutLen)
        {
          return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }
       
        // 读取变长字符串szCondDesc值  
    iRet = srcBuf.readCString(ref szCondDesc, (int)nVSzCondDescOutLen);   
        if (iRet != 0)
        {
         return iRet;
        } 

        if (szCondDesc[nVSzCondDescOutLen-1]!=0)
        {
          return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
     
        int nVSzCondDescLenCalc = TdrTypeUtil.cstrlen(szCondDesc) + 1;
       
        if (nVSzCondDescOutLen != nVSzCondDescLenCalc)
        {
          return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
 
        // 读取dwNeedKeyNum值
    iRet = srcBuf.readUInt32(ref dwNeedKeyNum);
        if (iRet != 0)
        {
          return iRet;
        } 
      
        return iRet;
      }
      /// <summary>
      /// Same validation and usedSize contract as unpack, but drives the fixed-width load below.
      /// </summary>
      public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
      {
      
        // 网络编码的NULL,则返回
        if ((null == buffer) || (buffer.GetLength(0)==0) || (size > buffer.GetLength(0)))
        {
          return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        
        TdrError.ErrorType iRet = load(ref srcBuf, cutVer);  
        usedSize = srcBuf.getUsedSize();      
        return iRet;
      }
    /// <summary>
    /// Reads the fixed-size layout after calling disableEndian on the reader. Strings are read at
    /// their full capacities with no length prefix and none of unpack's terminator checks, and all
    /// five chest slots are read regardless of dwChestNum.
    /// </summary>
    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
      {
      
        srcBuf.disableEndian();
      
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
      
        if ((0 == cutVer) || (CURRVERSION < cutVer))
        {
          cutVer = CURRVERSION;
        }
      
        if (BASEVERSION > cutVer) 
        {
          return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }   
      
        // 读取dwID值
    iRet = srcBuf.readUInt32(ref dwID);
        if (iRet != 0)
        {
          return iRet;
        } 
      
        // 读取变长数组szName
        int nSzNameLoadNum = 32;
    // Passes the full capacity of 32 as the count, where unpack passes the decoded prefix; the
    // 128-byte strings below do the same with 128.
    iRet = srcBuf.readCString(ref szName,nSzNameLoadNum);
        if (iRet != 0)
        {
          return iRet;
        } 
      
        // 读取变长数组szBackground
        int nSzBackgroundLoadNum = 128;
    iRet = srcBuf.readCString(ref szBackground,nSzBackgroundLoadNum);
        if (iRet != 0)
        {
          return iRet;
        } 
      
        // 读取变长数组szDesc
        int nSzDescLoadNum = 128;
    iRet = srcBuf.readCString(ref szDesc,nSzDescLoadNum);
        if (iRet != 0)
        {
          return iRet;
        } 
      
        // 读取dwChestNum值
    iRet = srcBuf.readUInt32(ref dwChestNum);
        if (iRet != 0)
        {
          return iRet;
        } 
        // load引用数组astChestList
        for (int i=0; i<5; ++i)
        {
          // All five slots are loaded whatever dwChestNum says, and the count is not compared with
          // 5 here, unlike unpack. Each nested load calls disableEndian on the same reader again.
          iRet = astChestList[i].load(ref srcBuf, cutVer);
          if (iRet != 0)
          {
            return iRet;
          } 
        }
      
        // 读取变长数组szCondDesc
        int nSzCondDescLoadNum = 128;
    iRet = srcBuf.readCString(ref szCondDesc,nSzCondDescLoadNum);
        if (iRet != 0)
        {
          return iRet;
        } 
      
        // 读取dwNeedKeyNum值
    iRet = srcBuf.readUInt32(ref dwNeedKeyNum);
        if (iRet != 0)
        {
          return iRet;
        } 
      
        return iRet;
      
      }

      /// <summary>
      /// As in MapChestItem, buffer receives the text even when printing fails partway.
      /// </summary>
      public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
      {
      TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref destBuf,indent,separator);  
      buffer = destBuf.getVisualBuf();
        return iRet;
      
      } 
      
      /// <summary>
      /// Prints scalars with printVariable and strings with printString, in pack's field order.
      /// Chest items appear only for indices below dwChestNum.
      /// </summary>
      public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
      {  
        
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
      
        // 打印变长buf[dwID]的值
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwID]",
            "{0:d}", new object[]{dwID});
        if (iRet != 0)
        {
          return iRet;
        } 
      
        // 打印变长数组szName的值
        iRet = TdrBufUtil.printString(ref destBuf, indent, separator,
            "[szName]", szName);
        if (iRet != 0)
        {
          return iRet;
        } 
      
        // 打印变长数组szBackground的值
        iRet = TdrBufUtil.printString(ref destBuf, indent, separator,
            "[szBackground]", szBackground);
        if (iRet != 0)
        {
          return iRet;
        } 
      
        // 打印变长数组szDesc的值
        iRet = TdrBufUtil.printString(ref destBuf, indent, separator,
            "[szDesc]", szDesc);
        if (iRet != 0)
        {
          return iRet;
        } 
      
        // 打印变长buf[dwChestNum]的值
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwChestNum]",
            "{0:d}", new object[]{dwChestNum});
        if (iRet != 0)
        {
          return iRet;
        } 

        // The count line is printed before this check, so for a dwChestNum of 6 the output ends
        // with that count and TDR_ERR_REFER_SURPASS_COUNT is returned.
        if ((uint)5 < dwChestNum)
        {
          return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }
	
        for (int i=0; i<dwChestNum; ++i)
        {
          // A null slot is skipped without printing its index.
          if (null == astChestList[i])
          {
            continue;
          }
    
          // Prints an "[astChestList]" line carrying index i before the item's own fields.
          iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[astChestList]", i, true);
          if (iRet != 0)
          {
            return iRet;
          }
	
          // A negative indent is passed to each item unchanged, while any other indent is deepened
          // by one: indent 0 prints items at 1, and indent -1 stays -1.
          if (0 > indent)
          {
            iRet = astChestList[i].visualize(ref destBuf, indent, 
                separator);
          }
          else
          {
            iRet = astChestList[i].visualize(ref destBuf, indent+1, 
                separator);
          }
          if (iRet != 0)
          {
            return iRet;
          }
        }
      
        // 打印变长数组szCondDesc的值
        iRet = TdrBufUtil.printString(ref destBuf, indent, separator,
            "[szCondDesc]", szCondDesc);
        if (iRet != 0)
        {
          return iRet;
        } 
      
        // 打印变长buf[dwNeedKeyNum]的值
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[dwNeedKeyNum]",
            "{0:d}", new object[]{dwNeedKeyNum});
        if (iRet != 0)
        {
          return iRet;
        } 
        return iRet;
      }

      /// <summary>
      /// Like MapChestItem.getSizeInfo, this returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any buffer
      /// that passes validation and leaves sizeInfo unset.
      /// </summary>
      public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
      {
        // 网络编码的NULL,则返回
        if ((null == buffer) || (buffer.GetLength(0)==0) || (size > buffer.GetLength(0)))
        {
          return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrReadBuf inputBuffer = new TdrReadBuf(ref buffer, size);
        
        TdrError.ErrorType iRet = getSizeInfo(inputBuffer,ref sizeInfo);  
        
        return iRet;
        
      }
    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
      {
        // 变长数组必须有size引用表，若没有，则表示没有设置网络编码基础数据
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
      }
    };
}
