using UnityEngine;

/// <summary>
/// A mount and its color. Only mountId and color are stored; the other properties are looked up in
/// MountManager on every read.
/// </summary>
[System.Serializable]
public class MountInfo
{
    /// <summary>
    /// The id of "no mount": riding nothing.
    /// </summary>
    public const int kNoMount = 0;

    public int mountId;
    public int color;

    public MountInfo() {}

    public MountInfo(int mountId, int color)
    {
        this.mountId = mountId;
        this.color = color;
    }

    public string mountName
    {
        get {
            return MountManager.sharedManager().getMountName(mountId, color);
        }
    }

    public string description
    {
        get {
            return MountManager.sharedManager().getDescription(mountId, color);
        }
    }

    public int modelId
    {
        get {
            return MountManager.sharedManager().getModelId(mountId);
        }
    }

    /// <summary>
    /// Added to the base move speed while riding.
    /// </summary>
    public float speed
    {
        get {
            return MountManager.sharedManager().getMoveSpeed(mountId);
        }
    }

    /// <summary>
    /// Added to the base move radius while riding.
    /// </summary>
    public float moveDistance
    {
        get {
            return MountManager.sharedManager().getMoveDistance(mountId);
        }
    }

    public int skillId
    {
        get {
            return MountManager.sharedManager().getSkillId(mountId);
        }
    }

    public int demandReputation
    {
        get {
            return MountManager.sharedManager().getDemandReputation(mountId);
        }
    }

    /// <summary>
    /// Both the mount and its color are compared.
    /// </summary>
    public bool isSameMount(MountInfo mount)
    {
        if (mount == null)
            return false;

        return mount.mountId == mountId && mount.color == color;
    }

    /// <summary>
    /// A null mount or one with the kNoMount id means the player rides nothing.
    /// </summary>
    public static bool isValidMount(MountInfo mount)
    {
        if (mount == null)
            return false;

        return mount.mountId != kNoMount;
    }
}
