/*
 * Holds the game's shared settings: purchase product IDs and their coin and gem amounts, ad,
 * leaderboard and store identifiers, scene names, per-level score targets and descriptions, a
 * quest table, and object reward values. The nested Levels class gives zero-based indices into the
 * level tables, and Rewards holds points per kind of object. Const members are compiled into every
 * caller, so changing one needs those callers rebuilt. The static non-const fields are shared
 * mutable state that any code can change at run time, and they start again from these values on
 * each launch.
 */
using UnityEngine;
public class Constants
{
    public const string INAPP_KEY = "YOUR_GOOGLE_PLAY_LICENSE_KEY";

    /// <summary>
    /// ISO 4217 currency code.
    /// </summary>
    public const string INAPP_CURRENCY = "USD";
    /// <summary>
    /// Spelled as CURRENCY_TYPE_COIN and CURRENCY_TYPE_GEMS joined together.
    /// </summary>
    public const string CURRENCY_TYPE = "COINSGEMS";
    public const string CURRENCY_TYPE_COIN = "COINS";
    public const string CURRENCY_TYPE_GEMS = "GEMS";
    /// <summary>
    /// IN APP PURCHASE PACKAGE DETAILS
    /// </summary>
    /// 

    public const string PACKAGE_1 = "com.brilaro.mermaid.coins2500gems8";
    /// <summary>
    /// Each PACKAGE_n product ID pairs by number with the PACKAGE_n_COINS_AMOUNT and
    /// PACKAGE_n_GEMS_AMOUNT values below. The amounts are separate constants, so editing a product
    /// ID leaves its amounts unchanged.
    /// </summary>
    public const string PACKAGE_2 = "com.brilaro.mermaid.coins2500gems8";
    public const string PACKAGE_3 = "com.brilaro.mermaid.coins6500";
    public const string PACKAGE_4 = "com.brilaro.mermaid.gems35";
    public const string PACKAGE_5 = "com.brilaro.mermaid.coins7500gems45";
    public const string PACKAGE_VGP = "com.brilaro.mermaid.vgpseatreasure";

    public const string PACKAGE_UNLOCK_ALL_PLAYERS_LOW = "com.brilaro.rage.lion.package2";
    public const string PACKAGE_UNLOCK_ALL_PLAYERS_HIGH = "com.brilaro.rage.lion.package1";
    public const string PACKAGE_UNLOCK_SURVIVAL_MODE_PLUS_LEVELS = "com.brilaro.crazy.goat.reloaded.unlockall";

    /// <summary>
    /// Amounts are matched to the IDs above by package number. Package 4 lists 0 coins here and 0
    /// gems below, and VGP matches package 5 at 7500.
    /// </summary>
    public const int PACKAGE_1_COINS_AMOUNT = 2000;
    public const int PACKAGE_2_COINS_AMOUNT = 2500;
    public const int PACKAGE_3_COINS_AMOUNT = 6000;
    public const int PACKAGE_4_COINS_AMOUNT = 0;
    public const int PACKAGE_5_COINS_AMOUNT = 7500;
    public const int PACKAGE_VGP_COINS_AMOUNT = 7500;

    public const int PACKAGE_1_GEMS_AMOUNT = 2000;
    public const int PACKAGE_2_GEMS_AMOUNT = 2500;
    public const int PACKAGE_3_GEMS_AMOUNT = 6000;
    public const int PACKAGE_4_GEMS_AMOUNT = 0;
    public const int PACKAGE_5_GEMS_AMOUNT = 7500;
    public const int PACKAGE_VGP_GEMS_AMOUNT = 7500;

    /// <summary>
    /// 18 has to agree with levelsPerEpisode, the 18 columns of targetsPerLevel, the 18 texts in
    /// LEVEL_DESCRIPTION and Levels.LEVEL_ONE to LEVEL_EIGHTEEN (0 to 17). Raising it alone would
    /// let level indices run past the end of those arrays.
    /// </summary>
    public const int NUMBER_OF_LEVELS = 18;
    /// <summary>
    /// These are static rather than const, so they can be changed while the game runs and every
    /// reader sees the new value. They return to 1.2 and 300 on the next launch.
    /// </summary>
    public static float PLAYER_SPEED_FACTOR = 1.2f;
    public static int LEVEL_COMPLETE_REWARD = 300;
    public const string LIDTHEBENEFACTOR = "YOUR_ACHIEVEMENT_ID_BENEFACTOR";
    public const string LIDMASTERBLASTER = "YOUR_ACHIEVEMENT_ID_MASTERBLASTER";
    public const string LEADERBOARD_ID = "YOUR_LEADERBOARD_ID";


    public const string INTERSTITIAL_ID_ANDROID = "YOUR_INTERSTITIAL_ID_ANDROID";
    public const string VIDEO_ID_ANDROID = "YOUR_VIDEO_ID_ANDROID";

    public const string INTERSTITIAL_ID_IOS = "";
    public const string VIDEO_ID_IOS = "";

    public const string BANNER_ID_IOS = "";
    public const string BANNER_ID_ANDROID = "";



    /// <summary>
    /// The zone IDs are the same strings on Android and iOS; only the plain and rewarded zones
    /// differ.
    /// </summary>
    public const string VIDEO_AD_ZONE_ID_ANDROID = "defaultZone";
    public const string REWARDED_VIDEO_AD_ZONE_ID_ANDROID = "rewardedVideoZone";
    public const string VIDEO_AD_ZONE_ID_IOS = "defaultZone";
    public const string REWARDED_VIDEO_AD_ZONE_ID_IOS = "rewardedVideoZone";

    public const int REWARDED_VIDEO_COINS_AWARD = 200;
    /// <summary>
    /// Several Rewards fields copy this value (50) once, when Rewards is first initialized. Later
    /// changes to those fields do not touch JUMP_REWARD, and changing JUMP_REWARD needs a rebuild.
    /// </summary>
    public const int JUMP_REWARD = 50;
    public const float TRANSITIONTIME = 0.5f;
    public const int MAX_SPEED_REWARD = 25;
    public const int COINS_DEDUCTION_ON_EVOLVE = 100;
    public const string privacy_policy = "http://www.brilaro.example/privacy";

    public const string twitter_consumer_key = "YOUR_TWITTER_CONSUMER_KEY";
    public const string twitter_secret_key = "YOUR_TWITTER_SECRET_KEY";

    public const string GAME_BUNDLE_ID = "com.brilaro.crazy.goat.reloaded";

    public const string FACEBOOK_LINK = "http://www.facebook.com/000000000000000";
    public const string TWITTER_LINK = "http://www.twitter.com/Brilaro";

    public const string AMAZON_RATEUS_LINK = "amzn://apps/android?p=com.brilaro.crazy.goat.reloaded";
    public const string iOS7AppStoreURLFormat = "itms-apps://itunes.apple.com/app/id000000000?at=000000";
    public const string iOSAppStoreURLFormat = "itms-apps://ax.itunes.apple.com/WebObjects/MZStore.woa/wa/viewContentsUserReviews?type=Purple+Software&id=000000000";
    public const string ANDROID_RATEUS_LINK = "market://details?id=com.brilaro.crazy.goat.reloaded";

    public const int COINS_TO_SKIP_LEVEL = 500;
            public const int STARS_REWARD = 100;

    /// <summary>
    /// readonly fixes only the array reference; entries can still be overwritten at run time.
    /// </summary>
    public static readonly string[] PLAYER_NAME = {"Horse 1", "Horse 2", "Horse 3", "Horse 4", "Horse 5"};

    /// <summary>
    /// All three episode constants hold the same scene name, so loading any episode by these names
    /// opens the same scene.
    /// </summary>
    public const string SCENE_EPISODE1 = "Gameplay_Goat_Sim";
    public const string SCENE_EPISODE2 = "Gameplay_Goat_Sim";
    public const string SCENE_EPISODE3 = "Gameplay_Goat_Sim";
    public const string SCENE_MENU = "MenuScene";
    public const int levelsPerEpisode = 18;
    /// <summary>
    /// These are mutable shared counters that begin at 0 on each launch; this class does not save
    /// them.
    /// </summary>
    public static int AdsCounter = 0;
    public static float driveTime = 0f;

    public const string tweetText = "Be a Furious Lion and Kill Humans and Animals #mobile #game of #2016 from $RENREDOR http://link.example/game";
    /// <summary>
    /// Prices rise from 0 for entry 0 to 35000 for entry 5.
    /// </summary>
    public static readonly int[] PLAYER_PRICES = {0, 5000, 8000, 12000, 25000, 35000};

    public const string PUBLISHER_ID = "YOUR_PUBLISHER_ID";
    public const string CROSSPROMOTION_ID_ANDROID = "YOUR_CROSSPROMOTION_ID_ANDROID";


    /// <summary>
    /// There is one row per episode (only episode 1 here) and one column per level, read as
    /// targetsPerLevel[episode, level]. For example, [0, Levels.LEVEL_THREE] is [0, 2], which gives
    /// 400. The array is not readonly, so entries can be changed at run time.
    /// </summary>
    public static int[,] targetsPerLevel =
                                        {
        //EPISODE1

        {100,300,400,470,570,600,650,700,800,850,900,1000,1050,1100,1150,1200,1300,1400}
    
                                        
    };

    /// <summary>
    /// Index this by the zero-based level: 18 texts followed by an empty string, 19 entries in all.
    /// Each text names the same score as the matching targetsPerLevel column; for example, entry 0
    /// asks for 100 points, as [0, 0] does. The embedded newline in entry 13 forces a line break.
    /// </summary>
    public static readonly string[] LEVEL_DESCRIPTION =
                                                            {"破坏你看到的一切去获得100分。"
                                                            ,"想打什么就打什么，得300分。"
                                                            ,"得400分。你可以乘喷气背包快速得分。"
                                                            ,"你能得470分吗？挑战自己！"
                                                            ,"得分570分，记住比赛中也有助攻。"
                                                            ,"目标是得分600分。"
                                                            ,"达到650分。你可以在屋顶上找到助推器。"
                                                            ,"乘弹射器得分700分以上。"
                                                            ,"驾驶拖拉机摧毁一切达到800分"
                                                            ,"你可以用自杀式夹克摧毁一切达到850分"
                                                            ,"让人类受苦会使你获得好的分数。达到900分。"
                                                            ,"你可以通过摧毁停车场的汽车达到1000分。"
                                                            ,"喷气式背包可以让你获得1050分"
                                                            ,"达到1100分。请记住，您可以通过销毁以您的方式\n获得分数。"
                                                            ,"得1150分。用火箭获得更多的分数。"
                                                            ,"驾驶吉普车，造成混乱达到1200点。"
                                                            ,"达到1300点，摧毁你想要的一切。"
                                                            ,"爬上峭壁和屋顶，获得助推器达到1400点。"
                                                            ,string.Empty};
        
    /// <summary>
    /// This table has 31 rows of four strings each. The third and fourth columns are numbers stored
    /// as text, so readers have to parse them: int.Parse(questCounter[1, 2]) gives 5, and
    /// questCounter[1, 3] holds "200". Some rows share a second-column value with different
    /// numbers, such as rows 1 and 15 with 5/200 and 10/600.
    /// </summary>
    public static readonly string[,] questCounter =
                {
                                    {"攻击人", "人类", "1", "100"},
                                    {"摧毁一辆车", "车辆", "5", "200"},
                                    {"被火车撞击", "火车", "1", "400"},
                                    {"水箱破坏", "水箱", "1", "100"},
                                    {"破坏足球设施", "足球", "1", "50"},
                                    {"弹射器飞行", "弹射器", "1", "75"},
                                    {"破坏篮球设施", "篮球", "1", "125"},
                                    {"破坏秋千", "旋转翼", "1", "50"},
                                    {"蹦床跳", "蹦床", "1", "75"},
                                    {"加油站", "加油站", "3", "75"},
                                    {"踢球得分", "进球", "1", "25"},
                                    {"摧毁垃圾箱", "垃圾箱", "2", "65"},
                                    {"撕裂交通锥", "交通锥", "3", "40"},
                                    {"装上围栏", "围栏", "10", "100"},
                                    {"击中消防栓", "消防栓", "4", "40"},
                                    {"撞车", "车辆", "10", "600"},
                                    {"破坏灯杆", "灯杆", "7", "70"},
                                    {"拔出交通杆", "交通杆", "5", "100"},
                                    {"打保龄球", "保龄球", "5", "55"},
                                    {"攻击人类", "人类", "2", "200"},
                                    {"浪费水", "水箱", "2", "100"},
                                    {"破碎垃圾桶", "垃圾桶", "3", "30"},
                                    {"推翻围栏", "围栏", "20", "200"},
                                    {"乘坐轮渡", "摩天轮", "1", "145"},
                                    {"破坏足球设施", "足球", "2", "50"},
                                    {"攻击人类", "人类", "2", "200"},
                                    {"弹射器飞行", "弹射器", "2", "150"},
                                    {"汽车大破坏", "汽车", "15", "200"},
                                    {"摧毁加油站", "加油站", "6", "130"},
                                    {"破坏板凳", "板凳", "3", "20"},
                                    {"撞坏广告牌", "广告牌", "2", "30"}
                                                    
                                                    };




    public const int destroyTime = 60;
    public const float loadingTime = 1.0f;
    public const string MenuPlayers = "MenuPlayers";
    public const string HorseViewPoints = "HorseViewPoints";
    /// <summary>
    /// Names zero-based indices for the 18 levels, LEVEL_ONE = 0 through LEVEL_EIGHTEEN = 17,
    /// matching the columns of targetsPerLevel and the first 18 LEVEL_DESCRIPTION entries.
    /// </summary>
    public class Levels
    {
        public const int LEVEL_ONE = 0;
        public const int LEVEL_TWO = 1;
        public const int LEVEL_THREE = 2;
        public const int LEVEL_FOUR = 3;
        public const int LEVEL_FIVE = 4;
        public const int LEVEL_SIX = 5;
        public const int LEVEL_SEVEN = 6;
        public const int LEVEL_EIGHT = 7;
        public const int LEVEL_NINE = 8;
        public const int LEVEL_TEN = 9;
        public const int LEVEL_ELEVEN = 10;
        public const int LEVEL_TWELVE = 11;
        public const int LEVEL_THIRTEEN = 12;
        public const int LEVEL_FOURTEEN = 13;
        public const int LEVEL_FIFTEEN = 14;
        public const int LEVEL_SIXTEEN = 15;
        public const int LEVEL_SEVENTEEN = 16;
        public const int LEVEL_EIGHTEEN = 17;

    }
    /// <summary>
    /// These are static fields rather than consts, so the values can be tuned while the game runs.
    /// Fields set from JUMP_REWARD start at 50, and the rest start at the literal shown.
    /// </summary>
    public class Rewards
    {
        public static int fence = 30;
        public static int staticVehicle = JUMP_REWARD;
        public static int movingVehicle = 80;
        public static int goals = 10;
        public static int humans = JUMP_REWARD;
        public static int simplePole = 10;
        public static int trafficPole = 10;
        public static int smallProps = 10;
        public static int fuel_machine = JUMP_REWARD;
        public static int train = 100;
        public static int waterTanker = JUMP_REWARD;
        public static int container = 10;
        public static int bolwingPin = 10;
        public static int ball = 10;
        public static int jhoola = 10;
        public static int drivingReward = 150;
        public static int jetpack = 150;
        public static int missile = 100;
        public static int rocket = 100;
        public static int trampoline = 100;
        public static int catapult = 100;
    }

}
