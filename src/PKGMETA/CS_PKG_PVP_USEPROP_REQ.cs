/*
 * Serializes a request made of a 16-bit count followed by up to 20 DT_ENDLESS_ITEM entries, and
 * renders it as text. The constructor fills all 20 slots, so the buffer overloads can call into
 * any entry without allocating. wItemCount decides how many entries pack, unpack and visualize
 * touch. Each byte-array overload validates the array and size, wraps it in a TdrWriteBuf or
 * TdrReadBuf, and forwards to the buffer overload. That overload normalizes cutVer, handles the
 * count, then recurses into each entry with the same cutVer. load instead reads all 20 entries
 * whatever the count.
 */
using tsf4g_tdr_csharp;

namespace PKGMETA
{
public class CS_PKG_PVP_USEPROP_REQ:tsf4g_csharp_interface
{
   public ushort wItemCount;
   /// <summary>
   /// Fixed-capacity storage; only the first wItemCount entries are part of the message in pack and
   /// unpack.
   /// </summary>
   public DT_ENDLESS_ITEM[] astItems;

   public CS_PKG_PVP_USEPROP_REQ()
   {
      astItems = new DT_ENDLESS_ITEM[20];
      for(int loopi1 = 0 ; loopi1 < 20;loopi1++)
      {
        astItems[loopi1] = new  DT_ENDLESS_ITEM();
      }
   }
   public static readonly uint BASEVERSION=1;
   public static readonly uint CURRVERSION=1;

   public  TdrError.ErrorType construct()
   {
      TdrError.ErrorType  iRet = TdrError.ErrorType.TDR_NO_ERROR;
      return iRet;
   }
   public  TdrError.ErrorType pack(ref byte[] buffer, int size, 
                                       ref int usedSize, uint cutVer)
   {
   if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
   {
       return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
   }

   TdrWriteBuf destBuf = new  TdrWriteBuf(ref buffer, size);
      TdrError.ErrorType iRet =  pack(ref destBuf, cutVer);
   if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
   {
      buffer = destBuf.getBeginPtr();
      usedSize = destBuf.getUsedSize();
   }

      return iRet;
   }

   public  TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
   {
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
 
// A cutVer of 0, or anything above CURRVERSION, is replaced by CURRVERSION, so a caller passing 0
// gets version 1.
if (cutVer == 0 || CURRVERSION < cutVer)
{
    cutVer = CURRVERSION;
}

  if (BASEVERSION > cutVer)
{
return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
}
     
     iRet = destBuf.writeUInt16(wItemCount);      /*WRITE VAR UNSIGNED BASE SIGN=NOSIGN, TYPEID  = 3*/
     if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
     {
          return iRet;
     }

     // The count is checked only after it has been written. With wItemCount = 21, the two count
     // bytes are already in destBuf when TDR_ERR_REFER_SURPASS_COUNT comes back, and no entries
     // follow.
     if (20 < wItemCount)
     {
        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
     }
     
     // With wItemCount = 3, entries 0, 1 and 2 are packed in order after the count and the rest
     // are not sent. The first entry error stops the loop.
     for (int loopi1 = 0; loopi1 < wItemCount; loopi1++)
     {
           iRet = astItems[loopi1].pack(ref destBuf, cutVer);
           if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
           {
                return iRet;
           }
     }

      return iRet;
   }

   public  TdrError.ErrorType unpack(ref byte[] buffer, int size, 
                                         ref int usedSize, uint cutVer)
   {
   if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
   {
       return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
   }

   TdrReadBuf srcBuf = new  TdrReadBuf(ref buffer, size);
   TdrError.ErrorType iRet =  unpack(ref srcBuf, cutVer);
   usedSize = srcBuf.getUsedSize();

   return iRet;
   }

   public  TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
   {
if (cutVer == 0 || CURRVERSION < cutVer)
{
    cutVer = CURRVERSION;
}
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

     if (BASEVERSION > cutVer)
     {
     return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
     }
     
     iRet = srcBuf.readUInt16(ref wItemCount);            /*READ VAR UNSIGNED BASE SIGN=NOSIGN, TYPEID  = 3*/
     if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
     {
          return iRet;
     }

     // wItemCount has already been overwritten with the read value when this check fails, so the
     // caller sees the out-of-range count alongside the error.
     if (20 < wItemCount)
     {
        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
     }
     
     // Entries at or past the count are not read and keep whatever they held before.
     for (int loopi1 = 0; loopi1 < wItemCount; loopi1++)
     {
           iRet = astItems[loopi1].unpack(ref srcBuf, cutVer);
           if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
           {
                return iRet;
           }
     }

      return iRet;
   }

   public  TdrError.ErrorType load(ref byte[] buffer, int size, 
                                       ref int usedSize, uint cutVer)
   {
   if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
   {
       return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
   }

   TdrReadBuf srcBuf = new  TdrReadBuf( ref buffer, size);
   TdrError.ErrorType iRet =  load(ref srcBuf, cutVer);
   usedSize = srcBuf.getUsedSize();
   return iRet;

   }

   public  TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
   {
     // Called on srcBuf before any read. Apart from this call and the entry loop below, load
     // follows the same steps as unpack.
     srcBuf.disableEndian();

   if (cutVer == 0 || CURRVERSION < cutVer)
{
    cutVer = CURRVERSION;
}
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

     if (BASEVERSION > cutVer)
     {
     return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
     }
     
     iRet = srcBuf.readUInt16(ref wItemCount);            /*READ VAR UNSIGNED BASE SIGN=NOSIGN, TYPEID  = 3*/
     if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
     {
          return iRet;
     }

     // Unlike unpack, this loop runs over all 20 slots whatever wItemCount holds, so load reads
     // every entry and never compares the count with 20.
     for (int loopi1 = 0; loopi1 < 20; loopi1++)
     {
           iRet = astItems[loopi1].load(ref srcBuf, cutVer);
           if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
           {
                return iRet;
           }
     }

      return iRet;
   }

   public  TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
   {
      TdrVisualBuf destBuf = new  TdrVisualBuf();
      TdrError.ErrorType iRet =  visualize(ref destBuf, indent, separator);
      buffer = destBuf.getVisualBuf();
      return iRet;
   }

   public  TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
   {
      TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
      iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wItemCount]", "{0:d}", wItemCount);
      if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
      {
         return iRet;
      }
     if (20 < wItemCount)
     {
        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
     }
     
     // Each entry gets an index line from printVariable, then its own fields. A negative indent is
     // passed to the entry unchanged; otherwise it is deepened by one. Null slots are skipped;
     // these arise only if a caller has replaced an entry, since the constructor fills all 20.
     for(int loopi1 = 0; loopi1 < wItemCount;loopi1++)
     {
       if(   astItems[loopi1] != null)
       {
         iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astItems]", loopi1, true);
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
         {
            return iRet;
         }
         if (0 > indent) {iRet = astItems[loopi1].visualize(ref destBuf, indent, separator);}
         else {iRet = astItems[loopi1].visualize(ref destBuf, indent + 1, separator);}
         if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
         {
            return iRet;
         }
       }
     }
      return iRet;
   }

   public  TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
   {
   if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
   {
       return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
   }

   TdrReadBuf srcBuf = new  TdrReadBuf( ref buffer, size);
     TdrError.ErrorType iRet =  getSizeInfo( srcBuf, ref sizeInfo);
      return iRet;
   }

   /// <summary>
   /// Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
   /// </summary>
   public  TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
   {
      return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
   }
}
}
