/*
 * Holds one monster-level record as a flat set of public numeric fields and converts it to and
 * from a binary buffer and a readable text dump through the tsf4g_tdr_csharp library. Each
 * operation comes in two forms. The old form takes a raw array or string, checks it, wraps it in a
 * TdrWriteBuf, TdrReadBuf or TdrVisualBuf, and calls the new form. The new form walks the fields
 * one by one. pack, unpack, load and visualize all visit the fields in the same fixed order and
 * stop at the first library call that does not return TDR_NO_ERROR, handing that error back.
 * unpack and load write straight into this instance's fields, so a failed read leaves the object
 * partly updated.
 */
using System;
using tsf4g_tdr_csharp;

namespace AldeVex
{
/// <summary>
/// Implements tsf4g_csharp_interface. The instance itself is the record, with no state beyond the
/// public fields below and the two version constants.
/// </summary>
public class ResMonsterLevel : tsf4g_csharp_interface
{
/// <summary>
/// Oldest version the codec accepts. If cutVer is still below this after clamping, pack, unpack and
/// load return TDR_ERR_CUTVER_TOO_SMALL before touching the buffer.
/// </summary>
public static readonly uint BASEVERSION = 1;
/// <summary>
/// Newest version. A cutVer of 0 or above this is replaced by it, so with both constants at 1 any
/// cutVer becomes 1, for example 0 -&gt; 1 and 7 -&gt; 1.
/// </summary>
public static readonly uint CURRVERSION = 1;
/// <summary>
/// The declaration order here is the order of the fields in the binary form and in the text dump.
/// pack, unpack, load and visualize each repeat that order by hand, so a field added, removed or
/// moved must be changed the same way in all four, or packed data will be read back into the wrong
/// fields.
/// </summary>
public UInt32 dwID	;  /* 怪物ID，保证唯一性 */
public UInt32 dwTypeID	;  /* 怪物种类，同一个种类下的不同生命周期id相同 */
/// <summary>
/// The only 16-bit field; it goes through writeUInt16 and readUInt16, so its type must stay matched
/// between pack and both readers.
/// </summary>
public UInt16 wLevel	;  /* 怪物等级 */
public UInt32 dwNextLevelID	;  /* 下一等级ID，0无 */
public UInt32 dwHP	;  /* 血量 */
public UInt32 dwDefendPnt	;  /* 防御点 */
public UInt32 dwAttackPnt	;  /* 攻击点 */
public UInt32 dwDuel	;  /* 战力 */
public UInt32 dwSpeed	;  /* 移动速度 */
public UInt32 dwScoreOnKill	;  /* 杀死怪物奖励积分 */
/// <summary>
/// Each Min/Max pair from here on is stored exactly as given; nothing in this class checks that the
/// minimum is not above the maximum.
/// </summary>
public UInt32 dwDropGlodMinNum	;  /* 掉落金币最小数（比如铁矿石） */
public UInt32 dwDropGoldMaxNum	;  /* 掉落金币最大数（白银哥莱姆） */
public UInt32 dwDropSmallEnergyMinNum	;  /* 掉落小能量包最小数（树精） */
public UInt32 dwDropSmallEnergyMaxNum	;  /* 掉落小能量包最大数（骷髅法师） */
public UInt32 dwDropMidEnergyMinNum	;  /* 掉落中等能量包最小数（高山魔） */
public UInt32 dwDropMidEnergyMaxNum	;  /* 掉落中等能量包最大数 */
public UInt32 dwDropItemID	;  /* 掉落道具ID，0为无 */
public UInt32 dwChestID	;  /* 掉落宝箱ID，0为无 */
public UInt32 dwSkillID	;  /* 怪物所会技能ID，等级之间技能ID可重用 */
public UInt32 dwMonsterAI	;  /* 怪物AI类型，0常规AI，1落水怪 */
/// <summary>
/// These seven fields are signed and go through writeInt32 and readInt32, unlike the unsigned
/// fields above them.
/// </summary>
public int iHurtCoinDrop	;  /* 伤害掉落牲口金币值 */
public int iHurtSmallEnergyDrop	;  /* 伤害掉落小能量包值 */
public int iHurtMidEnergyDrop	;  /* 伤害掉落中能量包值 */
public int iWeakBlueMinDrop	;  /* 虚弱状态掉落能量包最小数 */
public int iWeakBlueMaxDrop	;  /* 虚弱状态掉落能量包最大数 */
public int iWeakEnergyMinDrop	;  /* 破防掉蓝量最小数（蓝量*此数，得到最小掉落） */
public int iWeakEnergyMaxDrop	;  /* 破防掉蓝量最大数（蓝量*此数，得到最大掉落） */
/// <summary>
/// The four float fields come last in every traversal and are the only ones that visualize prints
/// with the general format.
/// </summary>
public float fMoveItemProbability	;  /* 可移动状态物件概率 */
public float fEnergyResumeDeadState	;  /* 回复100%蓝条需要的死亡状态时间 */
public float fEnergyResumeHurtState	;  /* 回复100%蓝需要的受击状态时间 */
public float fChallengeTimeLimit	;  /* 挑战要求时间，选取最低星为标准 */

/// <summary>
/// Does no work and always returns TDR_NO_ERROR. Until set directly or filled by unpack or load,
/// the fields keep the C# defaults of 0 and 0.0f.
/// </summary>
public TdrError.ErrorType construct()
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
return ret;
}

/**pack old interface**/
public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
{
// Rejects a null or empty array and a size larger than the array, for example a 64-byte array with
// size 100, before any buffer object is built. usedSize is not touched on this path.
if(null==buffer||0==buffer.GetLength(0)||size>buffer.GetLength(0))
{
return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
}

TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
// buffer and usedSize are written back only on success. After a failed pack, the caller's usedSize
// keeps whatever it held before the call.
if(TdrError.ErrorType.TDR_NO_ERROR==iRet)
{
	buffer = destBuf.getBeginPtr();  
	usedSize = destBuf.getUsedSize();  
	}

return iRet;
}

/** pack new interface**/
public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
// Both 0 and any value above CURRVERSION become CURRVERSION, so a caller may pass a newer version
// without getting an error.
if (cutVer == 0 || CURRVERSION < cutVer)
cutVer = CURRVERSION;

// This return needs a clamped cutVer below BASEVERSION. Because the clamp above never yields less
// than CURRVERSION, and both constants are 1, that cannot happen with the present values.
if (BASEVERSION > cutVer)
return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
  // Fields are written one after another. On the first failing write the method returns that
  // error, and the fields written before it stay in destBuf.
  ret = destBuf.writeUInt32(dwID);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = destBuf.writeUInt32(dwTypeID);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = destBuf.writeUInt16(wLevel);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = destBuf.writeUInt32(dwNextLevelID);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = destBuf.writeUInt32(dwHP);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = destBuf.writeUInt32(dwDefendPnt);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = destBuf.writeUInt32(dwAttackPnt);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = destBuf.writeUInt32(dwDuel);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = destBuf.writeUInt32(dwSpeed);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = destBuf.writeUInt32(dwScoreOnKill);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = destBuf.writeUInt32(dwDropGlodMinNum);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = destBuf.writeUInt32(dwDropGoldMaxNum);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = destBuf.writeUInt32(dwDropSmallEnergyMinNum);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = destBuf.writeUInt32(dwDropSmallEnergyMaxNum);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = destBuf.writeUInt32(dwDropMidEnergyMinNum);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = destBuf.writeUInt32(dwDropMidEnergyMaxNum);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = destBuf.writeUInt32(dwDropItemID);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = destBuf.writeUInt32(dwChestID);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = destBuf.writeUInt32(dwSkillID);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = destBuf.writeUInt32(dwMonsterAI);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = destBuf.writeInt32(iHurtCoinDrop);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = destBuf.writeInt32(iHurtSmallEnergyDrop);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = destBuf.writeInt32(iHurtMidEnergyDrop);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = destBuf.writeInt32(iWeakBlueMinDrop);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = destBuf.writeInt32(iWeakBlueMaxDrop);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = destBuf.writeInt32(iWeakEnergyMinDrop);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = destBuf.writeInt32(iWeakEnergyMaxDrop);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = destBuf.writeFloat(fMoveItemProbability);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = destBuf.writeFloat(fEnergyResumeDeadState);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = destBuf.writeFloat(fEnergyResumeHurtState);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = destBuf.writeFloat(fChallengeTimeLimit);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
// Reached only when all 31 writes succeeded, so ret is TDR_NO_ERROR here.
return ret;
}

/**unpack old interface**/
public TdrError.ErrorType unpack(ref byte[] buffer, int size,ref int usedSize, UInt32 cutVer)
{
// Same array checks as the old pack: a null or empty array, or a size beyond its length, is
// refused before any reading.
if(null==buffer||0==buffer.GetLength(0) || size > buffer.GetLength(0))
{
return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
}

TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
// usedSize receives srcBuf.getUsedSize() whether or not unpack succeeded, unlike the old pack,
// which sets usedSize only on success.
usedSize = srcBuf.getUsedSize();
return iRet;
}

/** unpack new interface**/
public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
// Same version clamp and check as in pack; for any cutVer the present constants lead to version 1.
if (cutVer == 0 || CURRVERSION < cutVer)
cutVer = CURRVERSION;

if (BASEVERSION > cutVer)
return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
  // Reads overwrite this object's fields in order. If one fails, the fields before it already hold
  // new values and those after it keep their old ones.
  ret = srcBuf.readUInt32(ref dwID);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readUInt32(ref dwTypeID);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readUInt16(ref wLevel);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readUInt32(ref dwNextLevelID);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readUInt32(ref dwHP);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readUInt32(ref dwDefendPnt);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readUInt32(ref dwAttackPnt);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readUInt32(ref dwDuel);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readUInt32(ref dwSpeed);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readUInt32(ref dwScoreOnKill);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readUInt32(ref dwDropGlodMinNum);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readUInt32(ref dwDropGoldMaxNum);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readUInt32(ref dwDropSmallEnergyMinNum);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readUInt32(ref dwDropSmallEnergyMaxNum);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readUInt32(ref dwDropMidEnergyMinNum);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readUInt32(ref dwDropMidEnergyMaxNum);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readUInt32(ref dwDropItemID);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readUInt32(ref dwChestID);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readUInt32(ref dwSkillID);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readUInt32(ref dwMonsterAI);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readInt32(ref iHurtCoinDrop);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readInt32(ref iHurtSmallEnergyDrop);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readInt32(ref iHurtMidEnergyDrop);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readInt32(ref iWeakBlueMinDrop);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readInt32(ref iWeakBlueMaxDrop);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readInt32(ref iWeakEnergyMinDrop);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readInt32(ref iWeakEnergyMaxDrop);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readFloat(ref fMoveItemProbability);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readFloat(ref fEnergyResumeDeadState);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readFloat(ref fEnergyResumeHurtState);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readFloat(ref fChallengeTimeLimit);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
// Reached only after all 31 reads succeeded.
return ret;
}

/**load old interface**/
public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
{
// Same array checks as the old unpack, followed by the same wrap-and-delegate steps.
if(null==buffer||0==buffer.GetLength(0) || size > buffer.GetLength(0))
{
return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
}

TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
// As in the old unpack, usedSize is set even when load returns an error.
usedSize = srcBuf.getUsedSize();
return iRet;
}

/** load new interface**/
public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
{
// load differs from unpack only in this call, which switches endian handling off on the read
// buffer before reading the same field sequence. It runs before the version check, so the caller's
// srcBuf stays changed even when load then returns an error.
srcBuf.disableEndian();
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
if (cutVer == 0 || CURRVERSION < cutVer)
cutVer = CURRVERSION;

if (BASEVERSION > cutVer)
return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
  // Same partial-update behaviour as unpack: a failing read leaves earlier fields replaced and
  // later ones as they were.
  ret = srcBuf.readUInt32(ref dwID);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readUInt32(ref dwTypeID);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readUInt16(ref wLevel);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readUInt32(ref dwNextLevelID);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readUInt32(ref dwHP);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readUInt32(ref dwDefendPnt);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readUInt32(ref dwAttackPnt);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readUInt32(ref dwDuel);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readUInt32(ref dwSpeed);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readUInt32(ref dwScoreOnKill);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readUInt32(ref dwDropGlodMinNum);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readUInt32(ref dwDropGoldMaxNum);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readUInt32(ref dwDropSmallEnergyMinNum);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readUInt32(ref dwDropSmallEnergyMaxNum);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readUInt32(ref dwDropMidEnergyMinNum);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readUInt32(ref dwDropMidEnergyMaxNum);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readUInt32(ref dwDropItemID);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readUInt32(ref dwChestID);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readUInt32(ref dwSkillID);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readUInt32(ref dwMonsterAI);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readInt32(ref iHurtCoinDrop);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readInt32(ref iHurtSmallEnergyDrop);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readInt32(ref iHurtMidEnergyDrop);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readInt32(ref iWeakBlueMinDrop);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readInt32(ref iWeakBlueMaxDrop);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readInt32(ref iWeakEnergyMinDrop);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readInt32(ref iWeakEnergyMaxDrop);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readFloat(ref fMoveItemProbability);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readFloat(ref fEnergyResumeDeadState);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readFloat(ref fEnergyResumeHurtState);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
  ret = srcBuf.readFloat(ref fChallengeTimeLimit);
  if (TdrError.ErrorType.TDR_NO_ERROR != ret)
    return ret;
// Reached only after every field has been read.
return ret;
}

/**visialize old interface to readable string**/
public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
{
// Each call uses a fresh TdrVisualBuf. buffer receives its text even when visualize returns an
// error, so the string may then hold only the fields printed before the failure.
TdrVisualBuf destBuf = new TdrVisualBuf();
TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
buffer = destBuf.getVisualBuf();
return iRet;
}

/** visialize new interface **/
public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
{
TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
// Each field is printed under its bracketed name with the caller's indent and separator. Integer
// fields use the "d" format, which .NET defines only for integral types.
ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwID]", "{0:d}",dwID);
if (TdrError.ErrorType.TDR_NO_ERROR != ret)
  return ret;
ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTypeID]", "{0:d}",dwTypeID);
if (TdrError.ErrorType.TDR_NO_ERROR != ret)
  return ret;
ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wLevel]", "{0:d}",wLevel);
if (TdrError.ErrorType.TDR_NO_ERROR != ret)
  return ret;
ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwNextLevelID]", "{0:d}",dwNextLevelID);
if (TdrError.ErrorType.TDR_NO_ERROR != ret)
  return ret;
ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwHP]", "{0:d}",dwHP);
if (TdrError.ErrorType.TDR_NO_ERROR != ret)
  return ret;
ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDefendPnt]", "{0:d}",dwDefendPnt);
if (TdrError.ErrorType.TDR_NO_ERROR != ret)
  return ret;
ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwAttackPnt]", "{0:d}",dwAttackPnt);
if (TdrError.ErrorType.TDR_NO_ERROR != ret)
  return ret;
ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDuel]", "{0:d}",dwDuel);
if (TdrError.ErrorType.TDR_NO_ERROR != ret)
  return ret;
ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSpeed]", "{0:d}",dwSpeed);
if (TdrError.ErrorType.TDR_NO_ERROR != ret)
  return ret;
ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwScoreOnKill]", "{0:d}",dwScoreOnKill);
if (TdrError.ErrorType.TDR_NO_ERROR != ret)
  return ret;
ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDropGlodMinNum]", "{0:d}",dwDropGlodMinNum);
if (TdrError.ErrorType.TDR_NO_ERROR != ret)
  return ret;
ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDropGoldMaxNum]", "{0:d}",dwDropGoldMaxNum);
if (TdrError.ErrorType.TDR_NO_ERROR != ret)
  return ret;
ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDropSmallEnergyMinNum]", "{0:d}",dwDropSmallEnergyMinNum);
if (TdrError.ErrorType.TDR_NO_ERROR != ret)
  return ret;
ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDropSmallEnergyMaxNum]", "{0:d}",dwDropSmallEnergyMaxNum);
if (TdrError.ErrorType.TDR_NO_ERROR != ret)
  return ret;
ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDropMidEnergyMinNum]", "{0:d}",dwDropMidEnergyMinNum);
if (TdrError.ErrorType.TDR_NO_ERROR != ret)
  return ret;
ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDropMidEnergyMaxNum]", "{0:d}",dwDropMidEnergyMaxNum);
if (TdrError.ErrorType.TDR_NO_ERROR != ret)
  return ret;
ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDropItemID]", "{0:d}",dwDropItemID);
if (TdrError.ErrorType.TDR_NO_ERROR != ret)
  return ret;
ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwChestID]", "{0:d}",dwChestID);
if (TdrError.ErrorType.TDR_NO_ERROR != ret)
  return ret;
ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwSkillID]", "{0:d}",dwSkillID);
if (TdrError.ErrorType.TDR_NO_ERROR != ret)
  return ret;
ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMonsterAI]", "{0:d}",dwMonsterAI);
if (TdrError.ErrorType.TDR_NO_ERROR != ret)
  return ret;
ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHurtCoinDrop]", "{0:d}",iHurtCoinDrop);
if (TdrError.ErrorType.TDR_NO_ERROR != ret)
  return ret;
ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHurtSmallEnergyDrop]", "{0:d}",iHurtSmallEnergyDrop);
if (TdrError.ErrorType.TDR_NO_ERROR != ret)
  return ret;
ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iHurtMidEnergyDrop]", "{0:d}",iHurtMidEnergyDrop);
if (TdrError.ErrorType.TDR_NO_ERROR != ret)
  return ret;
ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWeakBlueMinDrop]", "{0:d}",iWeakBlueMinDrop);
if (TdrError.ErrorType.TDR_NO_ERROR != ret)
  return ret;
ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWeakBlueMaxDrop]", "{0:d}",iWeakBlueMaxDrop);
if (TdrError.ErrorType.TDR_NO_ERROR != ret)
  return ret;
ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWeakEnergyMinDrop]", "{0:d}",iWeakEnergyMinDrop);
if (TdrError.ErrorType.TDR_NO_ERROR != ret)
  return ret;
ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWeakEnergyMaxDrop]", "{0:d}",iWeakEnergyMaxDrop);
if (TdrError.ErrorType.TDR_NO_ERROR != ret)
  return ret;
// The floats switch to "{0:g}" because the "d" specifier is not defined for floating-point values
// in .NET formatting.
ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fMoveItemProbability]", "{0:g}",fMoveItemProbability);
if (TdrError.ErrorType.TDR_NO_ERROR != ret)
  return ret;
ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fEnergyResumeDeadState]", "{0:g}",fEnergyResumeDeadState);
if (TdrError.ErrorType.TDR_NO_ERROR != ret)
  return ret;
ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fEnergyResumeHurtState]", "{0:g}",fEnergyResumeHurtState);
if (TdrError.ErrorType.TDR_NO_ERROR != ret)
  return ret;
ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[fChallengeTimeLimit]", "{0:g}",fChallengeTimeLimit);
if (TdrError.ErrorType.TDR_NO_ERROR != ret)
  return ret;
// TDR_NO_ERROR here means all 31 fields were printed.
return ret;
}

public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo)
{
// Rejects an empty array or a size larger than the array, then wraps the array and delegates to
// the TdrReadBuf overload.
if (0==buffer.GetLength(0)||size>buffer.GetLength(0))
	{
		return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	}

TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
return ret;
}

public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
{
// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input and never writes sizeInfo. A caller of
// either overload therefore gets this error whenever the buffer passes the checks above, and its
// sizeInfo keeps its prior value.
return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
}
}
}
