/*
 * Defines two message types, a login request and its response, that turn their fields into bytes
 * and back through the TDR buffer classes, and can also render their fields as readable text. pack
 * walks the fields in declaration order and writes them into a TdrWriteBuf; unpack reads them back
 * from a TdrReadBuf in that same order, so the two must stay in step field by field. load reads a
 * second layout in which every string takes its full array width and carries no length prefix.
 * Each byte-array overload only checks its arguments and wraps the array in a buffer before
 * calling the buffer-based overload. The request passes the buffer and its version on to its two
 * nested verify structures.
 */
using tsf4g_tdr_csharp;


namespace PKGMETA
{
        /// <summary>
        /// Login request message. Its string fields are fixed-size byte arrays that hold
        /// zero-terminated text. On the wire, pack and unpack give each string a 4-byte length
        /// prefix followed by the text and its terminating zero.
        /// </summary>
        public class CS_PKG_ACCOUNT_LOGIN_REQ : tsf4g_csharp_interface
        {
                        /// <summary>
                        /// Allocated at 256 bytes by the constructor. pack rejects 256 or more text
                        /// bytes by a fixed limit, while unpack checks against this array's current
                        /// length, so swapping in an array of another size changes only the unpack
                        /// limit.
                        /// </summary>
                        public byte[] szAccountName;
                        /// <summary>
                        /// Allocated at 32 bytes. pack accepts at most 31 text bytes so that the
                        /// terminator still fits into the array when unpacked.
                        /// </summary>
                        public byte[] szPassword;
                        /// <summary>
                        /// Numeric fields are written at their natural widths: two bytes for the
                        /// ushort fields, one for the byte fields, eight for ullTel and four for
                        /// iUserPf.
                        /// </summary>
                        public ushort wType;
                        public byte[] szImei;
                        public byte bOsType;
                        public byte[] szOsVersion;
                        public byte[] szDevice;
                        public byte bChannel;
                        public ulong ullTel;
                        public ushort wMaxVersion;
                        /// <summary>
                        /// Both nested structures are created in the constructor and serialize
                        /// themselves inline, right after wMaxVersion, with the same effective
                        /// cutVer as this message.
                        /// </summary>
                        public DT_QQ_LOGIN_VERIFY stQQLoginVerify;
                        public DT_WX_LOGIN_VERIFY  stWXLoginVerify;
                        public int iUserPf;

            /// <summary>
            /// Both version bounds are 1, so any requested cut version is pulled to 1 before any
            /// field is written or read.
            /// </summary>
            public static readonly uint BASEVERSION = 1;
            public static readonly uint CURRVERSION = 1;
            /// <summary>
            /// The array sizes set here are the capacities that unpack and visualize work against.
            /// A zero-filled array reads as an empty string, which pack writes as a prefix of 1 and
            /// a single zero byte.
            /// </summary>
            public CS_PKG_ACCOUNT_LOGIN_REQ()
            {
                this.szAccountName = new byte[256];
                this.szPassword = new byte[32];
                this.szImei = new byte[64];
                this.szOsVersion = new byte[255];
                this.szDevice = new byte[256];
                this.stQQLoginVerify = new DT_QQ_LOGIN_VERIFY();
                this.stWXLoginVerify = new DT_WX_LOGIN_VERIFY();
            }
            /// <summary>
            /// Leaves every field as the constructor set it and always reports success.
            /// </summary>
            public TdrError.ErrorType construct()
            {
                    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;



                return ret;
            }
       
            /**pack functions**/
            public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
            {
                // Rejects a null or empty array, or a size larger than the array. Nothing is
                // written in those cases, and buffer and usedSize stay as they were.
                if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                {
                    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                }
                
                // Only the first size bytes of the array are available to the write buffer, so a
                // message larger than size makes a write inside pack fail partway.
                TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
                TdrError.ErrorType ret = pack(ref destBuf, cutVer);
                if (ret == TdrError.ErrorType.TDR_NO_ERROR)
                {
                    // The caller's array and byte count are replaced only on success. On failure
                    // they keep their earlier values, even if some bytes were already written.
                    buffer = destBuf.getBeginPtr();
                    usedSize = destBuf.getUsedSize();
                }
                return ret;
            }

            /// <summary>
            /// Writes every field in declaration order and stops at the first buffer error. On
            /// error the buffer keeps whatever was written before that point.
            /// </summary>
            public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
            {
                TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

                // A cut version of 0 means "current", and a version newer than this type knows is
                // lowered to CURRVERSION. For example, 0 becomes 1, 7 becomes 1, and 1 stays 1.
                if (cutVer == 0 || CURRVERSION < cutVer)
                {
                    cutVer = CURRVERSION;
                }
                
                // A cut version still below the oldest layout this type supports is rejected
                // before anything is written.
                if (BASEVERSION > cutVer)
                {
                    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                }
                
                // Remembers where the length prefix goes and reserves its 4 bytes now, because the
                // prefix value is known only after the string has been written.
                int sizePosSzAccountName = destBuf.getUsedSize();
                ret = (destBuf.reserve(sizeof(uint)));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
                int beginPosSzAccountName = destBuf.getUsedSize();
                // cstrlen counts bytes up to the first zero, so anything stored after an embedded
                // zero is never sent.
                int lenSzAccountName = TdrTypeUtil.cstrlen( this.szAccountName);

                // The text must leave room for its terminator in a 256-byte array. So 255 bytes is
                // the longest accepted text, and 256 fails with TDR_ERR_STR_LEN_TOO_BIG.
                if (lenSzAccountName >= 256)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }

                ret = (destBuf.writeCString(this.szAccountName, lenSzAccountName));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                // The terminating zero is written separately from the text and is counted in the
                // prefix. unpack depends on it when it checks that the last byte is zero.
                ret = (destBuf.writeUInt8(0));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                // The prefix counts text plus terminator but not its own 4 bytes. For example,
                // "abc" gives 3 + 1 = 4, and the field takes 8 bytes in total.
                int usedSzAccountName = destBuf.getUsedSize() - beginPosSzAccountName;
                
                // Writes the length into the reserved slot at the remembered position. This step
                // does not move the write position, so the next field follows the terminator.
                ret = (destBuf.writeUInt32((uint)usedSzAccountName, sizePosSzAccountName));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
                

                
                // Same prefix, text and terminator scheme as the account name, with the limit set
                // to the 32-byte password array.
                int sizePosSzPassword = destBuf.getUsedSize();
                ret = (destBuf.reserve(sizeof(uint)));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
                int beginPosSzPassword = destBuf.getUsedSize();
                int lenSzPassword = TdrTypeUtil.cstrlen( this.szPassword);

                if (lenSzPassword >= 32)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }

                ret = (destBuf.writeCString(this.szPassword, lenSzPassword));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                ret = (destBuf.writeUInt8(0));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                int usedSzPassword = destBuf.getUsedSize() - beginPosSzPassword;
                
                ret = (destBuf.writeUInt32((uint)usedSzPassword, sizePosSzPassword));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
                

                
                // wType sits between two strings. Moving any write here without making the same
                // move in unpack and load would shift every later field.
                ret = destBuf.writeUInt16(this.wType);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                
                int sizePosSzImei = destBuf.getUsedSize();
                ret = (destBuf.reserve(sizeof(uint)));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
                int beginPosSzImei = destBuf.getUsedSize();
                int lenSzImei = TdrTypeUtil.cstrlen( this.szImei);

                // Limit matches the 64-byte array, so at most 63 text bytes are accepted.
                if (lenSzImei >= 64)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }

                ret = (destBuf.writeCString(this.szImei, lenSzImei));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                ret = (destBuf.writeUInt8(0));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                int usedSzImei = destBuf.getUsedSize() - beginPosSzImei;
                
                ret = (destBuf.writeUInt32((uint)usedSzImei, sizePosSzImei));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
                

                
                // One byte, written as it is.
                ret = destBuf.writeUInt8(this.bOsType);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                
                int sizePosSzOsVersion = destBuf.getUsedSize();
                ret = (destBuf.reserve(sizeof(uint)));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
                int beginPosSzOsVersion = destBuf.getUsedSize();
                int lenSzOsVersion = TdrTypeUtil.cstrlen( this.szOsVersion);

                // This array is 255 bytes, one fewer than its neighbours, so the longest accepted
                // text here is 254 bytes.
                if (lenSzOsVersion >= 255)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }

                ret = (destBuf.writeCString(this.szOsVersion, lenSzOsVersion));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                ret = (destBuf.writeUInt8(0));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                int usedSzOsVersion = destBuf.getUsedSize() - beginPosSzOsVersion;
                
                ret = (destBuf.writeUInt32((uint)usedSzOsVersion, sizePosSzOsVersion));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
                

                
                int sizePosSzDevice = destBuf.getUsedSize();
                ret = (destBuf.reserve(sizeof(uint)));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
                int beginPosSzDevice = destBuf.getUsedSize();
                int lenSzDevice = TdrTypeUtil.cstrlen( this.szDevice);

                // Same 256-byte limit as the account name.
                if (lenSzDevice >= 256)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }

                ret = (destBuf.writeCString(this.szDevice, lenSzDevice));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                ret = (destBuf.writeUInt8(0));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                int usedSzDevice = destBuf.getUsedSize() - beginPosSzDevice;
                
                ret = (destBuf.writeUInt32((uint)usedSzDevice, sizePosSzDevice));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
                

                
                // The fixed-width tail starts here: 1 + 8 + 2 bytes, followed by the nested
                // structures and a 4-byte int.
                ret = destBuf.writeUInt8(this.bChannel);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                
                ret = destBuf.writeUInt64(this.ullTel);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                
                ret = destBuf.writeUInt16(this.wMaxVersion);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                // The nested structure writes directly into the same buffer at the current
                // position. Its error, such as running out of space, is returned as it is.
                ret = (this.stQQLoginVerify.pack(ref destBuf, cutVer));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                ret = (this.stWXLoginVerify.pack(ref destBuf, cutVer));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                
                // Last field. Its success code is what the method returns.
                ret = destBuf.writeInt32(this.iUserPf);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
                
                return ret;
            }
        
            /**unpack functions**/
            public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
            {
                // Same argument checks as the pack wrapper. On failure here usedSize is left
                // untouched.
                if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                {
                    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                }
                
                // The read buffer covers the first size bytes of the array.
                TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
                TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
                // usedSize is set whether or not unpack succeeded. After an error it shows how far
                // reading got, which helps locate the bad field.
                usedSize = srcBuf.getUsedSize();
                return ret;
            }
            /// <summary>
            /// Reads fields in exactly the order pack wrote them. Each string is checked against
            /// its prefix, its array capacity and its terminator, and the method stops at the first
            /// failure. Fields read before a failure keep their new values, and later fields keep
            /// their old ones.
            /// </summary>
            public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
            {
                TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
             
                // Same version clamping as pack, so a packed and an unpacked message agree on the
                // layout for the same requested version.
                if (cutVer == 0 || CURRVERSION < cutVer)
                {
                    cutVer = CURRVERSION;
                }
                
                if (BASEVERSION > cutVer)
                {
                    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                }
                
                            
                uint sizeinfoSzAccountName = 0;
                // The 4-byte prefix holds the byte count of text plus terminator, as written by
                // pack.
                ret = (srcBuf.readUInt32(ref sizeinfoSzAccountName));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                        return ret;
                }
                // Compares the prefix against the bytes left in the buffer before anything is
                // copied, so a truncated message returns TDR_ERR_SHORT_BUF_FOR_READ instead of a
                // partial string.
                if (sizeinfoSzAccountName > srcBuf.getLeftSize())
                {
                    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                }

                    // A prefix larger than the destination array, such as 300 for the 256-byte
                    // account name, is rejected before any copy.
                    if ((int)sizeinfoSzAccountName > this.szAccountName.GetLength(0))
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                    }
                    // A prefix of 0 cannot hold even the terminator, so it is rejected. An empty
                    // string arrives with a prefix of 1.
                    if (1 > sizeinfoSzAccountName)
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                    }
                    // Copies exactly the prefixed number of bytes into the start of the array.
                    // Bytes beyond that count keep their earlier contents.
                    ret = (srcBuf.readCString(ref this.szAccountName, (int)sizeinfoSzAccountName));
                    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return ret;
                    }
                    // The last copied byte must be the terminator pack writes. For example, with a
                    // prefix of 4 and bytes "abcd", the check fails here.
                    if (this.szAccountName[sizeinfoSzAccountName-1] != 0)
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                    }

                    // Checks that the first zero is the one at the end. For example, a prefix of 4
                    // with bytes "ab", 0, 0 gives 2 + 1 = 3, which does not match 4, so an early
                    // zero is rejected.
                    int lenSzAccountName = TdrTypeUtil.cstrlen( this.szAccountName) + 1;

                    if (sizeinfoSzAccountName != lenSzAccountName)
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                    }

                                
                // Password string, checked the same way against its 32-byte array.
                uint sizeinfoSzPassword = 0;
                ret = (srcBuf.readUInt32(ref sizeinfoSzPassword));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                        return ret;
                }
                if (sizeinfoSzPassword > srcBuf.getLeftSize())
                {
                    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                }

                    if ((int)sizeinfoSzPassword > this.szPassword.GetLength(0))
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                    }
                    if (1 > sizeinfoSzPassword)
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                    }
                    ret = (srcBuf.readCString(ref this.szPassword, (int)sizeinfoSzPassword));
                    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return ret;
                    }
                    if (this.szPassword[sizeinfoSzPassword-1] != 0)
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                    }

                    int lenSzPassword = TdrTypeUtil.cstrlen( this.szPassword) + 1;

                    if (sizeinfoSzPassword != lenSzPassword)
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                    }

                
                            
                // Read at the same spot pack wrote it, between the password and szImei.
                ret = (srcBuf.readUInt16(ref this.wType));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            
                                
                // szImei string, checked against its 64-byte array.
                uint sizeinfoSzImei = 0;
                ret = (srcBuf.readUInt32(ref sizeinfoSzImei));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                        return ret;
                }
                if (sizeinfoSzImei > srcBuf.getLeftSize())
                {
                    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                }

                    if ((int)sizeinfoSzImei > this.szImei.GetLength(0))
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                    }
                    if (1 > sizeinfoSzImei)
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                    }
                    ret = (srcBuf.readCString(ref this.szImei, (int)sizeinfoSzImei));
                    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return ret;
                    }
                    if (this.szImei[sizeinfoSzImei-1] != 0)
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                    }

                    int lenSzImei = TdrTypeUtil.cstrlen( this.szImei) + 1;

                    if (sizeinfoSzImei != lenSzImei)
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                    }

                
                            
                // One byte, read without further checks.
                ret = (srcBuf.readUInt8(ref this.bOsType));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            
                                
                // szOsVersion string, checked against its 255-byte array.
                uint sizeinfoSzOsVersion = 0;
                ret = (srcBuf.readUInt32(ref sizeinfoSzOsVersion));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                        return ret;
                }
                if (sizeinfoSzOsVersion > srcBuf.getLeftSize())
                {
                    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                }

                    if ((int)sizeinfoSzOsVersion > this.szOsVersion.GetLength(0))
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                    }
                    if (1 > sizeinfoSzOsVersion)
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                    }
                    ret = (srcBuf.readCString(ref this.szOsVersion, (int)sizeinfoSzOsVersion));
                    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return ret;
                    }
                    if (this.szOsVersion[sizeinfoSzOsVersion-1] != 0)
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                    }

                    int lenSzOsVersion = TdrTypeUtil.cstrlen( this.szOsVersion) + 1;

                    if (sizeinfoSzOsVersion != lenSzOsVersion)
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                    }

                                
                // szDevice string, checked against its 256-byte array.
                uint sizeinfoSzDevice = 0;
                ret = (srcBuf.readUInt32(ref sizeinfoSzDevice));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                        return ret;
                }
                if (sizeinfoSzDevice > srcBuf.getLeftSize())
                {
                    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                }

                    if ((int)sizeinfoSzDevice > this.szDevice.GetLength(0))
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                    }
                    if (1 > sizeinfoSzDevice)
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                    }
                    ret = (srcBuf.readCString(ref this.szDevice, (int)sizeinfoSzDevice));
                    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return ret;
                    }
                    if (this.szDevice[sizeinfoSzDevice-1] != 0)
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                    }

                    int lenSzDevice = TdrTypeUtil.cstrlen( this.szDevice) + 1;

                    if (sizeinfoSzDevice != lenSzDevice)
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                    }

                
                            
                // The fixed-width fields are read without range checks. Any value that fits the
                // type is accepted.
                ret = (srcBuf.readUInt8(ref this.bChannel));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            
                            
                ret = (srcBuf.readUInt64(ref this.ullTel));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            
                            
                ret = (srcBuf.readUInt16(ref this.wMaxVersion));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            
                            
                // The nested structure reads from the shared buffer at the current position, with
                // the already clamped cutVer.
                ret = (this.stQQLoginVerify.unpack(ref srcBuf, cutVer));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                        return ret;
                }
            
                            
                ret = (this.stWXLoginVerify.unpack(ref srcBuf, cutVer));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                        return ret;
                }
            
                            
                // Last field. A buffer that ends before these 4 bytes makes the whole unpack fail
                // here.
                ret = (srcBuf.readInt32(ref this.iUserPf));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            
                return ret;
            }
            /// <summary>
            /// Same argument checks and usedSize handling as the unpack wrapper, but it runs the
            /// fixed-width load layout.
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

            /// <summary>
            /// Reads the layout in which each string takes the full width of its array and has no
            /// length prefix. The numeric fields and nested structures follow in the same order as
            /// in pack. No terminator or length agreement is checked here, unlike in unpack.
            /// </summary>
            public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
            {
                // This is called on the caller's buffer, which is passed by ref, so the change
                // stays in effect for the nested loads below and for anything the caller reads
                // afterward.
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

                // The count is the array width itself: 256 here, then 32, 64, 255 and 256 for the
                // later strings. Changing an array size in the constructor without changing the
                // matching count here would break this layout.
                int lenSzAccountName = 256;
                ret = (srcBuf.readCString(ref this.szAccountName, lenSzAccountName));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                int lenSzPassword = 32;
                ret = (srcBuf.readCString(ref this.szPassword, lenSzPassword));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                            
                // wType comes between the password and szImei, the same order as in pack.
                ret = (srcBuf.readUInt16(ref this.wType));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            

                int lenSzImei = 64;
                ret = (srcBuf.readCString(ref this.szImei, lenSzImei));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                            
                ret = (srcBuf.readUInt8(ref this.bOsType));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            

                int lenSzOsVersion = 255;
                ret = (srcBuf.readCString(ref this.szOsVersion, lenSzOsVersion));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                int lenSzDevice = 256;
                ret = (srcBuf.readCString(ref this.szDevice, lenSzDevice));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                            
                ret = (srcBuf.readUInt8(ref this.bChannel));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            
                            
                ret = (srcBuf.readUInt64(ref this.ullTel));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            
                            
                ret = (srcBuf.readUInt16(ref this.wMaxVersion));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            
                            
                // Nested structures use their own load, so they get the same fixed-width treatment
                // on the buffer whose endian handling was already switched off.
                ret = (this.stQQLoginVerify.load(ref srcBuf, cutVer));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            
                            
                ret = (this.stWXLoginVerify.load(ref srcBuf, cutVer));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            
                            
                // Last field of the fixed layout.
                ret = (srcBuf.readInt32(ref this.iUserPf));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            
                return ret;
            }   

            /**visualize functions**/
            public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
            {
                // Builds the text into a fresh buffer and copies it out even if a field failed, so
                // the caller receives any partial text.
                TdrVisualBuf destBuf = new TdrVisualBuf();
                TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
                buffer = destBuf.getVisualBuf();
                return ret;
            }   

            /// <summary>
            /// Prints one entry per field in declaration order with the given indent and separator.
            /// Each nested structure is printed as a header line followed by its own fields.
            /// </summary>
            public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
            {
                TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
                // String fields are printed from their byte arrays, not as numbers.
                ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szAccountName]", this.szAccountName);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szPassword]", this.szPassword);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                // Decimal format. For example, wType 3 prints as 3.
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wType]", "{0:d}", this.wType);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szImei]", this.szImei);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                // Hex with two digits. For example, bOsType 5 prints as 0x05 and 255 as 0xff.
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bOsType]", "0x{0:x2}", this.bOsType);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szOsVersion]", this.szOsVersion);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDevice]", this.szDevice);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bChannel]", "0x{0:x2}", this.bChannel);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                // ullTel prints as a plain decimal number.
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullTel]", "{0:d}", this.ullTel);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wMaxVersion]", "{0:d}", this.wMaxVersion);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                // Prints the field name with no value, as a header for the nested fields that
                // follow.
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stQQLoginVerify]", true);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
                // A negative indent is passed on unchanged, so nested fields are not indented
                // further. Otherwise nesting adds one level. For example, indent 0 gives the
                // nested fields indent 1.
                if (indent < 0)
                {
                    ret = this.stQQLoginVerify.visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = this.stQQLoginVerify.visualize(ref destBuf, indent+1, separator);
                }
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                // Same header and indent handling for the second nested structure.
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stWXLoginVerify]", true);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
                if (indent < 0)
                {
                    ret = this.stWXLoginVerify.visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = this.stWXLoginVerify.visualize(ref destBuf, indent+1, separator);
                }
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                // Last field. Its result becomes the method's return value.
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUserPf]", "{0:d}", this.iUserPf);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                return ret;
            }
        
            /**get sizeinfo from buff**/
            public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
            {
                // Checks only the length and the size bound before wrapping the array. Whenever
                // those pass, the result comes from the overload below.
                if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                {
                    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                }
                TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
                TdrError.ErrorType ret = getSizeInfo(srcBuf,ref sizeInfo);
                return ret;
            }

            /**get sizeinfo from buff**/
            public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
            {
                // This type declares no size field, so this always reports
                // TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
                return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
            }
    }

        /// <summary>
        /// Login response. It has two fixed-width fields and no strings or nested structures, so
        /// its pack layout and load layout hold the same bytes in the same order.
        /// </summary>
        public class SC_PKG_ACCOUNT_LOGIN_RSP : tsf4g_csharp_interface
        {
                        /// <summary>
                        /// Four bytes on the wire, read and written as a signed value.
                        /// </summary>
                        public int iErrNo;
                        /// <summary>
                        /// Eight bytes on the wire. visualize prints it in decimal.
                        /// </summary>
                        public ulong ullUin;

            public static readonly uint BASEVERSION = 1;
            public static readonly uint CURRVERSION = 1;
            /// <summary>
            /// Nothing to allocate, so both fields start at 0.
            /// </summary>
            public SC_PKG_ACCOUNT_LOGIN_RSP()
            {
            }
            /// <summary>
            /// Always reports success and leaves the fields as they are.
            /// </summary>
            public TdrError.ErrorType construct()
            {
                    TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;



                return ret;
            }
       
            /**pack functions**/
            public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
            {
                if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                {
                    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                }
                
                // Only the first size bytes of the array are available to the write buffer. The
                // full message needs 12 bytes.
                TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
                TdrError.ErrorType ret = pack(ref destBuf, cutVer);
                if (ret == TdrError.ErrorType.TDR_NO_ERROR)
                {
                    // As with the request, the array and usedSize are updated only when the whole
                    // message was written. A successful pack sets usedSize to 12.
                    buffer = destBuf.getBeginPtr();
                    usedSize = destBuf.getUsedSize();
                }
                return ret;
            }

            public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
            {
                TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

                // Same clamping as in the request: 0 or any value above 1 becomes 1.
                if (cutVer == 0 || CURRVERSION < cutVer)
                {
                    cutVer = CURRVERSION;
                }
                
                if (BASEVERSION > cutVer)
                {
                    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                }
                
                // iErrNo first, then ullUin. For example, a buffer of only 10 bytes fails on the
                // second write after the first 4 bytes are already in place.
                ret = destBuf.writeInt32(this.iErrNo);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                
                ret = destBuf.writeUInt64(this.ullUin);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
                
                return ret;
            }
        
            /**unpack functions**/
            public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
            {
                if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                {
                    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                }
                
                TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
                TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
                // Set even on error. A buffer of 8 bytes, for example, fails on ullUin with 4
                // bytes reported as used.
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
                
                            
                // Read in the same order pack writes them, with no range checks on the values.
                ret = (srcBuf.readInt32(ref this.iErrNo));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            
                            
                ret = (srcBuf.readUInt64(ref this.ullUin));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            
                return ret;
            }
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

            /// <summary>
            /// With no strings present, this reads the same fields as unpack. The difference is
            /// that it first switches off endian handling on the caller's buffer, a change that
            /// stays in effect afterward.
            /// </summary>
            public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
            {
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

                            
                // Same 4-byte then 8-byte order as in pack.
                ret = (srcBuf.readInt32(ref this.iErrNo));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            

                            
                ret = (srcBuf.readUInt64(ref this.ullUin));
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            
                return ret;
            }   

            /**visualize functions**/
            public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
            {
                // Text is copied out even when printing failed partway.
                TdrVisualBuf destBuf = new TdrVisualBuf();
                TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
                buffer = destBuf.getVisualBuf();
                return ret;
            }   

            public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
            {
                TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
                // Both fields print in decimal. A negative iErrNo prints with its minus sign.
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iErrNo]", "{0:d}", this.iErrNo);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullUin]", "{0:d}", this.ullUin);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                return ret;
            }
        
            /**get sizeinfo from buff**/
            public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
            {
                // Same length and size checks as the request's version. Whenever those pass, the
                // result is the fixed error returned below.
                if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
                {
                    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
                }
                TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
                TdrError.ErrorType ret = getSizeInfo(srcBuf,ref sizeInfo);
                return ret;
            }

            /**get sizeinfo from buff**/
            public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
            {
                // No size field is declared, so this always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO
                // without reading the buffer.
                return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
            }
    }
}
