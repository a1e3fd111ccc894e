/*
 * Reports play statistics in two ways. A banded fight-capacity value goes to a log server, and
 * chapter start and finish events go to the game server as chapter-log requests written into
 * NetworkManager's shared send package. GameStart remembers, per task chapter type, a level that
 * is one past the recorded maximum. MessageHook later matches a settle-accounts request against
 * that entry, removes it, and on the next frame sends a finish record. The component is found in
 * the scene on the first GetInstance call and forgotten when it is disabled.
 */
using UnityEngine;
using System.Collections;
using PKGMETA;
using LogCollection;
using System.Collections.Generic;

public class DataStatistics : MonoBehaviour
{
    public enum GotoModeType
    {
        EndlessMode = 0 , 
        ChallengeMode , 
        HeroMode , 
    }
    public class ChapterItem
    {
        private int ChapterType = 0;
        private int ChapterID = 0;
    }
    private static DataStatistics instance = null;
    public static DataStatistics GetInstance()
    {
        if(instance == null)
        {
            instance = FindObjectOfType(typeof(DataStatistics)) as DataStatistics;
        }
        return instance;
    }
    /// <summary>
    /// Clearing the cached reference makes the next GetInstance call search the scene again instead
    /// of returning this component.
    /// </summary>
    void OnDisable()
    {
        instance = null;
    }

   
    /// <summary>
    /// 记录战斗力
    /// </summary>
    public void UpdateFightCapacityRecord()
    {
        // The capacity is truncated to int and snapped down to the lower bound of its band. For
        // example, 3000 falls in 2400–4800 and is sent as 2400, and anything at or above 28124 is
        // sent as 28124.
        int fightValue = (int)DataManager.GetInstance().capacityControl.FightCapacity;
        if (fightValue  >= 500 && fightValue < 1350)
        {
            fightValue = 500;
        }
        else if (fightValue >= 1350 && fightValue < 2400)
        {
            fightValue = 1350;
        }
        else if (fightValue >= 2400 && fightValue < 4800)
        {
            fightValue = 2400;
        }
        else if (fightValue >= 4800 && fightValue < 6900)
        {
            fightValue = 4800;
        }
        else if (fightValue >= 6900 && fightValue < 11500)
        {
            fightValue = 6900;
        }
        else if (fightValue >= 11500 && fightValue < 18000)
        {
            fightValue = 11500;
        }
        else if (fightValue >= 18000 && fightValue < 23000)
        {
            fightValue = 18000;
        }
        else if (fightValue >= 23000 && fightValue < 28124)
        {
            fightValue = 23000;
        }
        else if (fightValue >= 28124)
        {
            fightValue = 28124;
        }
        else
	    {
            // Values below 500, including zero and negatives, send nothing.
            return;
	    }      
        
        FightCapacity log = new FightCapacity();
        log.userID = PlayerCharacters.Instance.RoleullUin.ToString();
        log.value = fightValue.ToString();
        LogCollectionHelper.SendToLogServer(log.GetProtocolString());
    }
    public void UpdateStoryModeRecord()
    {
    }

    /// <summary>
    /// 记录用户游玩的模式
    /// </summary>
    /// <param name="type"></param>
    public void UpdateGotoModeRecord(GotoModeType type)
    {
        
        switch (type)
        {
            case GotoModeType.EndlessMode:   //通天塔
                break;
            case GotoModeType.ChallengeMode:  //挑战
                break;
            case GotoModeType.HeroMode:   //英雄门
                break;
            default:
                break;
        }
       
    }

    
    public void EndlessStart()
    {
        // Uses NetworkManager's single send package. Its header and chapter-log body are
        // overwritten in place, and nothing is sent when the package is null.
        CSPkg sendpkg = NetworkManager.Instance.sendPkg;
        if (sendpkg != null)
        {
            sendpkg.stHead.wMsgID = (ushort)MSGID.MSGID_CHAPTER_LOG_REQ;
            sendpkg.stBody.stChapterLogReq = new CS_PKG_CHAPTER_LOG_REQ();
            // The type is fixed at 1 and the chapter at 0, with both flags cleared; none of these
            // values come from an input.
            sendpkg.stBody.stChapterLogReq.iType = 1;
            sendpkg.stBody.stChapterLogReq.iChapterid = 0;
            sendpkg.stBody.stChapterLogReq.bFinishflag = 0;
            sendpkg.stBody.stChapterLogReq.bFirsitflag = 0;

            NetworkManager.Instance.SendPackage();
           
        }
    }
    /// <summary>
    /// Holds, per chapter type, the level whose start was logged and whose settlement has not yet
    /// been matched. A later qualifying start of the same type overwrites the entry.
    /// </summary>
    private Dictionary<CHAPTER_TYPE, int> firstRecord = new Dictionary<CHAPTER_TYPE, int>();
    /// <summary>
    /// Logs a chapter start. For the three task types, a start is logged only when extraParam is
    /// one past the stored maximum. For example, CurrentMaxLevelID 7 with extraParam 8 stores 8 and
    /// sends, while extraParam 5 returns without sending. Story and task types send chapter ID 0;
    /// only other types send extraParam as the ID.
    /// </summary>
    public void GameStart(CHAPTER_TYPE type,int extraParam = 0)
    {
        int id = 0;
        switch (type)
        {
            case CHAPTER_TYPE.CHAPTER_STORY:
                break;
         
            case CHAPTER_TYPE.TASK_DEFENCE_SELF:
                if (extraParam == DataManager.GetInstance().storyModeManager.CurrentMaxLevelID + 1)
                {
                    firstRecord[CHAPTER_TYPE.TASK_DEFENCE_SELF] = extraParam;
                }
                else
                {
                    return;
                }
                break;
            case CHAPTER_TYPE.TASK_DEFENCE_MULTIPLAYER:
                if (extraParam == DataManager.GetInstance().storyModeManager.CurrentMaxLevelID + 1)
                {
                    firstRecord[CHAPTER_TYPE.TASK_DEFENCE_MULTIPLAYER] = extraParam;
                }
                else
                {
                    return ;
                }
                break;
            case CHAPTER_TYPE.TASK_HERO:
                // Hero tasks compare against HeroModeMaxLevelID instead of the story-mode maximum.
                if (extraParam == DataManager.GetInstance().storyModeManager.HeroModeMaxLevelID + 1)
                {
                    firstRecord[CHAPTER_TYPE.TASK_HERO] = extraParam;
                }
                else
                {
                    return ;
                }
                break;
            default:
                id = extraParam;
                break;
        }
     
        CSPkg sendpkg = NetworkManager.Instance.sendPkg;
        if (sendpkg != null)
        {
            sendpkg.stHead.wMsgID = (ushort)MSGID.MSGID_CHAPTER_LOG_REQ;
            sendpkg.stBody.stChapterLogReq = new CS_PKG_CHAPTER_LOG_REQ();
            sendpkg.stBody.stChapterLogReq.iType = (int)type;
            sendpkg.stBody.stChapterLogReq.iChapterid = id ;
            sendpkg.stBody.stChapterLogReq.bFinishflag = 0;
            sendpkg.stBody.stChapterLogReq.bFirsitflag = 0;

            NetworkManager.Instance.SendPackage();
        }
    }

  
   /// <summary>
   /// Only settle-accounts requests are examined. A request matches when its chapter type has a
   /// stored level equal to its task ID. The entry is removed before sending, so a second
   /// settlement of the same level sends no further record.
   /// </summary>
   public void MessageHook(CSPkg pkg)
   {
       if (pkg.stHead.wMsgID == (ushort)MSGID.MSGID_SETTLE_ACCOUNTS_REQ)
       {
           CHAPTER_TYPE type = (CHAPTER_TYPE)(int)pkg.stBody.stSettleAcountReq.dwChapterType;
           int value = (int)pkg.stBody.stSettleAcountReq.dwTaskId;
           if (firstRecord.ContainsKey(type) && firstRecord[type] == value)
           {
               firstRecord.Remove(type);
               StartCoroutine(SendRecord(pkg));
           }
       }
   }
   /// <summary>
   /// pkg is read only on the next frame, so its settle fields must still hold their values at that
   /// point.
   /// </summary>
   IEnumerator SendRecord(CSPkg pkg)
   {
       yield return null;
       RealSendToServer(pkg);
   }

  
   private void RealSendToServer(CSPkg pkg)
   {
       CSPkg sendpkg = NetworkManager.Instance.sendPkg;
       if (sendpkg != null)
       {
           sendpkg.stHead.wMsgID = (ushort)MSGID.MSGID_CHAPTER_LOG_REQ;
           sendpkg.stBody.stChapterLogReq = new CS_PKG_CHAPTER_LOG_REQ();
           sendpkg.stBody.stChapterLogReq.iType = (int)pkg.stBody.stSettleAcountReq.dwChapterType;
           // Story chapters report the settled chapter ID; every other type reports the task ID
           // that firstRecord was matched on.
           if (sendpkg.stBody.stChapterLogReq.iType == (int)CHAPTER_TYPE.CHAPTER_STORY)
           {
               sendpkg.stBody.stChapterLogReq.iChapterid = (int)pkg.stBody.stSettleAcountReq.dwChapterId;
           }
           else
           {
               sendpkg.stBody.stChapterLogReq.iChapterid = (int)pkg.stBody.stSettleAcountReq.dwTaskId;
           }
           // Finish flag 1 marks this as a completion record; the start records send 0.
           sendpkg.stBody.stChapterLogReq.bFinishflag = 1;
           sendpkg.stBody.stChapterLogReq.bFirsitflag = 0;

           NetworkManager.Instance.SendPackage();
       }
   }
}
