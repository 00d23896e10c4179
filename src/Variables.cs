/// <summary>
/// Values that the menus and the gameplay share.
/// </summary>
public static class Variables
{
    public enum GameObjectType { nonMoveableObjects }

    public static bool isFreeModeBtnSource;
    public static bool isLevelUnlockBtnFreeSource;
    public static bool isFreeCoinsBtnSource;
    public static bool isTextureUnlockBtnSource;
    public static bool isGiftBtnSource;
    public static int selectedTextureIndex;
    // Zero-based: the level being played or unlocked.
    public static int selectedLevel;
}
