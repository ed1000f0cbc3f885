/*
 * Defines the player actions sent to other players over the socket, one subclass per action type.
 * Each subclass sets its actionType in its constructor and packs its fields into bytes in
 * serializeParam. deserializeParam reads the same fields back in the same order. commit packs the
 * fields into paramBuffer and hands the object to SocketManager, so fields must be set before
 * commit. Subclasses with no fields keep the base methods, so their buffer is null and reading
 * changes nothing.
 */
using UnityEngine;
using System.Collections;
using Hashtable         = System.Collections.Hashtable;
using ArrayList         = System.Collections.ArrayList;
using System.IO;
using System.Collections.Generic;

public abstract class PlayerActionBroadcast
{
    /// <summary>
    /// Each subclass stores one of these fixed numbers in its constructor; renumbering changes the
    /// value that actionType holds for that action.
    /// </summary>
    public enum kType {
        move            = 1,
        attack          = 2,
        hurt            = 3,
        dying           = 4,
        summonMount     = 5,
        cancelMount     = 6,
        transmit        = 7,
        changeCareer    = 8,
        createSelf      = 9,
        say             = 10,
        emotion         = 11,
        changePet       = 12,
    }
    
    public kType actionType;
    /// <summary>
    /// Packed payload for this action, filled by commit from serializeParam.
    /// </summary>
    public byte [] paramBuffer;
    
    public string actor;
    
    public LBSCoordinate actorLola;
    
    
    protected PlayerActionBroadcast()
    {
    }
    
    public virtual byte [] serializeParam()
    {
        return null;
    }
    
    public virtual void deserializeParam(byte [] bytes)
    {
    }
    
    public virtual void commit()
    {
        // Packing happens just before the send, so changes made to fields after commit are not in
        // the buffer.
        this.paramBuffer = this.serializeParam();
        SocketManager.sharedManager().broadcastMyAction(this);
    }
}

public class PlayerMoveBroadcast : PlayerActionBroadcast
{
    public LBSCoordinate dstLola = new LBSCoordinate();
    public bool animated;
    
    public PlayerMoveBroadcast() 
    {
        this.actionType = kType.move;
    }
    
    public override byte [] serializeParam()
    {
        // BinaryWriter writes little-endian: two 8-byte doubles and then a 1-byte bool, 17 bytes
        // in all.
        MemoryStream ms = new MemoryStream();
        BinaryWriter writer = new BinaryWriter(ms);
        
        writer.Write(this.dstLola.lo);
        writer.Write(this.dstLola.la);
        writer.Write(this.animated);
        
        return ms.ToArray();
    }
    
    public override void deserializeParam(byte [] bytes)
    {
        // A null buffer returns early and leaves every field as it was.
        if (null == bytes) {
            return;
        }
        
        MemoryStream ms = new MemoryStream(bytes);
        BinaryReader reader = new BinaryReader(ms);
        
        dstLola.lo = reader.ReadDouble();
        dstLola.la = reader.ReadDouble();
        animated = reader.ReadBoolean();
    }
}

public class PlayerHurtBroadcast : PlayerActionBroadcast
{
    public string attacker;
    public int damage;
    public bool kneel;
    public int attackerType;
    
    public PlayerHurtBroadcast()
    {
        this.actionType = kType.hurt;
    }
    
    public override byte [] serializeParam()
    {
        MemoryStream ms = new MemoryStream();
        BinaryWriter writer = new BinaryWriter(ms);
        
        // Strings are written with a length prefix, so the reader can find where damage starts; a
        // null attacker makes Write throw.
        writer.Write(this.attacker);
        writer.Write(this.damage);
        writer.Write(this.kneel);
        writer.Write(this.attackerType);
        
        return ms.ToArray();
    }
    
    public override void deserializeParam(byte [] bytes)
    {
        if (null == bytes) {
            return;
        }
        
        MemoryStream ms = new MemoryStream(bytes);
        BinaryReader reader = new BinaryReader(ms);
        
        // Reads follow the write order exactly; swapping any two would misread every later field.
        this.attacker = reader.ReadString ();
        this.damage = reader.ReadInt32 ();
        this.kneel = reader.ReadBoolean ();
        this.attackerType = reader.ReadInt32 ();
    }
}

public class PlayerDyingBroadcast : PlayerActionBroadcast
{
    public bool val;
    
    public PlayerDyingBroadcast() 
    {
        this.actionType = kType.dying;
    }
    
    public override byte [] serializeParam()
    {
        MemoryStream ms = new MemoryStream();
        BinaryWriter writer = new BinaryWriter(ms);
        
        writer.Write(this.val);
        
        return ms.ToArray();
    }
    
    public override void deserializeParam(byte [] bytes)
    {
        if (null == bytes) {
            return;
        }
        
        MemoryStream ms = new MemoryStream(bytes);
        BinaryReader reader = new BinaryReader(ms);
        this.val = reader.ReadBoolean ();
    }
}

public class PlayerSummonMountBroadcast : PlayerActionBroadcast
{
    public MountInfo mount = new MountInfo();
    
    public PlayerSummonMountBroadcast()
    {
        this.actionType = kType.summonMount;
    }
    
    public override byte [] serializeParam()
    {
        MemoryStream ms = new MemoryStream();
        BinaryWriter writer = new BinaryWriter(ms);
        
        // The reader takes these back as two Int32 values, so both must be written as 4-byte ints
        // for the payload to read back.
        writer.Write(mount.mountId);
        writer.Write(mount.color);
        
        return ms.ToArray();
    }
    
    public override void deserializeParam(byte [] bytes)
    {
        if (null == bytes) {
            return;
        }
        
        MemoryStream ms = new MemoryStream(bytes);
        BinaryReader reader = new BinaryReader(ms);
        
        mount.mountId = reader.ReadInt32();
        mount.color = reader.ReadInt32();
    }
}

public class PlayerCancelMountBroadcast : PlayerActionBroadcast
{
    public PlayerCancelMountBroadcast()
    {
        this.actionType = kType.cancelMount;
    }
}

public class PlayerTransmitBroadcast : PlayerActionBroadcast
{
    // 传送是否需要动画(目前只有主角触发Npc个人传送需要过场动画)
    public bool animated;
    
    public PlayerTransmitBroadcast() 
    {
        this.actionType = kType.transmit;
    }
    
    public override byte [] serializeParam()
    {
        MemoryStream ms = new MemoryStream();
        BinaryWriter writer = new BinaryWriter(ms);
        
        // One-byte payload; a null buffer on reading leaves animated unchanged.
        writer.Write(animated);
        
        return ms.ToArray();
    }
    
    public override void deserializeParam(byte [] bytes)
    {
        if (null == bytes) {
            return;
        }
        
        MemoryStream ms = new MemoryStream(bytes);
        BinaryReader reader = new BinaryReader(ms);
        
        animated = reader.ReadBoolean();
    }
}

public class PlayerChangeCareerBroadcast : PlayerActionBroadcast
{
    public CareerInfo career = new CareerInfo();
    
    public PlayerChangeCareerBroadcast()
    {
        this.actionType = kType.changeCareer;
    }
    
    public override byte [] serializeParam()
    {
        MemoryStream ms = new MemoryStream();
        BinaryWriter writer = new BinaryWriter(ms);
        
        // Read back as two Int32 values, so both fields must be written as 4-byte ints.
        writer.Write(this.career.careerId);
        writer.Write(this.career.color);
        return ms.ToArray();
    }
    
    public override void deserializeParam(byte [] bytes)
    {
        if (null == bytes) {
            return;
        }
        
        MemoryStream ms = new MemoryStream(bytes);
        BinaryReader reader = new BinaryReader(ms);
        
        this.career.careerId = reader.ReadInt32();
        this.career.color = reader.ReadInt32();
    }
}

public class PlayerCreateSelfBroadcast : PlayerActionBroadcast
{
    public PlayerCreateSelfBroadcast()
    {
        this.actionType = kType.createSelf;
    }
}

public class PlayerSayBroadcast : PlayerActionBroadcast
{
    public string context;
    
    public PlayerSayBroadcast() 
    {
        this.actionType = kType.say;
    }
    
    public override byte [] serializeParam()
    {
        MemoryStream ms = new MemoryStream();
        BinaryWriter writer = new BinaryWriter(ms);
        
        // A null context makes Write throw, so it must be set before commit.
        writer.Write(this.context);
        
        return ms.ToArray();
    }
    
    public override void deserializeParam(byte [] bytes)
    {
        if (null == bytes) {
            return;
        }
        
        MemoryStream ms = new MemoryStream(bytes);
        BinaryReader reader = new BinaryReader(ms);
        
        this.context = reader.ReadString();
    }
}

public class PlayerEmotionBroadcast : PlayerActionBroadcast
{
    public int emotionId;
    
    public PlayerEmotionBroadcast()
    {
        this.actionType = kType.emotion;
    }
    
    public override byte [] serializeParam()
    {
        MemoryStream ms = new MemoryStream();
        BinaryWriter writer = new BinaryWriter(ms);
        
        writer.Write(this.emotionId);
        return ms.ToArray();
    }
    
    public override void deserializeParam(byte [] bytes)
    {
        if (null == bytes) {
            return;
        }
        
        MemoryStream ms = new MemoryStream(bytes);
        BinaryReader reader = new BinaryReader(ms);
        
        // A buffer shorter than 4 bytes makes ReadInt32 throw EndOfStreamException, which is a
        // SystemException, so the id falls back to 0.
        try {
            this.emotionId = reader.ReadInt32();
        } catch (System.SystemException) {
            this.emotionId = 0;
        }
    }
}

public class PlayerChangePetBroadcast : PlayerActionBroadcast
{
    public PetInfo pet;
    
    public PlayerChangePetBroadcast()
    {
        this.actionType = kType.changePet;
    }
    
    public override byte [] serializeParam()
    {
        MemoryStream ms = new MemoryStream();
        BinaryWriter writer = new BinaryWriter(ms);

        // A missing pet is replaced with a new PetInfo, so serializing also fills the field.
        if (null == pet) {
            pet = new PetInfo();
        }
        writer.Write(pet.petId);
        writer.Write(pet.petLevel);
        
        return ms.ToArray();
    }
    
    public override void deserializeParam(byte [] bytes)
    {
        if (null == bytes) {
            return;
        }
        
        // Each field has its own fallback: a 4-byte buffer yields the id and a level of 0, and an
        // empty one yields 0 for both.
        this.pet = new PetInfo();
        
        MemoryStream ms = new MemoryStream(bytes);
        BinaryReader reader = new BinaryReader(ms);

        try {
            this.pet.petId = reader.ReadInt32();
        } catch (System.SystemException) {
            this.pet.petId = 0;
        }

        try {
            this.pet.petLevel = reader.ReadInt32();
        } catch (System.SystemException) {
            this.pet.petLevel = 0;
        }        
    }
}

public class PlayerAttackBroadcast : PlayerActionBroadcast
{
    public class TargetInfo
    {
        public string targetId;
        public int    targetType;
        public int    damage;
        
        public TargetInfo()
        {
        }
    }
    
    public List<TargetInfo> targetList = new List<TargetInfo>();
    
    public int skillId;
    public int targetNum;
    
    public PlayerAttackBroadcast()
    {
        this.actionType = kType.attack;
    }
    
    public override byte [] serializeParam()
    {
        MemoryStream ms = new MemoryStream();
        BinaryWriter writer = new BinaryWriter(ms);
        writer.Write(this.skillId);
        // targetNum is written as the count, but the loop below writes targetList.Count entries;
        // the two must match or the reader stops short of the targets or reads past them.
        writer.Write(this.targetNum);
        
        // 下发所有目标ID
        for (int i = 0; i < targetList.Count; ++i) {
            TargetInfo target = targetList[i];
            writer.Write(target.targetId);
            writer.Write(target.targetType);
            writer.Write(target.damage);
        }
        
        return ms.ToArray();
    }
    
    public override void deserializeParam(byte [] bytes)
    {
        if (null == bytes) {
            return;
        }
        
        MemoryStream ms = new MemoryStream(bytes);
        BinaryReader reader = new BinaryReader(ms);
        this.skillId = reader.ReadInt32();
        this.targetNum = reader.ReadInt32();
        
        // Each target is a length-prefixed string and then two 4-byte ints; targets read here are
        // appended, so reusing an instance keeps the targets from earlier reads.
        for(int i = 0; i < targetNum; ++i) {
            TargetInfo target = new TargetInfo();
            target.targetId = reader.ReadString();
            target.targetType = reader.ReadInt32();
            target.damage = reader.ReadInt32();
            
            this.targetList.Add(target);
        }
    }
}
