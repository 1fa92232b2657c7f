/*
 * Holds the game's editable data: cars with stats and prices, match levels with their matches and
 * racers, daily tasks and achievements, plus stat caps and per-level increments. Awake makes the
 * first instance the static one, and any later instance only logs a warning. While the game is
 * playing, that first instance adds a fixed offset to every car price amount once. The component
 * also runs in edit mode, where Awake skips that step so the serialized values stay as entered.
 * GetMatchTypeName maps match types to display labels.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 游戏数据配置
/// </summary>
[ExecuteInEditMode]
public class XGameConfigs: MonoBehaviour
{
    public enum MatchType
    {
        Classic,
        Elimination,
        OneVsOne,
        TimeTrail,
        TestDrive,
    }

    public enum PriceType
    {
        Gold,
        Diamond,
        Money,
        Other
    }

    /// <summary>
    /// Ordered from D up to S, with None last; Match.needCarRange defaults to None.
    /// </summary>
    public enum CarRange
    {
        D,
        C,
        B,
        A,
        S,
        None,
    }

    public enum ABType
    { 
        ablevel,       //赛事关卡中地图模型  下载只走断点  直接用explorer打开断点文件
        abcar           //抢先车辆  下载是prefab的命名
    }

    /// <summary>
    /// TotalMatch is pinned to 0, and every later member takes the next number in declaration
    /// order, so inserting a member changes the numeric value of all members after it.
    /// </summary>
    public enum MissionType
    {
        TotalMatch=0,           //010累计参与比赛200次
        Classic,        //150累计完成经典赛或快速开始200次
        Vs,            //100累计完成PK赛200次
        Elimination,    //120累计完成奔向极限赛200次
        Timer,          //130累计完成计时赛200次
        TestDrive,      //140累计使用测试赛200次

        UpgradeCar,     //030累计升级玩家车辆200次
        PaintCar,       //040累计为玩家车辆喷漆200次
        MaintenanceCar,  //050累计保养玩家车辆200次

        RewriteRecord, //060完全打破记录600次，部分打破记录200次
        DriftDistance, //070累计漂移500000米
        FlyTime,        //080累计飞行20秒
        BrushPast,      //090超越对手200次
        SafeDrive,      //110安全行驶800秒

        SRangeCar,      //拿到所有S级超跑
        ARangeCar,      //拿到所有A级超跑
        BRangeCar,      //拿到所有B级超跑
        CRangeCar,      //拿到所有C级超跑
        DRangeCar,      //拿到所有D级超跑

        TotalCar,     //全部车辆升级300次
        FullLevelCar, //将全部车辆升级至满级
        UnlockLevel2,  //解锁所有2星级赛道
        UnlockLevel3,   //解锁所有3星级赛道
        UnlockLevel4,//解锁所有4星级赛道
        UnlockLevel5,  // 解锁所有5星级赛道
        PerfectLevel1,  //完全打破1星级赛道300次
        PerfectLevel2,  //完全打破2星级赛道300次
        PerfectLevel3,  //完全打破3星级赛道300次
        PerfectLevel4,  //完全打破4星级赛道300次
        PerfectLevel5,  //完全打破5星级赛道300次
        Rank1st,        //累计全场第一100次
        TotalStar,      //累计获得900颗星
        Vip1,           //达到VIP1
        Vip2,           //达到VIP2
        Vip3,           //达到VIP3
        Vip4,           //达到VIP4
        Vip5,           //达到VIP5
        CompleteTask    //完成每日任务 只有成就
    }

    /// <summary>
    /// unlockPrice and fullUpgradePrice are structs stored inside this class, so addSalt can change
    /// them in place through the car reference.
    /// </summary>
    [System.Serializable]
    public class Car
    {
        public string name;
        public Sprite title;
        public float topSpeed;
        public float acc;
        public float nosSpeed;
        public float handle;
        public CarPrice unlockPrice;
        public Price[] upgradePrices;
        public CarPrice fullUpgradePrice;
        public Color color;
        public Object standard;
        public Object lowpoly;
        public Sprite carRange;
        public CarRange carRangeId = CarRange.A;
        public Sprite decalSprite;
		public Color decalColor;
		public Texture bodyNormalTex;
		public Texture bodyDecalTex;
		public string standardcarassetname=string.Empty;
        public string lowpolycarassetname = string.Empty;
        public string otherpkgName = string.Empty;
        public string abpkgName = string.Empty;
        public string CarModelmg = string.Empty;
        public bool IsabCar;                     //是否是ab的车辆   调用方式有几个区分
        public int HotNum;
        public bool NowUse = true;
    }

    [System.Serializable]
    public class Racer
    {
        public string name;
        public int carIndex;
        public string carName;
        public float performance;
        public int topSpdLevel;
        public int accLevel;
        public int nosSpdLevel;
        public int handleLevel;
    }

    [System.Serializable]
    public class Match
    {
        public MatchType type;
        public int lap = 1;
        public string scene;
        public string showSceneName;
        public int playerStartIdx;
        public int unlockStarNum;
        [Tooltip("从一星的时间往下填")]
        public float[] timeStar = new float[3];
        public Racer[] racers;
        /// <summary>
        /// Defaults to -1 rather than 0, so a new match does not point at the first car.
        /// </summary>
        public int needCarIdx = -1; //需要哪台车
        public CarRange needCarRange = CarRange.None;
        public ObstacleAiCarSet[] obstacleAiCars;
    }

    [System.Serializable]
    public class MatchLevel
    {
        public string name;
        public int unlockStarNum;
        public int saleCarIdx;
        public int saleCarLevelIdx;
        public float saleCarOldPrice;
        public float saleCarNewPrice;
        public CarPrice unlockPrice;
        public Texture sceneBgTexture;
        public Texture matchBgTexture;
		public string sceneBgUrl=string.Empty;
		public string matchBgUrl=string.Empty;
        public Match[] matches;
        public string subPackage = string.Empty;
        public string subRefer = string.Empty;
        public string matchLevelVersion = "1.0";
        public int HotNum;
        public int difficultyLevel;
    }

    [System.Serializable]
    public struct CarPrice
    {
        public PriceType priceType;
        public float price;
    }

    /// <summary>
    /// Holds one amount for each of the four stats, all in the currency named by priceType.
    /// </summary>
    [System.Serializable]
    public struct Price
    {
        public PriceType priceType;
        public float topSpeed;
        public float acc;
        public float nosSpeed;
        public float handle;
    }

	public static XGameConfigs instance;
    
    public List<Car> cars;
    public List<MatchLevel> matchLevels;
    public MissionSet[] dailyTasks;
    public MissionSet[] achievements;

    public float maxTopSpeed = 500f;
    public float maxAcc = 10f;
    public float maxNosSpeed = 20f;
    public float maxHandle = 30f;

    public float topSpeedPerLevel = 5f;
    public float accPerLevel = -0.1f;
    public float nosSpeedPerLevel = 1;
    public float handlePerLevel = 0.2f; 

    void Awake()
    {
        // A second instance returns here before the salting step, so prices are offset at most
        // once, by the instance that set the static field.
        if (instance != null)
        {
            Debug.LogWarning("Already has XGameConfigs object.");
            return;
        }
        instance = this;
        // Because of ExecuteInEditMode, Awake also runs in the editor; without this check the
        // offset would be written into the edited values.
        if(Application.isPlaying)
            addSalt();
    }

    /// <summary>
    /// 加盐，对客户端所有策划可见价格进行添加随机数pow
    /// </summary>
    void addSalt()
    {
        // Added unchanged to each amount; for example, an unlock price of 5000 becomes 5000 +
        // (-928746) = -923746.
        long pow = -928746;
        if (cars != null && cars.Count > 0)
        {
            Car car = null;
            int j = 0;
            int count = 0;
            // Each car is handled on its own, so walking the list backwards gives the same result
            // as walking it forwards.
            for (int i = cars.Count - 1; i >= 0; i--) 
            {
                car = cars[i];
                car.unlockPrice.price += pow;
                car.fullUpgradePrice.price += pow;
                count = car.upgradePrices.Length;
               
                // Offsets all four stat amounts of each upgrade entry, but leaves its priceType as
                // it is; array elements of a struct type are changed in place.
                for (j = 0; j < count; j++)
                {
                    car.upgradePrices[j].acc += pow;
                    car.upgradePrices[j].handle += pow;
                    car.upgradePrices[j].nosSpeed += pow;
                    car.upgradePrices[j].topSpeed += pow;
                }
            }
        }
    }

    [System.Serializable]
    public struct MissionSet
    {
        public MissionType type;
        public int completeNum;
        public string describe;
        public string missionName;
        public CarPrice reward;
    }

    /// <summary>
    /// Each of the five MatchType members has a label; any other value, such as an int cast to the
    /// enum, falls through to the empty string.
    /// </summary>
    public static string GetMatchTypeName(MatchType t)
    {
        switch (t)
        {
            case MatchType.Classic:
                return "CLASSIC";
            case MatchType.Elimination:
                return "ELIMINATION";
            case MatchType.OneVsOne:
                return "1 VS 1";
            case MatchType.TimeTrail:
                return "TIME TRAIL";
            case MatchType.TestDrive:
                return "TEST DRIVE";
        }
        return string.Empty;
    }

    [System.Serializable]     //后加入的类的新变量  但是目前版本可能不需要加入    和服务器一样的类  根据记录是否下载来设置的状态
    public struct ABDownLoadInfo
    {
        public ABType type;
        public int HotNum;
        public int index;
        public string abName;
        public bool IsLoaded;
        public string subpkgName;
    }
    
    /// <summary>
    /// Both flags default to true for new entries.
    /// </summary>
    [System.Serializable]
    public class ObstacleAiCarSet
    {
        public bool clockwise = true;
        public bool detectable = true;
    }

}
