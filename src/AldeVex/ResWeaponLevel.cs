/*
 * Serializes one record to and from TDR buffers and renders it as text. The record holds thirteen
 * numeric fields, two zero-terminated byte strings and a trailing unsigned field. pack writes the
 * fields in declaration order and gives each string a 4-byte length prefix, which it fills in
 * after writing the string bytes. unpack reads that same layout back and checks each prefix
 * against the string it covers, while load reads a different layout in which the strings are
 * fixed-width blocks with no prefix. Each byte-array overload checks the buffer arguments, wraps
 * them in a TdrReadBuf or TdrWriteBuf and delegates to the overload taking that buffer object, and
 * pack, unpack, load and visualize all stop at the first error code they get and return it.
 */
using tsf4g_tdr_csharp;

namespace AldeVex
{
	/// <summary>
	/// Implements tsf4g_csharp_interface with public fields that unpack and load overwrite in
	/// place, so a failed read can leave an instance holding a mix of new and old values.
	/// </summary>
	public class ResWeaponLevel : tsf4g_csharp_interface
	{
		/// <summary>
		/// Allocates the two string arrays at 32 and 128 bytes. pack rejects a string whose cstrlen
		/// reaches the array size, and unpack rejects a length prefix larger than the array, so
		/// these sizes are also the wire limits for the strings.
		/// </summary>
		public ResWeaponLevel ()
		{
			this.szWeaponIcon = new byte[32];
			this.szResAddr = new byte[128];
		}

		/// <summary>
		/// Does no work and always returns TDR_NO_ERROR; field values come from the constructor and
		/// the default zero values of C# fields.
		/// </summary>
		public TdrError.ErrorType construct ()
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			return result;
		}

		/// <summary>
		/// Rejects a null or empty buffer, or a size larger than the array, with
		/// TDR_ERR_INVALID_BUFFER_PARAMETER before any writer is created, so nothing is written in
		/// that case.
		/// </summary>
		public TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			TdrError.ErrorType result;
			if (buffer == null || buffer.GetLength (0) == 0 || size > buffer.GetLength (0)) {
				result = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			} else {
				TdrWriteBuf tdrWriteBuf = new TdrWriteBuf (ref buffer, size);
				result = this.pack (ref tdrWriteBuf, cutVer);
				if (result == TdrError.ErrorType.TDR_NO_ERROR) {
					// buffer and usedSize are reassigned only when packing succeeded, so after any
					// error the caller's usedSize keeps whatever value it had before the call.
					buffer = tdrWriteBuf.getBeginPtr ();
					usedSize = tdrWriteBuf.getUsedSize ();
				}
			}
			return result;
		}

		/// <summary>
		/// Writes the fields in a fixed order that unpack must mirror exactly, so adding, removing
		/// or reordering a field means changing both methods together. Fields written before a
		/// failing step stay in destBuf, because this method does not undo earlier writes.
		/// </summary>
		public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 or above CURRVERSION is clamped to CURRVERSION; for example 0 becomes
			// 1 and 7 becomes 1. The clamped value is then only compared with BASEVERSION and does
			// not choose which fields are written.
			if (cutVer == 0u || cutVer > AldeVex.ResWeaponLevel.CURRVERSION) {
				cutVer = AldeVex.ResWeaponLevel.CURRVERSION;
			}
			TdrError.ErrorType ret;
			// A version below BASEVERSION returns TDR_ERR_CUTVER_TOO_SMALL before any byte is
			// written.
			if (cutVer < AldeVex.ResWeaponLevel.BASEVERSION) {
				ret = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			} else {
				result = destBuf.writeInt32 (this.iID);
				if (result != TdrError.ErrorType.TDR_NO_ERROR) {
					ret = result;
				} else {
					result = destBuf.writeInt32 (this.iWeaponID);
					if (result != TdrError.ErrorType.TDR_NO_ERROR) {
						ret = result;
					} else {
						result = destBuf.writeInt32 (this.iViewLevel);
						if (result != TdrError.ErrorType.TDR_NO_ERROR) {
							ret = result;
						} else {
							result = destBuf.writeInt32 (this.iOrderGrade);
							if (result != TdrError.ErrorType.TDR_NO_ERROR) {
								ret = result;
							} else {
								result = destBuf.writeInt32 (this.iAP);
								if (result != TdrError.ErrorType.TDR_NO_ERROR) {
									ret = result;
								} else {
									result = destBuf.writeInt32 (this.iAttackFreq);
									if (result != TdrError.ErrorType.TDR_NO_ERROR) {
										ret = result;
									} else {
										result = destBuf.writeInt32 (this.iAttackScope);
										if (result != TdrError.ErrorType.TDR_NO_ERROR) {
											ret = result;
										} else {
											// fCritRate is the only float field, so the writeFloat
											// here must stay paired with the readFloat calls in
											// unpack and load.
											result = destBuf.writeFloat (this.fCritRate);
											if (result != TdrError.ErrorType.TDR_NO_ERROR) {
												ret = result;
											} else {
												result = destBuf.writeUInt32 (this.dwUpgradeGold);
												if (result != TdrError.ErrorType.TDR_NO_ERROR) {
													ret = result;
												} else {
													result = destBuf.writeUInt32 (this.dwUpGradeExp);
													if (result != TdrError.ErrorType.TDR_NO_ERROR) {
														ret = result;
													} else {
														result = destBuf.writeUInt32 (this.dwProvideExp);
														if (result != TdrError.ErrorType.TDR_NO_ERROR) {
															ret = result;
														} else {
															result = destBuf.writeUInt32 (this.dwSellGold);
															if (result != TdrError.ErrorType.TDR_NO_ERROR) {
																ret = result;
															} else {
																result = destBuf.writeInt32 (this.iSkillID);
																if (result != TdrError.ErrorType.TDR_NO_ERROR) {
																	ret = result;
																} else {
																	// Length-prefix pattern: remember the position,
																	// reserve 4 bytes, write the string and its
																	// terminator, then store the byte count in the
																	// reserved slot. For "abc", cstrlen gives 3, so 3
																	// bytes plus a zero are written, the packed length
																	// is 4, and the field takes 8 bytes in all.
																	int szWeaponIconPos = destBuf.getUsedSize ();
																	result = destBuf.reserve (4);
																	if (result != TdrError.ErrorType.TDR_NO_ERROR) {
																		ret = result;
																	} else {
																		int szWeaponIconStart = destBuf.getUsedSize ();
																		int szWeaponIconLen = TdrTypeUtil.cstrlen (this.szWeaponIcon);
																		// The limit is 32 rather than 33 because the
																		// terminator must also fit in the 32-byte array,
																		// which leaves at most 31 content bytes.
																		if (szWeaponIconLen >= 32) {
																			ret = TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
																		} else {
																			result = destBuf.writeCString (this.szWeaponIcon, szWeaponIconLen);
																			if (result != TdrError.ErrorType.TDR_NO_ERROR) {
																				ret = result;
																			} else {
																				// The zero is written separately because
																				// writeCString is given only szWeaponIconLen bytes,
																				// which exclude the terminator. unpack requires the
																				// last byte covered by the prefix to be this zero.
																				result = destBuf.writeUInt8 (0);
																				if (result != TdrError.ErrorType.TDR_NO_ERROR) {
																					ret = result;
																				} else {
																					int szWeaponIconPackedLen = destBuf.getUsedSize () - szWeaponIconStart;
																					// Uses the position-taking writeUInt32 to fill the 4
																					// bytes reserved at szWeaponIconPos instead of
																					// appending, so the prefix sits in front of the
																					// string it measures.
																					result = destBuf.writeUInt32 ((uint)szWeaponIconPackedLen, szWeaponIconPos);
																					if (result != TdrError.ErrorType.TDR_NO_ERROR) {
																						ret = result;
																					} else {
																						// Same prefix pattern as szWeaponIcon but against
																						// the 128-byte array: at most 127 content bytes, and
																						// the prefix is the content length plus one.
																						int szResAddrPos = destBuf.getUsedSize ();
																						result = destBuf.reserve (4);
																						if (result != TdrError.ErrorType.TDR_NO_ERROR) {
																							ret = result;
																						} else {
																							int szResAddrStart = destBuf.getUsedSize ();
																							int szResAddrLen = TdrTypeUtil.cstrlen (this.szResAddr);
																							if (szResAddrLen >= 128) {
																								ret = TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
																							} else {
																								result = destBuf.writeCString (this.szResAddr, szResAddrLen);
																								if (result != TdrError.ErrorType.TDR_NO_ERROR) {
																									ret = result;
																								} else {
																									result = destBuf.writeUInt8 (0);
																									if (result != TdrError.ErrorType.TDR_NO_ERROR) {
																										ret = result;
																									} else {
																										int szResAddrPackedLen = destBuf.getUsedSize () - szResAddrStart;
																										result = destBuf.writeUInt32 ((uint)szResAddrPackedLen, szResAddrPos);
																										if (result != TdrError.ErrorType.TDR_NO_ERROR) {
																											ret = result;
																										} else {
																											// dwScoreScale is the last value written, and the
																											// result of this write becomes the result of pack.
																											result = destBuf.writeUInt32 (this.dwScoreScale);
																											ret = result;
																										}
																									}
																								}
																							}
																						}
																					}
																				}
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// Uses the same buffer checks as pack. Unlike pack, usedSize is set whenever a reader was
		/// built, even when unpack fails, so it reports how far reading got.
		/// </summary>
		public TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			TdrError.ErrorType result;
			if (buffer == null || buffer.GetLength (0) == 0 || size > buffer.GetLength (0)) {
				result = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			} else {
				TdrReadBuf tdrReadBuf = new TdrReadBuf (ref buffer, size);
				result = this.unpack (ref tdrReadBuf, cutVer);
				usedSize = tdrReadBuf.getUsedSize ();
			}
			return result;
		}

		/// <summary>
		/// Reads the layout pack writes, in the same order, straight into this object's fields. On
		/// failure, fields read before the error already hold their new values and later fields
		/// keep their old ones.
		/// </summary>
		public TdrError.ErrorType unpack (ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || cutVer > AldeVex.ResWeaponLevel.CURRVERSION) {
				cutVer = AldeVex.ResWeaponLevel.CURRVERSION;
			}
			TdrError.ErrorType ret;
			if (cutVer < AldeVex.ResWeaponLevel.BASEVERSION) {
				ret = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			} else {
				// Each read uses ref on the field itself, so there is no temporary copy to discard
				// when a later step fails.
				result = srcBuf.readInt32 (ref this.iID);
				if (result != TdrError.ErrorType.TDR_NO_ERROR) {
					ret = result;
				} else {
					result = srcBuf.readInt32 (ref this.iWeaponID);
					if (result != TdrError.ErrorType.TDR_NO_ERROR) {
						ret = result;
					} else {
						result = srcBuf.readInt32 (ref this.iViewLevel);
						if (result != TdrError.ErrorType.TDR_NO_ERROR) {
							ret = result;
						} else {
							result = srcBuf.readInt32 (ref this.iOrderGrade);
							if (result != TdrError.ErrorType.TDR_NO_ERROR) {
								ret = result;
							} else {
								result = srcBuf.readInt32 (ref this.iAP);
								if (result != TdrError.ErrorType.TDR_NO_ERROR) {
									ret = result;
								} else {
									result = srcBuf.readInt32 (ref this.iAttackFreq);
									if (result != TdrError.ErrorType.TDR_NO_ERROR) {
										ret = result;
									} else {
										result = srcBuf.readInt32 (ref this.iAttackScope);
										if (result != TdrError.ErrorType.TDR_NO_ERROR) {
											ret = result;
										} else {
											result = srcBuf.readFloat (ref this.fCritRate);
											if (result != TdrError.ErrorType.TDR_NO_ERROR) {
												ret = result;
											} else {
												result = srcBuf.readUInt32 (ref this.dwUpgradeGold);
												if (result != TdrError.ErrorType.TDR_NO_ERROR) {
													ret = result;
												} else {
													result = srcBuf.readUInt32 (ref this.dwUpGradeExp);
													if (result != TdrError.ErrorType.TDR_NO_ERROR) {
														ret = result;
													} else {
														result = srcBuf.readUInt32 (ref this.dwProvideExp);
														if (result != TdrError.ErrorType.TDR_NO_ERROR) {
															ret = result;
														} else {
															result = srcBuf.readUInt32 (ref this.dwSellGold);
															if (result != TdrError.ErrorType.TDR_NO_ERROR) {
																ret = result;
															} else {
																result = srcBuf.readInt32 (ref this.iSkillID);
																if (result != TdrError.ErrorType.TDR_NO_ERROR) {
																	ret = result;
																} else {
																	// The prefix is checked in this order before any
																	// string byte is read. It must not exceed the bytes
																	// left (TDR_ERR_SHORT_BUF_FOR_READ), it must fit in
																	// the 32-byte array (TDR_ERR_STR_LEN_TOO_BIG), and
																	// it must be at least 1. For example, a prefix of 40
																	// with 100 bytes left passes the first check and
																	// fails the second.
																	uint szWeaponIconLen = 0u;
																	result = srcBuf.readUInt32 (ref szWeaponIconLen);
																	if (result != TdrError.ErrorType.TDR_NO_ERROR) {
																		ret = result;
																	} else {
																		if (szWeaponIconLen > srcBuf.getLeftSize ()) {
																			ret = TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
																		} else {
																			if ((int)szWeaponIconLen > this.szWeaponIcon.GetLength (0)) {
																				ret = TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
																			} else {
																				// A length of zero cannot hold even the terminator,
																				// and the szWeaponIconLen - 1 index below relies on
																				// szWeaponIconLen being at least 1.
																				if (1u > szWeaponIconLen) {
																					ret = TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
																				} else {
																					// Reads exactly the prefixed number of bytes into
																					// szWeaponIcon, so the buffer advances by the same
																					// count that pack recorded.
																					result = srcBuf.readCString (ref this.szWeaponIcon, (int)szWeaponIconLen);
																					if (result != TdrError.ErrorType.TDR_NO_ERROR) {
																						ret = result;
																					} else {
																						// After reading, the last byte must be zero and
																						// cstrlen plus one must equal the prefix, which also
																						// rejects an embedded zero. Bytes 'a','b',0,0 under
																						// a prefix of 4 pass the first check, but cstrlen
																						// gives 2 and 3 differs from 4, so the result is
																						// TDR_ERR_STR_LEN_CONFLICT.
																						if (this.szWeaponIcon [(int)szWeaponIconLen - 1] != 0) {
																							ret = TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
																						} else {
																							int szWeaponIconRealLen = TdrTypeUtil.cstrlen (this.szWeaponIcon) + 1;
																							if ((long)szWeaponIconLen != szWeaponIconRealLen) {
																								ret = TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
																							} else {
																								// szResAddr goes through the same sequence of
																								// checks, with 128 as the array bound.
																								uint szResAddrLen = 0u;
																								result = srcBuf.readUInt32 (ref szResAddrLen);
																								if (result != TdrError.ErrorType.TDR_NO_ERROR) {
																									ret = result;
																								} else {
																									if (szResAddrLen > srcBuf.getLeftSize ()) {
																										ret = TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
																									} else {
																										if ((int)szResAddrLen > this.szResAddr.GetLength (0)) {
																											ret = TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
																										} else {
																											if (1u > szResAddrLen) {
																												ret = TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
																											} else {
																												result = srcBuf.readCString (ref this.szResAddr, (int)szResAddrLen);
																												if (result != TdrError.ErrorType.TDR_NO_ERROR) {
																													ret = result;
																												} else {
																													if (this.szResAddr [(int)szResAddrLen - 1] != 0) {
																														ret = TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
																													} else {
																														int szResAddrRealLen = TdrTypeUtil.cstrlen (this.szResAddr) + 1;
																														if ((long)szResAddrLen != szResAddrRealLen) {
																															ret = TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
																														} else {
																															// dwScoreScale is read last and its result becomes
																															// the method's result. Any bytes after it stay
																															// unread in srcBuf.
																															result = srcBuf.readUInt32 (ref this.dwScoreScale);
																															ret = result;
																														}
																													}
																												}
																											}
																										}
																									}
																								}
																							}
																						}
																					}
																				}
																			}
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// Uses the same buffer checks as unpack, and likewise sets usedSize whenever a reader was
		/// built, including after a failed load.
		/// </summary>
		public TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			TdrError.ErrorType result;
			if (buffer == null || buffer.GetLength (0) == 0 || size > buffer.GetLength (0)) {
				result = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			} else {
				TdrReadBuf tdrReadBuf = new TdrReadBuf (ref buffer, size);
				result = this.load (ref tdrReadBuf, cutVer);
				usedSize = tdrReadBuf.getUsedSize ();
			}
			return result;
		}

		/// <summary>
		/// Reads the same numeric fields in the same order as unpack, but reads the strings as
		/// fixed blocks of 32 and 128 bytes with no length prefix and none of unpack's terminator
		/// or length checks. Because of this, output from pack does not match the layout load
		/// expects.
		/// </summary>
		public TdrError.ErrorType load (ref TdrReadBuf srcBuf, uint cutVer)
		{
			// load calls disableEndian on srcBuf before reading, and unpack does not. The two read
			// paths therefore differ in this reader setting as well as in how they lay out the
			// strings.
			srcBuf.disableEndian ();
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || cutVer > AldeVex.ResWeaponLevel.CURRVERSION) {
				cutVer = AldeVex.ResWeaponLevel.CURRVERSION;
			}
			TdrError.ErrorType ret;
			if (cutVer < AldeVex.ResWeaponLevel.BASEVERSION) {
				ret = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			} else {
				result = srcBuf.readInt32 (ref this.iID);
				if (result != TdrError.ErrorType.TDR_NO_ERROR) {
					ret = result;
				} else {
					result = srcBuf.readInt32 (ref this.iWeaponID);
					if (result != TdrError.ErrorType.TDR_NO_ERROR) {
						ret = result;
					} else {
						result = srcBuf.readInt32 (ref this.iViewLevel);
						if (result != TdrError.ErrorType.TDR_NO_ERROR) {
							ret = result;
						} else {
							result = srcBuf.readInt32 (ref this.iOrderGrade);
							if (result != TdrError.ErrorType.TDR_NO_ERROR) {
								ret = result;
							} else {
								result = srcBuf.readInt32 (ref this.iAP);
								if (result != TdrError.ErrorType.TDR_NO_ERROR) {
									ret = result;
								} else {
									result = srcBuf.readInt32 (ref this.iAttackFreq);
									if (result != TdrError.ErrorType.TDR_NO_ERROR) {
										ret = result;
									} else {
										result = srcBuf.readInt32 (ref this.iAttackScope);
										if (result != TdrError.ErrorType.TDR_NO_ERROR) {
											ret = result;
										} else {
											result = srcBuf.readFloat (ref this.fCritRate);
											if (result != TdrError.ErrorType.TDR_NO_ERROR) {
												ret = result;
											} else {
												result = srcBuf.readUInt32 (ref this.dwUpgradeGold);
												if (result != TdrError.ErrorType.TDR_NO_ERROR) {
													ret = result;
												} else {
													result = srcBuf.readUInt32 (ref this.dwUpGradeExp);
													if (result != TdrError.ErrorType.TDR_NO_ERROR) {
														ret = result;
													} else {
														result = srcBuf.readUInt32 (ref this.dwProvideExp);
														if (result != TdrError.ErrorType.TDR_NO_ERROR) {
															ret = result;
														} else {
															result = srcBuf.readUInt32 (ref this.dwSellGold);
															if (result != TdrError.ErrorType.TDR_NO_ERROR) {
																ret = result;
															} else {
																result = srcBuf.readInt32 (ref this.iSkillID);
																if (result != TdrError.ErrorType.TDR_NO_ERROR) {
																	ret = result;
																} else {
																	// These widths equal the array sizes set in the
																	// constructor, so changing either array size means
																	// changing the matching constant here as well.
																	int szWeaponIconSize = 32;
																	result = srcBuf.readCString (ref this.szWeaponIcon, szWeaponIconSize);
																	if (result != TdrError.ErrorType.TDR_NO_ERROR) {
																		ret = result;
																	} else {
																		int szResAddrSize = 128;
																		result = srcBuf.readCString (ref this.szResAddr, szResAddrSize);
																		if (result != TdrError.ErrorType.TDR_NO_ERROR) {
																			ret = result;
																		} else {
																			result = srcBuf.readUInt32 (ref this.dwScoreScale);
																			ret = result;
																		}
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// buffer receives the collected text even when an error was returned, so it may hold only
		/// the entries printed before the failure.
		/// </summary>
		public TdrError.ErrorType visualize (ref string buffer, int indent, char separator)
		{
			TdrVisualBuf tdrVisualBuf = new TdrVisualBuf ();
			TdrError.ErrorType result = this.visualize (ref tdrVisualBuf, indent, separator);
			buffer = tdrVisualBuf.getVisualBuf ();
			return result;
		}

		/// <summary>
		/// Emits one entry per field in wire order, each labelled with its field name in brackets,
		/// and passes indent and separator unchanged to every print call.
		/// </summary>
		public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			result = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iID]", "{0:d}", this.iID);
			TdrError.ErrorType ret;
			if (result != TdrError.ErrorType.TDR_NO_ERROR) {
				ret = result;
			} else {
				result = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iWeaponID]", "{0:d}", this.iWeaponID);
				if (result != TdrError.ErrorType.TDR_NO_ERROR) {
					ret = result;
				} else {
					result = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iViewLevel]", "{0:d}", this.iViewLevel);
					if (result != TdrError.ErrorType.TDR_NO_ERROR) {
						ret = result;
					} else {
						result = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iOrderGrade]", "{0:d}", this.iOrderGrade);
						if (result != TdrError.ErrorType.TDR_NO_ERROR) {
							ret = result;
						} else {
							result = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iAP]", "{0:d}", this.iAP);
							if (result != TdrError.ErrorType.TDR_NO_ERROR) {
								ret = result;
							} else {
								result = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iAttackFreq]", "{0:d}", this.iAttackFreq);
								if (result != TdrError.ErrorType.TDR_NO_ERROR) {
									ret = result;
								} else {
									result = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iAttackScope]", "{0:d}", this.iAttackScope);
									if (result != TdrError.ErrorType.TDR_NO_ERROR) {
										ret = result;
									} else {
										// The float uses the {0:g} format, while the signed and
										// unsigned integer fields all use {0:d}.
										result = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[fCritRate]", "{0:g}", this.fCritRate);
										if (result != TdrError.ErrorType.TDR_NO_ERROR) {
											ret = result;
										} else {
											result = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[dwUpgradeGold]", "{0:d}", this.dwUpgradeGold);
											if (result != TdrError.ErrorType.TDR_NO_ERROR) {
												ret = result;
											} else {
												result = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[dwUpGradeExp]", "{0:d}", this.dwUpGradeExp);
												if (result != TdrError.ErrorType.TDR_NO_ERROR) {
													ret = result;
												} else {
													result = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[dwProvideExp]", "{0:d}", this.dwProvideExp);
													if (result != TdrError.ErrorType.TDR_NO_ERROR) {
														ret = result;
													} else {
														result = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[dwSellGold]", "{0:d}", this.dwSellGold);
														if (result != TdrError.ErrorType.TDR_NO_ERROR) {
															ret = result;
														} else {
															result = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iSkillID]", "{0:d}", this.iSkillID);
															if (result != TdrError.ErrorType.TDR_NO_ERROR) {
																ret = result;
															} else {
																// The strings go through printString with the whole
																// array rather than through printVariable with a
																// format.
																result = TdrBufUtil.printString (ref destBuf, indent, separator, "[szWeaponIcon]", this.szWeaponIcon);
																if (result != TdrError.ErrorType.TDR_NO_ERROR) {
																	ret = result;
																} else {
																	result = TdrBufUtil.printString (ref destBuf, indent, separator, "[szResAddr]", this.szResAddr);
																	if (result != TdrError.ErrorType.TDR_NO_ERROR) {
																		ret = result;
																	} else {
																		result = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[dwScoreScale]", "{0:d}", this.dwScoreScale);
																		ret = result;
																	}
																}
															}
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}
			return ret;
		}

		/// <summary>
		/// Builds a reader over the buffer and delegates to the core overload, so the result is
		/// always what that overload returns.
		/// </summary>
		public TdrError.ErrorType getSizeInfo (byte[] buffer, int size, ref uint sizeInfo)
		{
			TdrError.ErrorType result;
			if (buffer.GetLength (0) == 0 || size > buffer.GetLength (0)) {
				result = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			} else {
				TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
				result = this.getSizeInfo (srcBuf, ref sizeInfo);
			}
			return result;
		}

		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or changing
		/// sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

		/// <summary>
		/// BASEVERSION and CURRVERSION are both 1. pack, unpack and load clamp cutVer to
		/// CURRVERSION and then compare it with BASEVERSION.
		/// </summary>
		public static readonly uint BASEVERSION = 1u;

		public static readonly uint CURRVERSION = 1u;

		/// <summary>
		/// iID is the first value read or written in every layout and the first entry printed by
		/// visualize.
		/// </summary>
		public int iID;

		public int iWeaponID;

		public int iViewLevel;

		public int iOrderGrade;

		public int iAP;

		public int iAttackFreq;

		public int iAttackScope;

		public float fCritRate;

		public uint dwUpgradeGold;

		public uint dwUpGradeExp;

		public uint dwProvideExp;

		public uint dwSellGold;

		public int iSkillID;

		/// <summary>
		/// A zero-terminated byte string held in a 32-byte array. pack accepts at most 31 content
		/// bytes, and unpack and load read into this array.
		/// </summary>
		public byte[] szWeaponIcon;

		/// <summary>
		/// A zero-terminated byte string held in a 128-byte array. pack accepts at most 127 content
		/// bytes, and load reads it as a 128-byte block.
		/// </summary>
		public byte[] szResAddr;

		/// <summary>
		/// dwScoreScale is the last field in pack, unpack, load and visualize, so a new trailing
		/// field has to be added after it in all four methods together.
		/// </summary>
		public uint dwScoreScale;
	}
}
