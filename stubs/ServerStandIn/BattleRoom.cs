// Stands in for the game server's battle room: one role's balls, the food and the bullets, stepped once a frame.
using System;
using System.Collections.Generic;

/// <summary>
/// A room for one role. Each step its balls move toward the last Move target, eat the food they
/// cover and grow; Split halves the big balls, Shot puts a bullet ahead of them and takes its
/// weight off. What the client has not seen yet goes out in the next frame as new, the rest as
/// changed. Positions are room units, the room centred on 0, 0.
/// </summary>
public class BattleRoom
{
    public const int Size = 6000;
    public const int ScreenLength = 600;
    // Seconds from BeginPlay to GameEnd.
    public const int Seconds = 60;
    // Lives in the expert room, as BattleBeginPop shows them (x2).
    public const short VHLives = 2;
    // The role's team in the team room (2): name 0 of teamNameGroup.csv's group 1.
    private const short TeamKey = 0;
    private const int StartRadius = 50;
    private const int FoodCount = 40;
    private const float Speed = 30f;
    // Split and Shot leave balls smaller than this alone.
    private const int MinRadius = 40;
    private const int MaxBalls = 16;
    private const int FoodArea = 100;
    private const int BulletArea = 100;
    // Spore picture 1 (Img/spore/1).
    private const short BulletIcon = 1;

    public int roomId;
    public StandInRole role;
    public int roomType;
    /// <summary>The connection that entered the room; null before EnterRoom.</summary>
    public LobbyConnection conn;
    public bool ended = false;
    public DateTime endAt;

    private List<StChangeBall> mBalls = new List<StChangeBall>();
    private List<StChangeBall> mNewBalls = new List<StChangeBall>();
    private List<StFood> mFoods = new List<StFood>();
    private List<StFood> mNewFoods = new List<StFood>();
    private List<StBulletNew> mNewBullets = new List<StBulletNew>();
    private short mNextBallId = 1;
    private short mNextFoodId = 1;
    private short mNextBulletId = 1;
    private float mTargetX;
    private float mTargetY;
    private bool mMoving = false;
    private int mEat = 0;
    private int mWeightMax = 0;
    private Random mRandom;

    public BattleRoom(int roomId, StandInRole role, int roomType)
    {
        this.roomId = roomId;
        this.role = role;
        this.roomType = roomType;
        endAt = DateTime.UtcNow.AddSeconds(Seconds);
        // The same food in every room; none under the first ball.
        mRandom = new Random(Size);
        StChangeBall ball = new StChangeBall(mNextBallId++, 0, 0, StartRadius);
        mBalls.Add(ball);
        mNewBalls.Add(ball);
        for (int i = 0; i < FoodCount; i++)
        {
            AddFood();
        }
        mWeightMax = Weight();
    }

    /// <summary>The one player: its first ball, no skill in the solo room (type 0).</summary>
    public GS2CNewUserPush Players()
    {
        List<int> ballIds = new List<int>();
        ballIds.Add(mBalls[0].id);
        int equipId = roomType == 0 ? -1 : role.currentEquipId;
        List<StPlayer> players = new List<StPlayer>();
        players.Add(new StPlayer(role.roleId, role.nickname, ballIds, string.Empty, role.country, role.addr, string.Empty, equipId, role.picId));
        return new GS2CNewUserPush(players, new List<int>(), new List<int>());
    }

    /// <summary>The team room's one team (109), its size the members in it; the ranks name it by TeamKey.</summary>
    public GS2CTeamInfoList Teams()
    {
        List<StGameRankInfo> teams = new List<StGameRankInfo>();
        teams.Add(new StGameRankInfo(1, TeamKey));
        return new GS2CTeamInfoList(teams);
    }

    /// <summary>Move asks carry hundredths of a room unit.</summary>
    public void Move(int targetX, int targetY)
    {
        mTargetX = targetX / 100f;
        mTargetY = targetY / 100f;
        mMoving = true;
    }

    /// <summary>One frame: moves, eats, and what changed.</summary>
    public GS2CFrameInfoPush Step()
    {
        List<StNewBall> newBalls = new List<StNewBall>();
        List<StChangeBall> changed = new List<StChangeBall>();
        List<StHuntPlayer> hunterFoods = new List<StHuntPlayer>();
        for (int i = 0; i < mBalls.Count; i++)
        {
            StChangeBall ball = mBalls[i];
            if (mMoving)
            {
                float dx = mTargetX - ball.x;
                float dy = mTargetY - ball.y;
                float distance = (float)Math.Sqrt(dx * dx + dy * dy);
                float step = Math.Min(Speed, distance);
                if (distance > 0)
                {
                    Place(ball, ball.x + dx / distance * step, ball.y + dy / distance * step);
                }
            }
            List<short> eaten = new List<short>();
            for (int j = mFoods.Count - 1; j >= 0; j--)
            {
                StFood food = mFoods[j];
                if (Distance(ball.x, ball.y, food.x, food.y) < ball.radius)
                {
                    eaten.Add(food.id);
                    mFoods.RemoveAt(j);
                    // Rounded up: a food's area is less than one unit of a radius above 50.
                    ball.radius = (short)Math.Ceiling(Math.Sqrt(ball.radius * ball.radius + FoodArea));
                    mEat++;
                    AddFood();
                }
            }
            if (eaten.Count > 0)
            {
                hunterFoods.Add(new StHuntPlayer(ball.id, eaten));
            }
            if (mNewBalls.Contains(ball))
            {
                newBalls.Add(new StNewBall(role.roleId, ball.id, ball.x, ball.y, ball.radius));
            }
            else
            {
                changed.Add(ball);
            }
        }
        mNewBalls.Clear();
        int weight = Weight();
        mWeightMax = Math.Max(mWeightMax, weight);

        List<StFood> foods = new List<StFood>(mNewFoods);
        mNewFoods.Clear();
        List<StBulletNew> bullets = new List<StBulletNew>(mNewBullets);
        mNewBullets.Clear();
        List<long> ranks = new List<long>();
        ranks.Add(roomType == (int)ERoomType.tz ? TeamKey : role.roleId);
        float sumX = 0;
        float sumY = 0;
        for (int i = 0; i < mBalls.Count; i++)
        {
            sumX += mBalls[i].x;
            sumY += mBalls[i].y;
        }
        return new GS2CFrameInfoPush(newBalls, changed, new List<StBullet>(), foods, new List<StHuntPlayer>(), new List<StHuntPlayer>(),
            new List<StHuntPlayer>(), hunterFoods, new List<StTrap>(), new List<short>(), new List<short>(), new List<short>(),
            new List<StSkillInfo>(), ranks, weight, new List<StAngle>(), bullets, new List<short>(),
            (short)(sumX / mBalls.Count), (short)(sumY / mBalls.Count));
    }

    /// <summary>Every ball big enough halves its area; the new half lies ahead of it and goes out in the next frame.</summary>
    public List<StChangeBall> Split()
    {
        List<StChangeBall> changed = new List<StChangeBall>();
        int count = mBalls.Count;
        for (int i = 0; i < count && mBalls.Count < MaxBalls; i++)
        {
            StChangeBall ball = mBalls[i];
            if (ball.radius < MinRadius)
            {
                continue;
            }
            ball.radius = (short)(ball.radius / Math.Sqrt(2));
            float[] dir = Direction(ball);
            StChangeBall half = new StChangeBall(mNextBallId++, 0, 0, ball.radius);
            Place(half, ball.x + dir[0] * ball.radius * 2, ball.y + dir[1] * ball.radius * 2);
            mBalls.Add(half);
            mNewBalls.Add(half);
            changed.Add(ball);
        }
        return changed;
    }

    /// <summary>Every ball big enough gives up a bullet's weight; the bullet lies ahead of it and goes out in the next frame.</summary>
    public List<StChangeBall> Shot()
    {
        List<StChangeBall> changed = new List<StChangeBall>();
        for (int i = 0; i < mBalls.Count; i++)
        {
            StChangeBall ball = mBalls[i];
            if (ball.radius < MinRadius)
            {
                continue;
            }
            ball.radius = (short)Math.Sqrt(ball.radius * ball.radius - BulletArea);
            float[] dir = Direction(ball);
            mNewBullets.Add(new StBulletNew(mNextBulletId++, BulletIcon, Clamp(ball.x + dir[0] * (ball.radius + 20)), Clamp(ball.y + dir[1] * (ball.radius + 20))));
            changed.Add(ball);
        }
        return changed;
    }

    /// <summary>The result: the role first (alone in the solo room), exp and coin one per food eaten.</summary>
    public GS2CGameEnd Result()
    {
        StBattleEndInfo mine = new StBattleEndInfo(1, role.roleId, role.nickname, mWeightMax, mEat, mEat, mEat, role.picId);
        List<StBattleEndInfo> ranks = new List<StBattleEndInfo>();
        ranks.Add(mine);
        List<int> sex = new List<int>();
        sex.Add(role.sex);
        List<string> cosDiyPics = new List<string>();
        cosDiyPics.Add(role.cosDiyPicId);
        return new GS2CGameEnd(ranks, mine, sex, new List<string>(), role.sex, string.Empty, role.cosDiyPicId, cosDiyPics);
    }

    /// <summary>
    /// The expert room's result (1200): seconds played, no kills, first place, exp and coin one
    /// per food eaten; type 0, the time is over (the run ends on quit or time, never by death here).
    /// </summary>
    public GS2CVHModeReward VHResult()
    {
        int time = Seconds - (int)Math.Max(0, (endAt - DateTime.UtcNow).TotalSeconds);
        return new GS2CVHModeReward(new List<StMagicBoxInfo>(), time, 0, 1, mEat, mEat, 0);
    }

    /// <summary>Foods eaten, which the result pays in exp and coin.</summary>
    public int eat
    {
        get { return mEat; }
    }

    private int Weight()
    {
        int area = 0;
        for (int i = 0; i < mBalls.Count; i++)
        {
            area += mBalls[i].radius * mBalls[i].radius;
        }
        return area / 100;
    }

    private void AddFood()
    {
        StFood food = new StFood(mNextFoodId++, (short)mRandom.Next(-Size / 2 + 50, Size / 2 - 50), (short)mRandom.Next(-Size / 2 + 50, Size / 2 - 50));
        mFoods.Add(food);
        mNewFoods.Add(food);
    }

    // Toward the Move target, or to the right before any Move.
    private float[] Direction(StChangeBall ball)
    {
        float dx = mTargetX - ball.x;
        float dy = mTargetY - ball.y;
        float distance = (float)Math.Sqrt(dx * dx + dy * dy);
        if (!mMoving || distance == 0)
        {
            return new float[] { 1f, 0f };
        }
        return new float[] { dx / distance, dy / distance };
    }

    private void Place(StChangeBall ball, float x, float y)
    {
        ball.x = Clamp(x);
        ball.y = Clamp(y);
    }

    private static short Clamp(float v)
    {
        return (short)Math.Max(-Size / 2, Math.Min(Size / 2, v));
    }

    private static float Distance(float x1, float y1, float x2, float y2)
    {
        return (float)Math.Sqrt((x1 - x2) * (x1 - x2) + (y1 - y2) * (y1 - y2));
    }
}
