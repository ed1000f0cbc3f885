/// <summary>
/// Holds string constants naming bundle folders; other and effect equal the Others and Effects
/// literals passed to loadPrefabFromAssetBundle.
/// </summary>
public static class BundleFolderName 
{
    public const string brick = "Brick";
    public const string building = "Buildings";
    public const string character = "Character";
    public const string effect = "Effects";
    public const string skill = "Skill";
    public const string room = "Home";
    
    public const string other = "Others";
}
