/// <summary>
/// Sprite names of the common icons in the UI atlas.
/// </summary>
public static class IconName
{
    public static string getMoneyIconName(kMoneyType moneyType)
    {
        switch (moneyType)
        {
            case kMoneyType.coin:
                return "ui_icon_coin";
            case kMoneyType.cube:
                return "ui_icon_cube";
            case kMoneyType.diamond:
                return "ui_icon_diamond";
            case kMoneyType.heart:
                return "ui_icon_heart";
            default:
                // Real-money prices show no money icon.
                return "none";
        }
    }
}
