/*
 * Drives one enemy character, which is a Player subclass, from spawn to removal. Start loads stats
 * for enemyType from EnemyDataManager and attaches move, attack and alarm AI components chosen by
 * that type's behaviors. It also builds two repeating timers whose callbacks run startAttack and
 * startMove on the main thread. Each frame, Update leaves battle once the target is farther than
 * EscapeDistanceMax, and pulls an enemy that has left the map back to its enemyPoint. Hits arrive
 * through afterHurt, which switches the AI to its attacked state and then either runs the death
 * path or updates the health bar. The three callback delegates, together with ResetEnemyAI, switch
 * those components off and back on.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;
using System.Timers;
using DG.Tweening;

/// <summary>
/// enemyType must be set before Unity runs Start, because initEnemy, creatEnemyAI and every
/// behavior switch read it. createEnemy sets it right after AddComponent, which is before Start
/// runs.
/// </summary>
public class Enemy : Player {
    /// <summary>
    /// The explicit values let an int enemyType be cast to this enum. normalStart through normalEnd
    /// form a contiguous run from 0 to 18, while godzilla (19) and Passerby (99) lie outside it.
    /// </summary>
    public enum kType{
        normalStart = 0,
        criminal = 1,
        primitive = 2,
        staff = 3,
        bunnyGirl = 4,
        mafia = 5,
        squareDanceAunt = 6,
        carKing = 7,
        grandma = 8,
        dog = 9,
        mario = 10,
        vampire = 11,
        succubus = 12,
        thief = 13,
        monk = 14,
        werewolf = 15,
        girlStudent = 16,
        zombie = 17,
        normalEnd = 18,
        godzilla = 19,

        Passerby = 99,
    }

    /// <summary>
    /// battle is set only by enterBattleMode. startMove chases the target only in battle, and
    /// checkCanLeaveBattle, startAttack, checkEnemyState and a null chaseTarget all send the enemy
    /// back to idle.
    /// </summary>
    public enum kMode{
        idle = 0,
        battle, 
    }

    /// <summary>
    /// Replaced with a fresh GUID string in Start, so any value set before Start does not survive.
    /// </summary>
    public string enemyId;
    public int dropCube = 100;              // 掉落資源方塊, 加速用戶升級
    //----------------------------------------------
    public int enemyType;                        // 類型
    public int enemyLv;
    /// <summary>
    /// Set to hpMax by initEnemy and forced to 0 by afterHurt on a lethal hit. Any value of 0 or
    /// below stops startMove and startAttack, and Update only checks for leaving battle while this
    /// is above 0.
    /// </summary>
    public int hp;
    public int hpMax;
    public int attackPower;
    /// <summary>
    /// The default is overwritten from data in initEnemy. A target within this distance enters
    /// battle, a moving enemy stops once it is within this distance plus 0.2, and the normal-attack
    /// skill uses it as its range.
    /// </summary>
    public float attackDistanceMax = 2f;    // 最大攻擊距離
    /// <summary>
    /// Checked every frame while alive. Once the chase target is farther than this, leaveBattleMode
    /// runs, so it should be larger than attackDistanceMax or the enemy would leave battle as soon
    /// as it entered.
    /// </summary>
    public float EscapeDistanceMax = 5f;    // 最大逃離距離
    /// <summary>
    /// A value of 0 clears canMove in initEnemy. In startMove it divides the distance to get the
    /// tween duration, so 6 units at speed 2 gives a 3 second tween.
    /// </summary>
    public float moveSpeed = 2f;
    /// <summary>
    /// In seconds. It is read once when the attack timer is built in Start after initEnemy, so
    /// later changes do not alter the running timer's period.
    /// </summary>
    public float attackInterval = 2f;
    /// <summary>
    /// In seconds, and used as the move timer period while idle. enterBattleMode shortens the
    /// period to 500 ms and leaveBattleMode restores this value, so 5 becomes 5000 ms again.
    /// </summary>
    public float moveInterval = 5f;
    /// <summary>
    /// A target within this distance shows the danger indicator in checkDangerIndicator and lets a
    /// compel-type alarm start chasing in stopAndEnterDangerAI.
    /// </summary>
    public float dangerDistance = 3f;
    /// <summary>
    /// These flags are cleared by OnDisable and removeSelf. isAttacking is true for 0.5 s after
    /// each attack() and blocks startMove, and isMoving blocks startAttack, so the enemy never
    /// moves and attacks at once.
    /// </summary>
    public bool isHurting;
    public bool isMoving;
    public bool isAttacking;
    /// <summary>
    /// Both flags are derived in initEnemy from a nonzero attackPower and moveSpeed. If initEnemy
    /// returns early, they keep their default value, false.
    /// </summary>
    public bool canAttack;
    public bool canMove;

    public Enemy.kMode actionMode;
    /// <summary>
    /// Set to the main character in Start. checkEnterDanger, checkDangerIndicator, checkEnemyState
    /// and stopAndEnterDangerAI read its transform with no null test, so it must be non-null
    /// whenever they run.
    /// </summary>
    public GameObject chaseTarget;

    /// <summary>
    /// Created lazily by showDangerIndicator as a child of this object, and destroyed and nulled by
    /// cancelDangerIndicator, so at most one exists at a time.
    /// </summary>
    protected GameObject _dangerIndictor;
    /// <summary>
    /// System.Timers.Timer raises Elapsed on a worker thread, which is why the handlers in
    /// initAttackTimer and initMoveTimer queue their work onto the main thread through Loom.
    /// OnDestroy stops both timers and nulls them.
    /// </summary>
    public System.Timers.Timer _attackTimer = null;
    public System.Timers.Timer _moveTimer = null;
    /// <summary>
    /// Each delegate is subscribed to the matching private handler in Start and unsubscribed in
    /// OnDestroy. Invoking one runs OnBeAttackAIOver, OnDangerAIOver or OnOverPlayerDieAI.
    /// </summary>
    public System.Action m_OnBeAttackAIOver;
    public System.Action m_OnDangerAIOver;
    public System.Action m_OnOverPlayerDie;
    /// <summary>
    /// Invoked once on a lethal hit with this enemy, after the loot drops and before the kill
    /// quests are updated and die is scheduled.
    /// </summary>
    public System.Action<Enemy> onDieAction;
    /// <summary>
    /// Its world position is where checkEnemyPosition and checkEnemyState send the enemy back. Its
    /// pointId is added to farmedEnemyPointList on death, and only that use checks for null.
    /// </summary>
    public EnemyPoint enemyPoint;           // 重新整理位置的路徑點
    /// <summary>
    /// Attached in creatEnemyAI. startAttack calls its OnStart once attack() reports that the
    /// player is dying.
    /// </summary>
    private EnemyAI_PlayerDie m_player_die;
    /// <summary>
    /// Enables the out-of-map check in checkEnemyPosition. creatEnemyAI sets it true and turns it
    /// off again for the fullChase move type, and it stays false if initEnemy returns before
    /// creating the AI.
    /// </summary>
    private bool ischeckOut = false;

    /// <summary>
    /// The order matters here. The model must be found before initEnemy uses it, and initEnemy must
    /// load the intervals before the timers are built from them. The timers are only built here and
    /// are not started until enterBattleMode.
    /// </summary>
    protected override void Start()
    {
        base.Start();
        
        enemyId = Guid.NewGuid().ToString();
        // initEnemy calls model.initModel, so this lookup has to come before it.
        model = this.GetComponentInChildren<PlayerModel>();
        m_OnDangerAIOver += OnDangerAIOver;
        m_OnBeAttackAIOver += OnBeAttackAIOver;
        m_OnOverPlayerDie += OnOverPlayerDieAI;
        // Example: if the data gives attackInterval 1.5, the attack timer built two lines later
        // fires every 1500 ms instead of using the default of 2 s.
        initEnemy();
        initNameBoard();
        initAttackTimer();
        initMoveTimer();
        chaseTarget = MainSceneController.sharedController().myCharacter.gameObject;
       
        actionMode = kMode.idle;
    }

    /// <summary>
    /// Runs when the being-attacked AI finishes. It disables the movement, attack and alarm
    /// components for this type, except Danger_3, which is enabled, and then checks range, which
    /// either enters battle or calls ResetEnemyAI. So after a reset, these components end up on
    /// again.
    /// </summary>
    private void OnBeAttackAIOver()
    {
        // The components disabled here are the ones creatEnemyAI attached for the same behavior.
        // GetComponent is used without a null test, so that component must still exist on the
        // object.
        int moveBehavior = EnemyDataManager.sharedManager().getMoveBehavior(enemyType);         // 怪物移動模式
        switch (moveBehavior)       // 根據怪物的移動模式選擇需要的AI
        {
            case (int)EnemyAI_MoveType.none :
                this.gameObject.GetComponent<EnemyAI_Move_1>().enabled = false;
            break;

            case (int)EnemyAI_MoveType.area :
                this.gameObject.GetComponent<EnemyAI_Move_2>().enabled = false;
            break;

            case (int)EnemyAI_MoveType.full :
                this.gameObject.GetComponent<EnemyAI_Move_3>().enabled = false;
            break;

            case (int)EnemyAI_MoveType.straight :
                this.gameObject.GetComponent<EnemyAI_Move_4>().enabled = false;
            break;

            case (int)EnemyAI_MoveType.button :
                this.gameObject.GetComponent<EnemyAI_Move_5>().enabled = false;
            break;

            case (int)EnemyAI_MoveType.fullChase :
                this.gameObject.GetComponent<EnemyAI_Move_6>().enabled = false;
            break;

            case (int)EnemyAI_MoveType.btmFull :
                this.gameObject.GetComponent<EnemyAI_Move_7>().enabled = false;
            break;

            case (int)EnemyAI_MoveType.area2 :
                this.gameObject.GetComponent<EnemyAI_Move_8>().enabled = false;
            break;

            // An unknown move behavior falls back to EnemyAI_Move_1, the same fallback
            // creatEnemyAI uses when it attaches the components.
            default :
                this.gameObject.GetComponent<EnemyAI_Move_1>().enabled = false;
            break;
        }

        int attackActionBehavior = EnemyDataManager.sharedManager().getAttackedBehavior(enemyType);
        switch (attackActionBehavior)
        {
            // The none and confusion attack behaviors attach no component in creatEnemyAI, so
            // there is nothing to switch.
            case (int)EnemyAI_AttackType.none :
            break;      

            case (int)EnemyAI_AttackType.near :
                this.gameObject.GetComponent<EnemyAI_Attack_2>().enabled = false;
            break;

            case (int)EnemyAI_AttackType.ranged :
                this.gameObject.GetComponent<EnemyAI_Attack_3>().enabled = false;
            break;

            case (int)EnemyAI_AttackType.bomb :
                this.gameObject.GetComponent<EnemyAI_Attack_4>().enabled = false;
            break;

            case (int)EnemyAI_AttackType.passive :
                this.gameObject.GetComponent<EnemyAI_Attack_5>().enabled = false;
            break;

            case (int)EnemyAI_AttackType.magic :
                this.gameObject.GetComponent<EnemyAI_Attack_6>().enabled = false;
            break;

            case (int)EnemyAI_AttackType.confusion :
            break;

            default :
                this.gameObject.GetComponent<EnemyAI_Attack_2>().enabled = false;
            break;
        }

        int alarmBehavior = EnemyDataManager.sharedManager().getAlarmBehavior(enemyType);
        switch (alarmBehavior)
        {
            case (int)EnemyAI_AlarmType.none :
            break;

            case (int)EnemyAI_AlarmType.compel :
                this.gameObject.GetComponent<EnemyAI_Danger_2>().enabled = false;
            break;

            case (int)EnemyAI_AlarmType.cutInready :
                this.gameObject.GetComponent<EnemyAI_Danger_3>().enabled = true;
            break;

            case (int)EnemyAI_AlarmType.cutIn :
                this.gameObject.GetComponent<EnemyAI_Danger_4>().enabled = false;
            break;

            default :
                this.gameObject.GetComponent<EnemyAI_Danger_2>().enabled = false;
            break;
        }

        // Example: with attackDistanceMax 2, a target 1.5 away enters battle, while a target 3
        // away takes the ResetEnemyAI path.
        this.checkCanEnterBattle();
    }

    /// <summary>
    /// Runs when m_OnDangerAIOver is invoked. Only the none, area and full move types and the near
    /// and bomb attack types are switched back on. The area, full and near types are also
    /// re-initialised, and every other listed component is switched off, including all alarm
    /// components. Unlike OnBeAttackAIOver, it does not call checkCanEnterBattle, so actionMode and
    /// the timers stay as they were.
    /// </summary>
    private void OnDangerAIOver()
    {
        int moveBehavior = EnemyDataManager.sharedManager().getMoveBehavior(enemyType);         // 怪物移動模式
        switch (moveBehavior)       // 根據怪物的移動模式選擇需要的AI
        {
            case (int)EnemyAI_MoveType.none :
                // Unlike the area and full cases, this path has no null test and does not call
                // Init, so EnemyAI_Move_1 must be present.
                this.gameObject.GetComponent<EnemyAI_Move_1>().enabled = true;
            break;

            case (int)EnemyAI_MoveType.area :

                EnemyAI_Move_2 move2 = this.gameObject.GetComponent<EnemyAI_Move_2>();
                if (move2 != null)
                {
                    move2.enabled = true;
                   
                    move2.Init(this);
                    
                }
                
            break;

            case (int)EnemyAI_MoveType.full :

                EnemyAI_Move_3 move3 = this.gameObject.GetComponent<EnemyAI_Move_3>();
                if (move3 != null)
                {
                    move3.enabled = true;
                    
                    move3.Init(this);
                    
                }
            break;

            case (int)EnemyAI_MoveType.straight :
                this.gameObject.GetComponent<EnemyAI_Move_4>().enabled = false;
            break;

            case (int)EnemyAI_MoveType.button :
                this.gameObject.GetComponent<EnemyAI_Move_5>().enabled = false;
            break;

            case (int)EnemyAI_MoveType.fullChase :
                this.gameObject.GetComponent<EnemyAI_Move_6>().enabled = false;
            break;

            case (int)EnemyAI_MoveType.btmFull :
                this.gameObject.GetComponent<EnemyAI_Move_7>().enabled = false;
            break;

            case (int)EnemyAI_MoveType.area2 :
                this.gameObject.GetComponent<EnemyAI_Move_8>().enabled = false;
            break;

            default :
                this.gameObject.GetComponent<EnemyAI_Move_1>().enabled = false;
            break;
        }

        int attackActionBehavior = EnemyDataManager.sharedManager().getAttackedBehavior(enemyType);
        switch (attackActionBehavior)
        {
            case (int)EnemyAI_AttackType.none :
            break;      

            case (int)EnemyAI_AttackType.near :

                EnemyAI_Attack_2 att2 = this.gameObject.GetComponent<EnemyAI_Attack_2>();
                if (att2 != null)
                {
                    att2.enabled = true;
                   
                    att2.Init(this);
                }

            break;

            case (int)EnemyAI_AttackType.ranged :
                this.gameObject.GetComponent<EnemyAI_Attack_3>().enabled = false;
            break;

            case (int)EnemyAI_AttackType.bomb :
                // The bomb component is switched on without Init, so it resumes with whatever
                // state it already held.
                this.gameObject.GetComponent<EnemyAI_Attack_4>().enabled = true;
            break;

            case (int)EnemyAI_AttackType.passive :
                this.gameObject.GetComponent<EnemyAI_Attack_5>().enabled = false;
            break;

            case (int)EnemyAI_AttackType.magic :
                this.gameObject.GetComponent<EnemyAI_Attack_6>().enabled = false;
            break;

            case (int)EnemyAI_AttackType.confusion :
            break;

            default :
                this.gameObject.GetComponent<EnemyAI_Attack_2>().enabled = false;
            break;
        }

        // Every alarm behavior that has a component ends up with it disabled here.
        int alarmBehavior = EnemyDataManager.sharedManager().getAlarmBehavior(enemyType);
        switch (alarmBehavior)
        {
            case (int)EnemyAI_AlarmType.none :
            break;

            case (int)EnemyAI_AlarmType.compel :
                this.gameObject.GetComponent<EnemyAI_Danger_2>().enabled = false;
            break;

            case (int)EnemyAI_AlarmType.cutInready :
                this.gameObject.GetComponent<EnemyAI_Danger_3>().enabled = false;
            break;

            case (int)EnemyAI_AlarmType.cutIn :
                this.gameObject.GetComponent<EnemyAI_Danger_4>().enabled = false;
            break;

            default :
                this.gameObject.GetComponent<EnemyAI_Danger_2>().enabled = false;
            break;
        }

    }

    /// <summary>
    /// Runs when m_OnOverPlayerDie is invoked and brings every AI component for this type back
    /// through ResetEnemyAI.
    /// </summary>
    private void OnOverPlayerDieAI()
    {
        this.ResetEnemyAI();
    }

    /// <summary>
    /// Attaches the full AI set once, from initEnemy after the stats are loaded. Calling it again
    /// would add duplicate components, and the later GetComponent lookups would only ever find the
    /// first of each type.
    /// </summary>
    private void creatEnemyAI()
    {
        // Turns on the out-of-map check for every move type, and the fullChase case below switches
        // it off again.
        this.ischeckOut = true;
        // AddComponent is followed by GetComponent, so m_player_die refers to the first
        // EnemyAI_PlayerDie on the object. That is the one just added, as long as the prefab
        // carried none.
        this.gameObject.AddComponent<EnemyAI_PlayerDie>().Init(this);
        m_player_die = this.gameObject.GetComponent<EnemyAI_PlayerDie>();        
        int moveBehavior = EnemyDataManager.sharedManager().getMoveBehavior(enemyType);         // 怪物移動模式
        switch (moveBehavior)       // 根據怪物的移動模式選擇需要的AI
        {
            case (int)EnemyAI_MoveType.none :
                this.gameObject.AddComponent<EnemyAI_Move_1>().Init(this);
            break;

            case (int)EnemyAI_MoveType.area :
                this.gameObject.AddComponent<EnemyAI_Move_2>().Init(this);
            break;

            case (int)EnemyAI_MoveType.full :
                this.gameObject.AddComponent<EnemyAI_Move_3>().Init(this);
            break;

            case (int)EnemyAI_MoveType.straight :
                this.gameObject.AddComponent<EnemyAI_Move_4>().Init(this);
            break;

            case (int)EnemyAI_MoveType.button :
                // EnemyAI_Move_5 gets no Init here, and ResetEnemyAI likewise only enables it.
                this.gameObject.AddComponent<EnemyAI_Move_5>();
            break;

            case (int)EnemyAI_MoveType.fullChase :
                this.gameObject.AddComponent<EnemyAI_Move_6>().Init(this);
                this.ischeckOut = false;
            break;

            case (int)EnemyAI_MoveType.btmFull :
                this.gameObject.AddComponent<EnemyAI_Move_7>().Init(this);
            break;

            case (int)EnemyAI_MoveType.area2 :
                this.gameObject.AddComponent<EnemyAI_Move_8>().Init(this);
            break;

            default :
                this.gameObject.AddComponent<EnemyAI_Move_1>().Init(this);
            break;
        }

        int attackActionBehavior = EnemyDataManager.sharedManager().getAttackedBehavior(enemyType);
        switch (attackActionBehavior)
        {
            // The none and confusion attack behaviors get no component, and every later attack
            // switch leaves these two cases empty to match.
            case (int)EnemyAI_AttackType.none :
            break;      

            case (int)EnemyAI_AttackType.near :
                this.gameObject.AddComponent<EnemyAI_Attack_2>().Init(this);
            break;

            case (int)EnemyAI_AttackType.ranged :
                this.gameObject.AddComponent<EnemyAI_Attack_3>().Init(this);
            break;

            case (int)EnemyAI_AttackType.bomb :
                this.gameObject.AddComponent<EnemyAI_Attack_4>().Init(this);
            break;

            case (int)EnemyAI_AttackType.passive :
                this.gameObject.AddComponent<EnemyAI_Attack_5>().Init(this);
            break;

            case (int)EnemyAI_AttackType.magic :
                this.gameObject.AddComponent<EnemyAI_Attack_6>().Init(this);
            break;

            case (int)EnemyAI_AttackType.confusion :
            break;

            default :
                this.gameObject.AddComponent<EnemyAI_Attack_2>().Init(this);
            break;
        }

        int alarmBehavior = EnemyDataManager.sharedManager().getAlarmBehavior(enemyType);
        switch (alarmBehavior)
        {
            // With no alarm behavior there is no danger component, and the other alarm switches
            // skip this case too.
            case (int)EnemyAI_AlarmType.none :
            break;

            case (int)EnemyAI_AlarmType.compel :
                this.gameObject.AddComponent<EnemyAI_Danger_2>().Init(this);
            break;

            case (int)EnemyAI_AlarmType.cutInready :
                this.gameObject.AddComponent<EnemyAI_Danger_3>().Init(this);
            break;

            case (int)EnemyAI_AlarmType.cutIn :
                this.gameObject.AddComponent<EnemyAI_Danger_4>().Init(this);
            break;

            default :
                this.gameObject.AddComponent<EnemyAI_Danger_2>().Init(this);
            break;
        }

    }

    /// <summary>
    /// Re-enables and re-initialises each existing AI component for this type, using the same three
    /// behavior lookups as creatEnemyAI. Every lookup is null-checked, so a missing component is
    /// skipped. It leaves actionMode and the timers alone. leaveBattleMode schedules it by the
    /// string name "ResetEnemyAI" through Invoke, so renaming it would silently break that call.
    /// </summary>
    public void ResetEnemyAI()
    {
        int moveBehavior = EnemyDataManager.sharedManager().getMoveBehavior(enemyType);         // 怪物移動模式
        switch (moveBehavior)       // 根據怪物的移動模式選擇需要的AI
        {
            case (int)EnemyAI_MoveType.none :
                EnemyAI_Move_1 move1 = this.gameObject.GetComponent<EnemyAI_Move_1>();
                if (move1 != null)
                {
                    move1.enabled = true;
                   
                    move1.Init(this);
                    
                }
            break;

            case (int)EnemyAI_MoveType.area :
              
                EnemyAI_Move_2 move2 = this.gameObject.GetComponent<EnemyAI_Move_2>();
                if (move2 != null)
                {
                    move2.enabled = true;
                   
                    move2.Init(this);
                    
                }
            break;

            case (int)EnemyAI_MoveType.full :
            
                EnemyAI_Move_3 move3 = this.gameObject.GetComponent<EnemyAI_Move_3>();
                if (move3 != null)
                {
                    move3.enabled = true;
                    
                    move3.Init(this);
                    
                }
            break;

            case (int)EnemyAI_MoveType.straight :
                
                EnemyAI_Move_4 move4 = this.gameObject.GetComponent<EnemyAI_Move_4>();
                if (move4 != null)
                {
                    move4.enabled = true;
                   
                    move4.Init(this);
                    
                }
            break;

            // Move_5 is enabled but not re-initialised, matching creatEnemyAI, which never calls
            // Init on it.
            case (int)EnemyAI_MoveType.button :
                
                EnemyAI_Move_5 move5 = this.gameObject.GetComponent<EnemyAI_Move_5>();
                if (move5 != null)
                {
                    move5.enabled = true;
                }
            break;

            case (int)EnemyAI_MoveType.fullChase :
                
                EnemyAI_Move_6 move6 = this.gameObject.GetComponent<EnemyAI_Move_6>();
                if (move6 != null)
                {
                    move6.enabled = true;
                   
                    move6.Init(this);
                    
                }
            break;

            case (int)EnemyAI_MoveType.btmFull :
                
                EnemyAI_Move_7 move7 = this.gameObject.GetComponent<EnemyAI_Move_7>();
                if (move7 != null)
                {
                    move7.enabled = true;
                   
                    move7.Init(this);
                    
                }
            break;

            case (int)EnemyAI_MoveType.area2 :
                
                EnemyAI_Move_8 move8 = this.gameObject.GetComponent<EnemyAI_Move_8>();
                if (move8 != null)
                {
                    move8.enabled = true;
                   
                    move8.Init(this);
                    
                }
            break;
            
            default :
                EnemyAI_Move_1 move_1 = this.gameObject.GetComponent<EnemyAI_Move_1>();
                if (move_1 != null)
                {
                    move_1.enabled = true;
                   
                    move_1.Init(this);
                    
                }
            break;
        }

        int attackActionBehavior = EnemyDataManager.sharedManager().getAttackedBehavior(enemyType);
        switch (attackActionBehavior)
        {
            case (int)EnemyAI_AttackType.none :
            break;      

            case (int)EnemyAI_AttackType.near :
                EnemyAI_Attack_2 att2 = this.gameObject.GetComponent<EnemyAI_Attack_2>();
                if (att2 != null)
                {
                    att2.enabled = true;
                   
                    att2.Init(this);
                }
            break;

            case (int)EnemyAI_AttackType.ranged :
                EnemyAI_Attack_3 att3 = this.gameObject.GetComponent<EnemyAI_Attack_3>();
                if (att3 != null)
                {
                    att3.enabled = true;
                   
                    att3.Init(this);
                }
            break;

            case (int)EnemyAI_AttackType.bomb :
                EnemyAI_Attack_4 att4 = this.gameObject.GetComponent<EnemyAI_Attack_4>();
                if (att4 != null)
                {
                    att4.enabled = true;
                   
                    att4.Init(this);
                    
                }
            break;

            case (int)EnemyAI_AttackType.passive :
                EnemyAI_Attack_5 att5 = this.gameObject.GetComponent<EnemyAI_Attack_5>();
                if (att5 != null)
                {
                    att5.enabled = true;
                   
                    att5.Init(this);
                    
                }
            break;

            case (int)EnemyAI_AttackType.magic :
                EnemyAI_Attack_6 att6 = this.gameObject.GetComponent<EnemyAI_Attack_6>();
                if (att6 != null)
                {
                    att6.enabled = true;
                   
                    att6.Init(this);
                    
                }
            break;

            case (int)EnemyAI_AttackType.confusion :
            break;

            default :
                EnemyAI_Attack_2 att_2 = this.gameObject.GetComponent<EnemyAI_Attack_2>();
                if (att_2 != null)
                {
                    att_2.enabled = true;
                   
                    att_2.Init(this);
                    
                }
            break;
        }

        int alarmBehavior = EnemyDataManager.sharedManager().getAlarmBehavior(enemyType);
        switch (alarmBehavior)
        {
            case (int)EnemyAI_AlarmType.none :
            break;

            case (int)EnemyAI_AlarmType.compel :
                EnemyAI_Danger_2 danger2 = this.gameObject.GetComponent<EnemyAI_Danger_2>();
                if (danger2 != null)
                {
                    danger2.enabled = true;
                   
                    danger2.Init(this);
                    
                }
            break;

            case (int)EnemyAI_AlarmType.cutInready :
                EnemyAI_Danger_3 danger3 = this.gameObject.GetComponent<EnemyAI_Danger_3>();
                if (danger3 != null)
                {
                    danger3.enabled = true;
                   
                    danger3.Init(this);
                    
                }
            break;

            case (int)EnemyAI_AlarmType.cutIn :
                EnemyAI_Danger_4 danger4 = this.gameObject.GetComponent<EnemyAI_Danger_4>();
                if (danger4 != null)
                {
                    danger4.enabled = true;
                   
                    danger4.Init(this);
                    
                }
            break;

            default :
                EnemyAI_Danger_2 danger_2 = this.gameObject.GetComponent<EnemyAI_Danger_2>();
                if (danger_2 != null)
                {
                    danger_2.enabled = true;
                   
                    danger_2.Init(this);
                    
                }
            break;
        }

    }

    /// <summary>
    /// This empty override does not call base.OnEnable, so the Player version never runs for
    /// enemies.
    /// </summary>
    protected override void OnEnable()
    {

    }

    /// <summary>
    /// Only the action flags are reset, and base.OnDisable is not called. The timers keep firing,
    /// but their queued callbacks return early while the object is inactive in the hierarchy.
    /// </summary>
    protected override void OnDisable()
    {
        this.isHurting = false;
        this.isMoving = false;
        this.isAttacking = false;
    }

    /// <summary>
    /// Stopping the timers prevents new callbacks from being queued. A callback already queued is
    /// caught by its null == this test, because Unity's equality treats a destroyed object as null.
    /// </summary>
    protected override void OnDestroy()
    {
        if (_attackTimer != null) {
            _attackTimer.Stop();
            _attackTimer = null;
        }
        if (_moveTimer != null) {
            _moveTimer.Stop();
            _moveTimer = null;
        }
        if (nameBoard != null) {
            Destroy(nameBoard.gameObject);
        }
        m_OnDangerAIOver -= OnDangerAIOver;
        m_OnBeAttackAIOver -= OnBeAttackAIOver;
        m_OnOverPlayerDie -= OnOverPlayerDieAI;
        // Cancels any pending Invoke of die or ResetEnemyAI, so neither can run on a destroyed
        // enemy.
        base.CancelInvoke();
    }

    // 碰掘玩家後停止移動,進入受攻擊的AI
    public void stopAndEnterAttackAI() {

        // Kills the move tween and the walking animation before the AI components change state.
        this.stopMove();

        // Every move component for this type is switched off, with null tests, so only the attack
        // AI drives the enemy after a hit.
        int moveBehavior = EnemyDataManager.sharedManager().getMoveBehavior(enemyType);         // 怪物移動模式
        switch (moveBehavior)       // 根據怪物的移動模式選擇需要的AI
        {
            case (int)EnemyAI_MoveType.none :
                EnemyAI_Move_1 move_1 = this.gameObject.GetComponent<EnemyAI_Move_1>();
                if (move_1 != null)
                {
                    move_1.enabled = false;
                   
                }
            break;

            case (int)EnemyAI_MoveType.area :
                EnemyAI_Move_2 move_2 = this.gameObject.GetComponent<EnemyAI_Move_2>();
                if (move_2 != null)
                {
                    move_2.enabled = false;
                   
                }
            break;

            case (int)EnemyAI_MoveType.full :
                EnemyAI_Move_3 move_3 = this.gameObject.GetComponent<EnemyAI_Move_3>();
                if (move_3 != null)
                {
                    move_3.enabled = false;
                   
                }
            break;

            case (int)EnemyAI_MoveType.straight :
                EnemyAI_Move_4 move_4 = this.gameObject.GetComponent<EnemyAI_Move_4>();
                if (move_4 != null)
                {
                    move_4.enabled = false;
                   
                }
            break;

            case (int)EnemyAI_MoveType.button :
                EnemyAI_Move_5 move_5 = this.gameObject.GetComponent<EnemyAI_Move_5>();
                if (move_5 != null)
                {
                    move_5.enabled = false;
                }
            break;

            case (int)EnemyAI_MoveType.fullChase :
                EnemyAI_Move_6 move_6 = this.gameObject.GetComponent<EnemyAI_Move_6>();
                if (move_6 != null)
                {
                    move_6.enabled = false;
                   
                }
            break;

            case (int)EnemyAI_MoveType.btmFull :
                EnemyAI_Move_7 move_7 = this.gameObject.GetComponent<EnemyAI_Move_7>();
                if (move_7 != null)
                {
                    move_7.enabled = false;
                   
                }
            break;

            case (int)EnemyAI_MoveType.area2 :
                EnemyAI_Move_8 move_8 = this.gameObject.GetComponent<EnemyAI_Move_8>();
                if (move_8 != null)
                {
                    move_8.enabled = false;
                   
                }
            break;
            
            default :
                EnemyAI_Move_1 move_x1 = this.gameObject.GetComponent<EnemyAI_Move_1>();
                if (move_x1 != null)
                {
                    move_x1.enabled = false;
                }
            break;
        }

        // Each attack component is switched on and flagged to chase. The near type sets moveing,
        // ranged, passive and magic set ischase, and bomb calls OnStart only when it is not
        // already moving, so repeated hits do not restart it.
        int attackActionBehavior = EnemyDataManager.sharedManager().getAttackedBehavior(enemyType);
        switch (attackActionBehavior)
        {
            case (int)EnemyAI_AttackType.none :
            break;      

            case (int)EnemyAI_AttackType.near :
                EnemyAI_Attack_2 att2 = this.gameObject.GetComponent<EnemyAI_Attack_2>();
                if (att2 != null)
                {
                    att2.enabled = true;
                    if (!att2.moveing) att2.moveing = true;
                }
            break;

            case (int)EnemyAI_AttackType.ranged :
                EnemyAI_Attack_3 att3 = this.gameObject.GetComponent<EnemyAI_Attack_3>();
                if (att3 != null)
                {
                    att3.enabled = true;
                    if (!att3.ischase) att3.ischase = true;
                }
            break;

            case (int)EnemyAI_AttackType.bomb :
                EnemyAI_Attack_4 att4 = this.gameObject.GetComponent<EnemyAI_Attack_4>();
                if (att4 != null)
                {
                    att4.enabled = true;
                    if (!att4.moveing) att4.OnStart();
                }
            break;

            case (int)EnemyAI_AttackType.passive :
                EnemyAI_Attack_5 att5 = this.gameObject.GetComponent<EnemyAI_Attack_5>();
                if (att5 != null)
                {
                    att5.enabled = true;
                    if (!att5.ischase) att5.ischase = true;
                }

                // leaveBattleMode turns EnemyAI_AttackChase on for the passive and magic types, so
                // it is turned off here while the attacked AI takes over.
                EnemyAI_AttackChase AIatt51 = this.gameObject.GetComponent<EnemyAI_AttackChase>();
                if (AIatt51 != null)
                {
                    AIatt51.enabled = false;
                }
            break;

            case (int)EnemyAI_AttackType.magic :
                EnemyAI_Attack_6 att6 = this.gameObject.GetComponent<EnemyAI_Attack_6>();
                if (att6 != null)
                {
                    att6.enabled = true;
                    if (!att6.ischase) att6.ischase = true;
                }
                EnemyAI_AttackChase AIatt61 = this.gameObject.GetComponent<EnemyAI_AttackChase>();
                if (AIatt61 != null)
                {
                    AIatt61.enabled = false;
                }
            break;

            case (int)EnemyAI_AttackType.confusion :
            break;

            // Unlike the near case, the fallback only sets moveing and does not enable the
            // component.
            default :
                EnemyAI_Attack_2 att_2 = this.gameObject.GetComponent<EnemyAI_Attack_2>();
                if (att_2 != null)
                {
                    if (!att_2.moveing) att_2.moveing = true;
               
                }
            break;
        }

        // The danger components are switched off so the alarm AI does not compete with the
        // attacked state.
        int alarmBehavior = EnemyDataManager.sharedManager().getAlarmBehavior(enemyType);
        switch (alarmBehavior)
        {
            case (int)EnemyAI_AlarmType.none :
            break;

            case (int)EnemyAI_AlarmType.compel :
                EnemyAI_Danger_2 danger_2 = this.gameObject.GetComponent<EnemyAI_Danger_2>();
                if (danger_2 != null)
                {
                    danger_2.enabled = false;
                    
                }
            break;

            case (int)EnemyAI_AlarmType.cutInready :
                EnemyAI_Danger_3 danger_3 = this.gameObject.GetComponent<EnemyAI_Danger_3>();
                if (danger_3 != null)
                {
                    danger_3.enabled = false;
                    
                }
            break;

            case (int)EnemyAI_AlarmType.cutIn :
                EnemyAI_Danger_4 danger_4 = this.gameObject.GetComponent<EnemyAI_Danger_4>();
                if (danger_4 != null)
                {
                    danger_4.enabled = false;
                    
                }
            break;

            default :
                EnemyAI_Danger_2 danger_x2 = this.gameObject.GetComponent<EnemyAI_Danger_2>();
                if (danger_x2 != null)
                {
                    danger_x2.enabled = false;
                   
                }
            break;
        }
    
    }

    // 偵測到玩家進入警戒範圍停止移動
    public void stopAndEnterDangerAI() {
        
        // Move and attack components are all switched off below, and nothing in this method turns
        // them back on; that is left to OnDangerAIOver or ResetEnemyAI.
        this.stopMove();

        int moveBehavior = EnemyDataManager.sharedManager().getMoveBehavior(enemyType);         // 怪物移動模式
        switch (moveBehavior)       // 根據怪物的移動模式選擇需要的AI
        {
            case (int)EnemyAI_MoveType.none :
                EnemyAI_Move_1 move_1 = this.gameObject.GetComponent<EnemyAI_Move_1>();
                if (move_1 != null)
                {
                    move_1.enabled = false;
                   
                }
            break;

            case (int)EnemyAI_MoveType.area :
                EnemyAI_Move_2 move_2 = this.gameObject.GetComponent<EnemyAI_Move_2>();
                if (move_2 != null)
                {
                    move_2.enabled = false;
                   
                }
            break;

            case (int)EnemyAI_MoveType.full :
                EnemyAI_Move_3 move_3 = this.gameObject.GetComponent<EnemyAI_Move_3>();
                if (move_3 != null)
                {
                    move_3.enabled = false;
                   
                }
            break;

            case (int)EnemyAI_MoveType.straight :
                EnemyAI_Move_4 move_4 = this.gameObject.GetComponent<EnemyAI_Move_4>();
                if (move_4 != null)
                {
                    move_4.enabled = false;
                   
                }
            break;

            case (int)EnemyAI_MoveType.button :
                EnemyAI_Move_5 move_5 = this.gameObject.GetComponent<EnemyAI_Move_5>();
                if (move_5 != null)
                {
                    move_5.enabled = false;
                }
            break;

            case (int)EnemyAI_MoveType.fullChase :
                EnemyAI_Move_6 move_6 = this.gameObject.GetComponent<EnemyAI_Move_6>();
                if (move_6 != null)
                {
                    move_6.enabled = false;
                   
                }
            break;

            case (int)EnemyAI_MoveType.btmFull :
                EnemyAI_Move_7 move_7 = this.gameObject.GetComponent<EnemyAI_Move_7>();
                if (move_7 != null)
                {
                    move_7.enabled = false;
                   
                }
            break;

            case (int)EnemyAI_MoveType.area2 :
                EnemyAI_Move_8 move_8 = this.gameObject.GetComponent<EnemyAI_Move_8>();
                if (move_8 != null)
                {
                    move_8.enabled = false;
                   
                }
            break;
            
            default :
                EnemyAI_Move_1 move_x1 = this.gameObject.GetComponent<EnemyAI_Move_1>();
                if (move_x1 != null)
                {
                    move_x1.enabled = false;
                }
            break;
        }

        int attackActionBehavior = EnemyDataManager.sharedManager().getAttackedBehavior(enemyType);
        switch (attackActionBehavior)
        {
            case (int)EnemyAI_AttackType.none :
            break;      

            case (int)EnemyAI_AttackType.near :
                EnemyAI_Attack_2 att2 = this.gameObject.GetComponent<EnemyAI_Attack_2>();
                if (att2 != null)
                {
                    att2.enabled = false;
                }
            break;

            case (int)EnemyAI_AttackType.ranged :
                EnemyAI_Attack_3 att3 = this.gameObject.GetComponent<EnemyAI_Attack_3>();
                if (att3 != null)
                {
                    att3.enabled = false;
                }
            break;

            case (int)EnemyAI_AttackType.bomb :
                EnemyAI_Attack_4 att4 = this.gameObject.GetComponent<EnemyAI_Attack_4>();
                if (att4 != null)
                {
                    att4.enabled = false;
                }
            break;

            case (int)EnemyAI_AttackType.passive :
                EnemyAI_Attack_5 att5 = this.gameObject.GetComponent<EnemyAI_Attack_5>();
                if (att5 != null)
                {
                    att5.enabled = false;
                }
            break;

            case (int)EnemyAI_AttackType.magic :
                EnemyAI_Attack_6 att6 = this.gameObject.GetComponent<EnemyAI_Attack_6>();
                if (att6 != null)
                {
                    att6.enabled = false;
                }
            break;

            case (int)EnemyAI_AttackType.confusion :
            break;

            default :
                EnemyAI_Attack_2 att_2 = this.gameObject.GetComponent<EnemyAI_Attack_2>();
                if (att_2 != null)
                {
                    att_2.enabled = false;
                   
                }
            break;
        }

        // Only the compel type and the fallback react, and the cutIn types do nothing. The test on
        // ischase makes repeated calls harmless once the chase has started.
        int alarmBehavior = EnemyDataManager.sharedManager().getAlarmBehavior(enemyType);
        switch (alarmBehavior)
        {
            case (int)EnemyAI_AlarmType.none :
            break;

            case (int)EnemyAI_AlarmType.compel :
                EnemyAI_Danger_2 danger2 = this.gameObject.GetComponent<EnemyAI_Danger_2>();
                if (danger2 != null && !danger2.ischase && danger2.enabled)
                {
                    float dis = Vector3.Distance(this.transform.position, this.chaseTarget.transform.position);
                    // Example: with dangerDistance 3, a target 2.4 away stops the walk, kills the
                    // tween in place and starts the Danger_2 chase. At 3.5 away nothing happens
                    // beyond the components already disabled above.
                    if (dis <= this.dangerDistance)
                    {
                        this.model.setWalking(false);
                        if (this._moveTween != null) this._moveTween.Kill(false);
                        danger2.ischase = true;
                    }
                }
            break;

            case (int)EnemyAI_AlarmType.cutInready :
            break;

            case (int)EnemyAI_AlarmType.cutIn :
            break;

            default :
                EnemyAI_Danger_2 danger_x2 = this.gameObject.GetComponent<EnemyAI_Danger_2>();
                if (danger_x2 != null && !danger_x2.ischase && danger_x2.enabled)
                {
                    float disX2 = Vector3.Distance(this.transform.position, this.chaseTarget.transform.position);
                    if (disX2 <= this.dangerDistance)
                    {
                        this.model.setWalking(false);
                        if (this._moveTween != null) this._moveTween.Kill(false);
                        danger_x2.ischase = true;
                    }
                }
            break;
        }

    
    }

    /// <summary>
    /// base.Update is not called. The leave-battle test is skipped once hp reaches 0, while the
    /// map-bounds test still runs every frame.
    /// </summary>
    protected override void Update() { 
        
        if (this.gameObject == null) 
        {
            return;
        }
        if (this.hp > 0) this.checkCanLeaveBattle();
        this.checkEnemyPosition();
    }

    /// <summary>
    /// Uses the same dangerDistance test that stopAndEnterDangerAI repeats for the compel alarm, so
    /// both tests must agree for the chase to start.
    /// </summary>
    private void checkEnterDanger() {
        float distance = Vector3.Distance(this.transform.position, this.chaseTarget.transform.position);
        if (distance <= this.dangerDistance) {
            this.stopAndEnterDangerAI();
        }
    }

    private void checkEnemyPosition() {
        if (!this.ischeckOut) 
        {
            return;
        }
        // Compares local coordinates, relative to the parent such as enemyNode, with 0..mapSizeX
        // and 0..mapSizeZ. Example: with mapSizeX 20, an x of 20.5 or -0.1 counts as outside,
        // which stops the movement, snaps the enemy to the enemyPoint world position and rebuilds
        // the AI. enemyPoint must therefore be set whenever ischeckOut is true.
        if (this.transform.localPosition.x < 0 || 
            this.transform.localPosition.x > MainSceneController.sharedController().mapBuilder.mapSizeX ||
            this.transform.localPosition.z < 0 ||
            this.transform.localPosition.z > MainSceneController.sharedController().mapBuilder.mapSizeZ)
        {
            this.stopMove();
            this.transform.position = this.enemyPoint.transform.position;
            this.ResetEnemyAI();
        }
    }

    public override int getAttackPower() {
        return this.attackPower;
    }

    /// <summary>
    /// Reads the data table rather than the attackDistanceMax field. initEnemy fills that field
    /// from the same source, so the two agree unless the field is changed later.
    /// </summary>
    public override float getAttackRange() {
        return EnemyDataManager.sharedManager().getAttackDistanceMax(this.enemyType);
    }

    // 危險距離顯示或隱藏提示圖示
    private void checkDangerIndicator() {
        // When the enemy is dead or cannot attack, the indicator is left exactly as it is rather
        // than removed.
        if (this.hp > 0 && this.canAttack) {
            float dis = Vector3.Distance(this.transform.position, this.chaseTarget.transform.position);
            if (dis <= this.dangerDistance) {
                this.showDangerIndicator();
            } else {
                this.cancelDangerIndicator();
            }
        }
    }

    // 檢查是否可以離開謬鬥
    private void checkCanLeaveBattle() {
        // A missing target drops to idle directly without calling leaveBattleMode, so running
        // timers are not stopped on this path.
        if (null == this.chaseTarget) {
            this.actionMode = kMode.idle;
            return;
        }
        float dis = Vector3.Distance(this.transform.position, this.chaseTarget.transform.position);
        // Called every frame, which is cheap because leaveBattleMode does nothing unless the mode
        // is battle. Example: with EscapeDistanceMax 5, a target 6 away ends the battle.
        if (dis > this.EscapeDistanceMax) {
            this.leaveBattleMode();
        }
    }

    // 檢查是否可以進入戰鬥
    public void checkCanEnterBattle() {
        if (null == this.chaseTarget) {
            this.actionMode = kMode.idle;
            return;
        }
        float dis = Vector3.Distance(this.transform.position, this.chaseTarget.transform.position);
        if (dis <= this.attackDistanceMax) {
            this.enterBattleMode();
        }
        else{
           this.ResetEnemyAI();
        }
    }

    private void initAttackTimer() {
        if (this._attackTimer == null) {
            // The timer takes milliseconds, so 2 s becomes 2000. AutoReset makes it fire
            // repeatedly once enterBattleMode starts it.
            this._attackTimer = new System.Timers.Timer(this.attackInterval * 1000);
            this._attackTimer.AutoReset = true;
            this._attackTimer.Elapsed += delegate(object obj, ElapsedEventArgs e) {
                Loom.QueueOnMainThread(() => {
                    // Unity's overloaded equality makes a destroyed enemy compare equal to null.
                    // The check on activeInHierarchy and the menu check skip attacks while the
                    // enemy is hidden or a menu is open.
                    if (null == this) {
                        return;
                    }
                    if (!this.gameObject.activeInHierarchy) {
                        return;
                    }
                    if (VariableBridge.sharedBridge().inMenu()) {
                        return;
                    }
                    this.startAttack();
                });
            };
        }
    }

    private void initMoveTimer() {
        if (this._moveTimer == null) {
            // Uses the same pattern as the attack timer, but enterBattleMode later changes its
            // period to 500 ms and leaveBattleMode restores moveInterval.
            this._moveTimer = new System.Timers.Timer(this.moveInterval * 1000);
            this._moveTimer.AutoReset = true;
            _moveTimer.Elapsed += delegate(object obj, ElapsedEventArgs e) {
                Loom.QueueOnMainThread(() => {
                    if (null == this) {
                        return;
                    }
                    if (!this.gameObject.activeInHierarchy) {
                        return;
                    }
                    if (VariableBridge.sharedBridge().inMenu()) {
                        return;
                    }
                    this.startMove();
                });
            };
        }
    }

    // 開始移動
    private void startMove() {
        // Movement is refused when the enemy is dead, when it cannot move, or while an attack is
        // within its 0.5 s window.
        if (this.hp <= 0) {
            return;
        }
        if (!this.canMove) {
            return;
        }
        if (this.isAttacking) {
            return;
        }
        if (this.actionMode == kMode.battle && null != this.chaseTarget) {
            this.lookAt(this.chaseTarget.transform.position);
            float dis = Vector3.Distance(this.transform.position, this.chaseTarget.transform.position);
            // The 0.2 margin stops the enemy just inside its reach. Example: with
            // attackDistanceMax 2, a distance of 2.1 stops the movement, while a distance of 4 at
            // moveSpeed 2 starts a 2 s tween toward the target's position at this moment.
            if (dis > this.attackDistanceMax + 0.2f) {
                float t = dis / this.moveSpeed;
                // The previous tween is killed without completing, so two tweens never pull the
                // transform at once and the enemy does not jump to an old destination.
                if (null != this._moveTween) {
                    this._moveTween.Kill(false);
                }
                this._moveTween = this.transform.DOMove(this.chaseTarget.transform.position, t, false);
                this.model.setWalking(true);
                this.isMoving = true;
                // Also nudges the enemy along its local x axis by one frame of speed. At speed 2
                // and a 0.016 s frame, that is 0.032 units.
                float step = moveSpeed * Time.deltaTime;
                this.transform.Translate(step, 0f, 0f);
            } else {
                this.stopMove();
            }
        }
    }

    // 停止移動
    private void stopMove() {

        if (this._moveTween != null) {
            this._moveTween.Kill();
        }

        this.model.setWalking(false);
        this.isMoving = false;
    }


    /// <summary>
    /// Unity calls Start later, before the next frame update, so setting enemyType after
    /// AddComponent still reaches initEnemy in time. The caller must parent and place the object
    /// and set sceneController, as refreshEnemy does.
    /// </summary>
    public static Enemy createEnemy(int enemyType) {
        GameObject prefab = Resources.Load("Prefab/Enemy") as GameObject;
        GameObject go = (GameObject)GameObject.Instantiate(prefab);
        go.name = EnemyDataManager.sharedManager().getEnemyName(enemyType);
        go.AddComponent<Enemy>();
        // GetComponent returns the first Enemy on the object, which is the one just added as long
        // as the prefab carries none.
        Enemy un = go.GetComponent<Enemy>();
        un.enemyType = enemyType;
        return un;
    }

    private void initNameBoard() {
        string name = EnemyDataManager.sharedManager().getEnemyName(enemyType);
        this.nameBoard.name = string.Format("Nameboard-{0}", name);
        // Wraps the name in a bracketed color tag. The level label shows the user's level from
        // UserData, not enemyLv.
        this.nameBoard.playerNameLabel.text = string.Format("[FF4C7A]{0}[-]", name);
        this.nameBoard.levelIcon.enabled = true;
        this.nameBoard.levelLabel.enabled = true;
        this.nameBoard.levelLabel.text = UserData.sharedData().basic.level.ToString();
    }

    // 初始化怪物
    public virtual void initEnemy() {

        int defaultModelId = EnemyDataManager.sharedManager().getEnemyModel(this.enemyType);
        // A model id of 0 ends setup here. Stats keep their field defaults, canMove and canAttack
        // stay false, and no AI components are attached.
        if (0 == defaultModelId) {
            return;
        }
        this.model.initModel(defaultModelId);
        this.enemyLv = EnemyDataManager.sharedManager().getLevel(this.enemyType);
        this.moveSpeed = EnemyDataManager.sharedManager().getMoveSpeed(this.enemyType);
        int originalLevel = UserData.sharedData().basic.level;

        //----計算怪物屬性
        this.attackPower = EnemyDataManager.sharedManager().getAttackPower(this.enemyType);
        this.hpMax = EnemyDataManager.sharedManager().getHpMax(this.enemyType);
        this.hp = this.hpMax;

        this.attackDistanceMax = EnemyDataManager.sharedManager().getAttackDistanceMax(enemyType);
        this.moveInterval = EnemyDataManager.sharedManager().getMoveInterval(this.enemyType);
        this.attackInterval = EnemyDataManager.sharedManager().getAttackInterval(this.enemyType);
        this.dangerDistance = EnemyDataManager.sharedManager().getDangerDistance(this.enemyType);
        this.EscapeDistanceMax = EnemyDataManager.sharedManager().getEscapeDistance(this.enemyType);
        //-----
        this.canMove = (0 != this.moveSpeed);
        this.canAttack = (0 != this.attackPower);

        // The AI is created last, so each component's Init receives this enemy with all stats
        // already loaded.
        this.creatEnemyAI();            // 新建AI

    }

    /// <summary>
    /// Runs after every hit from afterHurt. A magic-type enemy at or below half health stops
    /// attacking, stops both timers, goes idle and walks back to its enemyPoint. On arrival it
    /// rebuilds the AI through ResetEnemyAI.
    /// </summary>
    protected virtual void checkEnemyState() {
        
        this.lookAt(this.chaseTarget.transform.position);
        // Integer halving: with hpMax 101, the threshold is 50, so hp 50 triggers the retreat and
        // 51 does not. Because afterHurt sets hp to 0 first, a lethal hit on a magic-type enemy
        // also takes this path.
        if (EnemyDataManager.sharedManager().getAttackedBehavior(this.enemyType) == (int)EnemyAI_AttackType.magic && this.hp <= this.hpMax/2) 
        {
            this.gameObject.GetComponent<EnemyAI_Attack_6>().enabled = false;
            EnemyAI_AttackChase AIatt61 = this.gameObject.GetComponent<EnemyAI_AttackChase>();
                if (AIatt61 != null)
                {
                    AIatt61.enabled = false;
                }
            // Setting Enabled to false halts the timers just as Stop does. leaveBattleMode returns
            // early under the same half-health condition, so it will not switch the chase
            // component back on.
            this._attackTimer.Enabled = false;
            this._moveTimer.Enabled = false;

            this.actionMode = kMode.idle;
            this.cancelDangerIndicator();

            this.moveToPos(this.enemyPoint.transform.position, () =>
            {
                this.stopMove();
                this.ResetEnemyAI();
            }, true);

            
        }
    }

    public override float getMoveSpeed() {
        return this.moveSpeed;
    }

    /// <summary>
    /// Reached by name through Invoke three seconds after a lethal hit. OnDestroy's CancelInvoke
    /// drops the call if the enemy is destroyed sooner.
    /// </summary>
    protected virtual void die() {

        this.removeSelf();

    }

    private void refreshEnemy()
    {
        // If mapSizeX and mapSizeZ are ints, the integer overload of Random.Range excludes its
        // upper bound. With mapSizeX 20, for example, x falls between 1 and 18, keeping the new
        // enemy off the map edges at height 1.
        Vector3 pos = new Vector3((float)UnityEngine.Random.Range(1, MainSceneController.sharedController().mapBuilder.mapSizeX - 1),
                 1f, (float)UnityEngine.Random.Range(1, MainSceneController.sharedController().mapBuilder.mapSizeZ - 1));
        Enemy en = Enemy.createEnemy(this.enemyType);
        // createEnemy leaves sceneController unset, and startAttack and attack read it, so it is
        // assigned here. The position is set after parenting, so it is local to enemyNode.
        en.sceneController = MainSceneController.sharedController();
        CommonUI.addChild(MainSceneController.sharedController().enemyNode, en.gameObject);
        en.transform.localPosition = pos;
        MainSceneController.sharedController().enemies.Add(en);
    }

    /// <summary>
    /// The chase target is preferred when it is within reach, then the main character, otherwise
    /// the result is null. Because Start sets chaseTarget to the main character, both checks can
    /// test the same object.
    /// </summary>
    protected virtual GameObject getAnyAttackTarget() {
        float dis = 0f;
        // 攻擊被集中的目標
        if (null != this.chaseTarget) {
            dis = Vector3.Distance(this.transform.position, this.chaseTarget.transform.position);
            if (dis <= this.attackDistanceMax) {
                return this.chaseTarget;
            }
        }
        // 攻擊主角
        GameObject player = MainSceneController.sharedController().myCharacter.gameObject;
        dis = Vector3.Distance(this.transform.position, player.transform.position);
        if (dis <= this.attackDistanceMax) {
            return player;
        }

        return null;
    }

    // 開始嘗試攻擊
    private void startAttack() {

        if (this.hp <= 0) {
            return;
        }
        if (!this.canAttack) {
            return;
        }
        if (this.isMoving) {
            return;
        }
        if (null == this.chaseTarget) {
            return;
        }
        //判斷用的位置不要固定在主角上
        float dis = Vector3.Distance(this.transform.position,this.sceneController.myCharacter.transform.position);
        if(dis <= this.attackDistanceMax){
        // attack() returns false only when the player is dying. The enemy then stops both timers,
        // goes idle and hands control to the EnemyAI_PlayerDie component, which later leads to
        // ResetEnemyAI through m_OnOverPlayerDie.
        if(attack()== false)
        {
            this._attackTimer.Enabled = false;
            this._moveTimer.Enabled = false;

            this.actionMode = kMode.idle;
            this.stopMove();
            if(this.m_player_die != null)
            {
                m_player_die.OnStart();
                this.cancelDangerIndicator();
            }
        }
    }

    }

    /// <summary>
    /// Returns false without attacking while the player is dying, and true otherwise. isAttacking
    /// stays true for 0.5 s after the cast, which blocks startMove for that window.
    /// </summary>
    protected bool attack() {
        if (UserData.sharedData().resilience.dying) {
            return false;
        }
        this.isAttacking = true;
        Skill_NormalAttack skill = Skill_NormalAttack.create(this);
        skill.attackRange = this.attackDistanceMax;
        skill.castTarget = this.sceneController.myCharacter;
        // The hit callback only forwards to the skill's own hitTargets, so damage handling stays
        // inside the skill.
        skill.onHitTargets = delegate(List<Player> hitTargets, List<Skill.HitTargetInfo> hitInfos) {
            skill.hitTargets(hitTargets, hitInfos);
        };
        skill.cast(null);
        Loom.QueueOnMainThread(() => {
            this.isAttacking = false;
        }, 0.5f);
        return true;
    }

    public void removeSelf() {
        this.isHurting = false;
        this.isMoving = false;
        this.isAttacking = false;
        // The enemy is removed from the scene list before Destroy, so code that walks the enemies
        // list no longer sees it. OnDestroy then stops the timers.
        MainSceneController.sharedController().enemies.Remove(this);

        Destroy(this.gameObject);
    }

    private void showDangerIndicator() {
        if (null == this._dangerIndictor) {
            GameObject prefab = CommonUI.loadPrefabFromAssetBundle("Effects", "enemy marking");
            this._dangerIndictor = GameObject.Instantiate(prefab) as GameObject;
            CommonUI.addChild(this.gameObject, this._dangerIndictor);
            // The layer change is recursive, so every part of the effect matches the enemy's
            // layer.
            CommonUI.changeLayer(this._dangerIndictor, this.gameObject.layer, true);
        }
    }

    private void cancelDangerIndicator() {
        if (null != this._dangerIndictor) {
            // The field is nulled as well, so the next showDangerIndicator builds a fresh effect.
            Destroy(this._dangerIndictor);
            this._dangerIndictor = null;
        }
    }

    // 進入戰鬥模式
    private void enterBattleMode() {
        // Only the first entry changes the mode, shows the indicator and shortens the move period.
        // Example: with moveInterval 5, the move timer goes from 5000 ms to 500 ms, so the chase
        // re-aims twice a second.
        if (this.actionMode != kMode.battle) {
            this.actionMode = kMode.battle;
            this.showDangerIndicator();
            this._moveTimer.Interval = 500;
        }

        // The timers restart whenever either one is stopped, which also restarts them after
        // checkEnemyState or startAttack disabled them.
        if (!_attackTimer.Enabled || !_moveTimer.Enabled) {
            _attackTimer.Start();
            _moveTimer.Start();
        }
    }

    // 離開戰鬥模式
    private void leaveBattleMode() {
        // Does nothing unless the mode is battle. It restores the idle move period, stops both
        // timers and the movement, then picks the follow-up by attack behavior.
        if (this.actionMode == kMode.battle) {
            this.actionMode = kMode.idle;
            this.cancelDangerIndicator();
            this._moveTimer.Interval = this.moveInterval * 1000;
            this._attackTimer.Stop();
            this._moveTimer.Stop();
            this.stopMove();
            if (EnemyDataManager.sharedManager().getAttackedBehavior(this.enemyType) == (int)EnemyAI_AttackType.passive || 
                EnemyDataManager.sharedManager().getAttackedBehavior(this.enemyType) == (int)EnemyAI_AttackType.magic) 
            {
                // A magic-type enemy at or below half health is already retreating through
                // checkEnemyState, so the chase component is not switched back on.
                if (EnemyDataManager.sharedManager().getAttackedBehavior(this.enemyType) == (int)EnemyAI_AttackType.magic && this.hp <= this.hpMax/2) 
                {
                    return;
                }

                EnemyAI_AttackChase AIatt61 = this.gameObject.GetComponent<EnemyAI_AttackChase>();
                if (AIatt61 != null)
                {
                    AIatt61.enabled = true;
                    AIatt61.Init(this);
                }
                else{
                    // Added on first use, then fetched and initialised. Later leaves only
                    // re-enable it and call Init again.
                    this.gameObject.AddComponent<EnemyAI_AttackChase>();

                    EnemyAI_AttackChase AIatt611 = this.gameObject.GetComponent<EnemyAI_AttackChase>();
                    if (AIatt611 != null)
                    {
                        AIatt611.Init(this);
                    }
                }
            }
            else if (this.canAttack) {
                // Types with canAttack false that are neither passive nor magic get no scheduled
                // reset here.
                this.Invoke("ResetEnemyAI", 3f);
            }
        }
    }

    // 掉落獎勵
    private void dropReward(List<PropInfo> propList) {

        // A null or empty loot list drops nothing.
        if (null == propList) {
            return;
        }

        for (int i = 0; i < propList.Count; i++) {
            PropInfo prop = propList[i];
            // Each cube entry is shown both by the model and on the name board, and every other
            // prop gets a CollectTip anchored to this enemy.
            if (2 == prop.propId) {
                // 掉落資源方塊
                Debug.Log("drop cube");
                this.model.dropCube(prop.number);
                this.nameBoard.showDropCube(prop.number);
            } else {
                // 生成獎勵提示
                Debug.LogFormat("Npc=> drop {0} {1}", prop.number, prop.propName);
                CollectTip tip = CommonUI.createUI<CollectTip>(null, null);
                tip.overlord = this.gameObject;
                tip.prop = prop;
            }
        }
    }

    override public void afterHurt(Skill.HitTargetInfo hurtInfo) {
        
        // Every hit, including a lethal one, first switches the enemy into the attacked AI.
        this.stopAndEnterAttackAI();
        if (hurtInfo.die) {
            
            this.model.setDying(true);
            this.playDieSound();
            this.hp = 0;
            // The bar takes the fraction lost, so 1 means empty. Example: hp 30 of 120 gives 1 -
            // 0.25 = 0.75 in the non-lethal branch.
            this.nameBoard.setHpPercent(1f, true);
            this.stopMove();
            this.dropReward(hurtInfo.loot);

            // Runs before the kill quests are updated and the enemy point is recorded, and three
            // seconds before die removes the enemy.
            if (onDieAction != null) onDieAction(this);
            //---- 增加任務的統計
            ArrayList list = UserData.sharedData().getQuests(Quest.kType.killEnemy);
            for (int i = 0; i < list.Count; i++)
            {
                Quest_KillEnemy quest = (Quest_KillEnemy)list[i];
                quest.updateKillInfo(this.enemyType);
            }

            if (this.enemyPoint != null)
            {
                UserData.sharedData().farmedEnemyPointList.Add(this.enemyPoint.pointId);
            }
           
            // The enemy stays in the scene for three seconds so the dying animation can play.
            // removeSelf then takes it out of the enemies list and destroys it.
            this.Invoke("die", 3f);
        } else {
            
            this.nameBoard.setHpPercent(1f - ((float)this.hp / this.hpMax), true);
            this.playHurtSound();
        }

        // Both branches end here, so the magic-type half-health retreat is checked after every
        // hit.
        this.checkEnemyState();
    }

    private void playHurtSound() {
        // The sound path is built from the model id, so a modelId of 12, for example, plays
        // "Player/12_hurt".
        string res = string.Format("Player/{0}_hurt", this.model.modelId);
        AudioPlayer.current.playSound(res);
    }

    private void playDieSound() {
        // Uses the same naming rule as playHurtSound with the _die suffix, so each model needs
        // both clips under Player.
        string res = string.Format("Player/{0}_die", this.model.modelId);
        AudioPlayer.current.playSound(res);
    }
}
