/*
 * QuestNpc_Debug shows a quest in the Unity Inspector through one public field per quest subclass.
 * config clears all fifteen typed fields, then sets only the one matching quest.type, so at most
 * one field is non-null. That field exposes the serializable subclass's values for inspection.
 * Each cast assumes the runtime class matches quest.type, as Quest.create arranges.
 */
using UnityEngine;

public class QuestNpc_Debug : MonoBehaviour {

    public Quest_ChangeLola changeLola;
    public Quest_GoSomewhere goSomewhere;
    public Quest_Submit submit;
    public Quest_FindSb findSb;
    public Quest_KillEnemy killEnemy;
    public Quest_KillBoss killBoss;
    public Quest_Sponsor sponsor;
    public Quest_DoQuest doQuest;
    public Quest_PutFurniture putFurniture;
    public Quest_Produce produce;
    public Quest_Build build;
    public Quest_Auction auction;
    public Quest_Collect collect;
    public Quest_OwnBuilding ownBuilding;
    public Quest_Work work;

    void Start()
    {
    }

    void Update()
    {
    }

    /// <summary>
    /// Clearing first matters: without it, a field from a previously configured quest would remain
    /// alongside the new one.
    /// </summary>
    public void config(Quest quest)
    {
        changeLola = null;
        goSomewhere = null;
        submit = null;
        findSb = null;
        killEnemy = null;
        killBoss = null;
        sponsor = null;
        doQuest = null;
        putFurniture = null;
        produce = null;
        build = null;
        auction = null;
        collect = null;
        ownBuilding = null;
        work = null;
        // A cast to the wrong class throws InvalidCastException, so a quest whose type field
        // disagrees with its class fails here. Kind none matches no case and leaves every field
        // null.
        switch (quest.type)
        {
            case Quest.kType.changeLola:
            changeLola = (Quest_ChangeLola)quest;
            break;
            case Quest.kType.goSomewhere:
            goSomewhere = (Quest_GoSomewhere)quest;
            break;
            case Quest.kType.submit:
            submit = (Quest_Submit)quest;
            break;
            case Quest.kType.findSb:
            findSb = (Quest_FindSb)quest;
            break;
            case Quest.kType.killEnemy:
            killEnemy = (Quest_KillEnemy)quest;
            break;
            case Quest.kType.killBoss:
            killBoss = (Quest_KillBoss)quest;
            break;
            case Quest.kType.sponsor:
            sponsor = (Quest_Sponsor)quest;
            break;
            case Quest.kType.doQuest:
            doQuest = (Quest_DoQuest)quest;
            break;
            case Quest.kType.putFurniture:
            // putCat quests are Quest_PutFurniture objects too, so they share this field.
            case Quest.kType.putCat:
            putFurniture = (Quest_PutFurniture)quest;
            break;
            case Quest.kType.produce:
            produce = (Quest_Produce)quest;
            break;
            case Quest.kType.build:
            build = (Quest_Build)quest;
            break;
            case Quest.kType.auction:
            auction = (Quest_Auction)quest;
            break;
            case Quest.kType.collect:
            collect = (Quest_Collect)quest;
            break;
            case Quest.kType.ownBuilding:
            ownBuilding = (Quest_OwnBuilding)quest;
            break;
            case Quest.kType.work:
            work = (Quest_Work)quest;
            break;
        }
    }
}
