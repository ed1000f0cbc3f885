/// <summary>
/// Shared ids that the data tables use.
/// </summary>
public static class AppDefine
{
    /// <summary>
    /// enemyType values in the EnemyData table that are never spawned as normal enemies.
    /// </summary>
    public enum kEnemy
    {
        none = 0,
        boss = 99,
    }
}
