// Stands in for the game server's battle room: the players' balls, the food, the thorns and the bullets, stepped once a frame.
using System;
using System.Collections.Generic;

/// <summary>
/// A room shared by up to MaxPlayers roles of one mode. Each step every player's balls move
/// toward its last Move target, eat the food they cover and grow; a ball eats a ball of another
/// role (not of its team in the team room) that it covers when it is EatRatio bigger, and a
/// player left with no ball is dead. Split halves the big balls, Shot puts a bullet ahead of them
/// and takes its weight off, the skill (the equip: speed) doubles the speed for SkillSeconds.
/// Each client gets its own frame: what it has not seen yet as new, the rest as changed, what
/// went away as gone. Positions are room units, the room centred on 0, 0.
/// </summary>
public class BattleRoom
{
    public const int Size = 6000;
    public const int ScreenLength = 600;
    // Seconds from BeginPlay to GameEnd.
    public const int Seconds = 60;
    // Lives in the expert room, as BattleBeginPop shows them (x2).
    public const short VHLives = 2;
    // Players in one room; no table holds a room size.
    public const int MaxPlayers = 8;
    // Reborns a death allows (GameOverPop's revive button).
    public const int RebornCount = 1;
    // The equip's skill: seconds it lasts and its cooldown (equip.csv holds no times).
    public const int SkillSeconds = 3;
    public const int SkillCd = 10;
    // The team room's team (2): name 0 of teamNameGroup.csv's group 1.
    private const short TeamKey = 0;
    public const int StartRadius = 50;
    private const int FoodCount = 40;
    private const float Speed = 30f;
    // A ball eats another ball when its radius is this much bigger.
    private const float EatRatio = 1.1f;
    // Split and Shot leave balls smaller than this alone.
    private const int MinRadius = 40;
    private const int MaxBalls = 16;
    private const int FoodArea = 100;
    private const int BulletArea = 100;
    // Spore picture 1 (Img/spore/1).
    private const short BulletIcon = 1;
    private const int ThornRadius = 80;

    public int roomId;
    public int roomType;
    public List<RoomPlayer> players = new List<RoomPlayer>();
    public List<RoomPlayer> watchers = new List<RoomPlayer>();
    /// <summary>Players who left before the end, still ranked in the results.</summary>
    public List<RoomPlayer> gone = new List<RoomPlayer>();
    public bool ended = false;
    public bool running = false;
    public DateTime endAt;
    /// <summary>Who speaks in the room until speakEndAt; null when no one does.</summary>
    public RoomPlayer speaker;
    public DateTime speakEndAt;

    private List<StFood> mFoods = new List<StFood>();
    private List<StTrap> mThorns = new List<StTrap>();
    private List<StBulletNew> mNewBullets = new List<StBulletNew>();
    private List<StHuntPlayer> mHuntFoods = new List<StHuntPlayer>();
    private List<StHuntPlayer> mHuntBalls = new List<StHuntPlayer>();
    private List<StSkillInfo> mSkills = new List<StSkillInfo>();
    private short mNextBallId = 1;
    private short mNextFoodId = 1;
    private short mNextBulletId = 1;
    private Random mRandom;

    public BattleRoom(int roomId, int roomType)
    {
        this.roomId = roomId;
        this.roomType = roomType;
        endAt = DateTime.UtcNow.AddSeconds(Seconds);
        // The same food in every room; none under the first ball.
        mRandom = new Random(Size);
        for (int i = 0; i < FoodCount; i++)
        {
            AddFood();
        }
        // A thorn in each quarter of the room.
        for (int i = 0; i < 4; i++)
        {
            mThorns.Add(new StTrap(i + 1, (short)((i % 2 == 0 ? -1 : 1) * Size / 4), (short)((i < 2 ? -1 : 1) * Size / 4), ThornRadius));
        }
    }

    /// <summary>The role's place in the room: a player (with its first ball in the middle), or its spectator record.</summary>
    public RoomPlayer Add(StandInRole role)
    {
        RoomPlayer p = PlayerOf(role);
        if (p == null)
        {
            p = new RoomPlayer(role);
            players.Add(p);
            gone.RemoveAll(g => g.role == role);
            Start(p, StartRadius);
        }
        return p;
    }

    public RoomPlayer Watch(StandInRole role, RoomPlayer watched)
    {
        RoomPlayer w = new RoomPlayer(role);
        w.watched = watched;
        watchers.Add(w);
        return w;
    }

    /// <summary>A fresh ball in the middle of the room.</summary>
    public void Start(RoomPlayer p, short radius)
    {
        p.dead = false;
        p.balls.Clear();
        p.balls.Add(new StChangeBall(mNextBallId++, 0, 0, radius));
        p.weightMax = Math.Max(p.weightMax, p.Weight());
    }

    public RoomPlayer PlayerOf(StandInRole role)
    {
        foreach (RoomPlayer p in players)
        {
            if (p.role == role)
            {
                return p;
            }
        }
        return null;
    }

    /// <summary>The player or spectator on this connection.</summary>
    public RoomPlayer ByConn(LobbyConnection conn)
    {
        foreach (RoomPlayer p in players)
        {
            if (p.conn == conn)
            {
                return p;
            }
        }
        foreach (RoomPlayer w in watchers)
        {
            if (w.conn == conn)
            {
                return w;
            }
        }
        return null;
    }

    /// <summary>Everyone on a connection in the room, players and spectators.</summary>
    public List<RoomPlayer> Clients()
    {
        List<RoomPlayer> all = new List<RoomPlayer>();
        foreach (RoomPlayer p in players)
        {
            if (p.conn != null)
            {
                all.Add(p);
            }
        }
        foreach (RoomPlayer w in watchers)
        {
            if (w.conn != null)
            {
                all.Add(w);
            }
        }
        return all;
    }

    public int WatchersOf(RoomPlayer p)
    {
        int count = 0;
        foreach (RoomPlayer w in watchers)
        {
            if (w.watched == p && w.conn != null)
            {
                count++;
            }
        }
        return count;
    }

    /// <summary>The players and their balls; no skill in the solo room (type 0).</summary>
    public GS2CNewUserPush Players()
    {
        List<StPlayer> list = new List<StPlayer>();
        foreach (RoomPlayer p in players)
        {
            List<int> ballIds = new List<int>();
            foreach (StChangeBall ball in p.balls)
            {
                ballIds.Add(ball.id);
            }
            int equipId = roomType == 0 ? -1 : p.role.currentEquipId;
            list.Add(new StPlayer(p.role.roleId, p.role.nickname, ballIds, string.Empty, p.role.country, p.role.addr, string.Empty, equipId, p.role.picId));
        }
        return new GS2CNewUserPush(list, new List<int>(), new List<int>());
    }

    /// <summary>The team room's one team (109), its size the players in it; the ranks name it by TeamKey.</summary>
    public GS2CTeamInfoList Teams()
    {
        List<StGameRankInfo> teams = new List<StGameRankInfo>();
        teams.Add(new StGameRankInfo((short)players.Count, TeamKey));
        return new GS2CTeamInfoList(teams);
    }

    /// <summary>Move asks carry hundredths of a room unit.</summary>
    public void Move(RoomPlayer p, int targetX, int targetY)
    {
        p.targetX = targetX / 100f;
        p.targetY = targetY / 100f;
        p.moving = true;
    }

    /// <summary>
    /// One step: every player's balls move and eat food, then bigger balls eat smaller ones of
    /// other roles. Returns the players who lost their last ball, each with its hunter.
    /// </summary>
    public List<RoomPlayer[]> Step()
    {
        mHuntFoods.Clear();
        mHuntBalls.Clear();
        foreach (RoomPlayer p in players)
        {
            float speed = DateTime.UtcNow < p.skillEndAt ? Speed * 2 : Speed;
            foreach (StChangeBall ball in p.balls)
            {
                if (p.moving)
                {
                    float dx = p.targetX - ball.x;
                    float dy = p.targetY - ball.y;
                    float distance = (float)Math.Sqrt(dx * dx + dy * dy);
                    float step = Math.Min(speed, distance);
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
                        p.eat++;
                        AddFood();
                    }
                }
                if (eaten.Count > 0)
                {
                    mHuntFoods.Add(new StHuntPlayer(ball.id, eaten));
                }
            }
        }
        List<RoomPlayer[]> deaths = new List<RoomPlayer[]>();
        foreach (RoomPlayer hunter in players)
        {
            foreach (StChangeBall ball in hunter.balls)
            {
                List<short> eaten = new List<short>();
                foreach (RoomPlayer prey in players)
                {
                    if (prey == hunter || prey.dead || roomType == (int)ERoomType.tz)
                    {
                        continue;
                    }
                    for (int j = prey.balls.Count - 1; j >= 0; j--)
                    {
                        StChangeBall other = prey.balls[j];
                        if (ball.radius > other.radius * EatRatio && Distance(ball.x, ball.y, other.x, other.y) < ball.radius)
                        {
                            eaten.Add(other.id);
                            ball.radius = (short)Math.Sqrt(ball.radius * ball.radius + other.radius * other.radius);
                            prey.balls.RemoveAt(j);
                            if (prey.balls.Count == 0)
                            {
                                prey.dead = true;
                                prey.deadRadius = other.radius;
                                hunter.kills++;
                                deaths.Add(new RoomPlayer[] { prey, hunter });
                            }
                        }
                    }
                }
                if (eaten.Count > 0)
                {
                    mHuntBalls.Add(new StHuntPlayer(ball.id, eaten));
                }
            }
        }
        foreach (RoomPlayer p in players)
        {
            p.weightMax = Math.Max(p.weightMax, p.Weight());
        }
        return deaths;
    }

    /// <summary>What this client sees of the step: its own (or its watched player's) weight and centre, the room's balls, food and thorns.</summary>
    public GS2CFrameInfoPush Frame(RoomPlayer client)
    {
        RoomPlayer me = client.view;
        List<StNewBall> newBalls = new List<StNewBall>();
        List<StChangeBall> changed = new List<StChangeBall>();
        HashSet<short> present = new HashSet<short>();
        foreach (RoomPlayer p in players)
        {
            foreach (StChangeBall ball in p.balls)
            {
                present.Add(ball.id);
                if (client.seenBalls.Add(ball.id))
                {
                    newBalls.Add(new StNewBall(p.role.roleId, ball.id, ball.x, ball.y, ball.radius));
                }
                else
                {
                    changed.Add(ball);
                }
            }
        }
        List<short> gone = new List<short>();
        foreach (short id in client.seenBalls)
        {
            if (!present.Contains(id))
            {
                gone.Add(id);
            }
        }
        client.seenBalls.ExceptWith(gone);
        List<StFood> foods = new List<StFood>();
        foreach (StFood food in mFoods)
        {
            if (client.seenFoods.Add(food.id))
            {
                foods.Add(food);
            }
        }
        List<StTrap> thorns = new List<StTrap>();
        if (!client.seenThorns)
        {
            client.seenThorns = true;
            thorns.AddRange(mThorns);
        }
        List<RoomPlayer> ranked = new List<RoomPlayer>(players);
        ranked.Sort((a, b) => b.Weight().CompareTo(a.Weight()));
        List<long> ranks = new List<long>();
        if (roomType == (int)ERoomType.tz)
        {
            ranks.Add(TeamKey);
        }
        else
        {
            foreach (RoomPlayer p in ranked)
            {
                ranks.Add(p.role.roleId);
            }
        }
        float[] centre = Centre(me);
        // Team-mates off screen are shown by their direction from this player.
        List<StAngle> teamPos = new List<StAngle>();
        if (roomType == (int)ERoomType.tz)
        {
            foreach (RoomPlayer p in players)
            {
                if (p != me && p.balls.Count > 0)
                {
                    float[] other = Centre(p);
                    teamPos.Add(new StAngle(p.role.roleId, (short)(Math.Atan2(other[1] - centre[1], other[0] - centre[0]) * 180 / Math.PI)));
                }
            }
        }
        return new GS2CFrameInfoPush(newBalls, changed, new List<StBullet>(), foods, new List<StHuntPlayer>(mHuntBalls), new List<StHuntPlayer>(),
            new List<StHuntPlayer>(), new List<StHuntPlayer>(mHuntFoods), thorns, new List<short>(), gone, new List<short>(),
            new List<StSkillInfo>(mSkills), ranks, me.Weight(), teamPos, new List<StBulletNew>(mNewBullets), new List<short>(),
            (short)centre[0], (short)centre[1]);
    }

    /// <summary>After every client's frame: the step's bullets and skills have been told.</summary>
    public void Told()
    {
        mNewBullets.Clear();
        mSkills.Clear();
    }

    /// <summary>Every ball big enough halves its area; the new half lies ahead of it and goes out in the next frame.</summary>
    public List<StChangeBall> Split(RoomPlayer p)
    {
        List<StChangeBall> changed = new List<StChangeBall>();
        int count = p.balls.Count;
        for (int i = 0; i < count && p.balls.Count < MaxBalls; i++)
        {
            StChangeBall ball = p.balls[i];
            if (ball.radius < MinRadius)
            {
                continue;
            }
            ball.radius = (short)(ball.radius / Math.Sqrt(2));
            float[] dir = Direction(p, ball);
            StChangeBall half = new StChangeBall(mNextBallId++, 0, 0, ball.radius);
            Place(half, ball.x + dir[0] * ball.radius * 2, ball.y + dir[1] * ball.radius * 2);
            p.balls.Add(half);
            changed.Add(ball);
        }
        return changed;
    }

    /// <summary>Every ball big enough gives up a bullet's weight; the bullet lies ahead of it and goes out in the next frame.</summary>
    public List<StChangeBall> Shot(RoomPlayer p)
    {
        List<StChangeBall> changed = new List<StChangeBall>();
        foreach (StChangeBall ball in p.balls)
        {
            if (ball.radius < MinRadius)
            {
                continue;
            }
            ball.radius = (short)Math.Sqrt(ball.radius * ball.radius - BulletArea);
            float[] dir = Direction(p, ball);
            mNewBullets.Add(new StBulletNew(mNextBulletId++, BulletIcon, Clamp(ball.x + dir[0] * (ball.radius + 20)), Clamp(ball.y + dir[1] * (ball.radius + 20))));
            changed.Add(ball);
        }
        return changed;
    }

    /// <summary>The equip's skill: speed for SkillSeconds, its sign on each ball; false while it cools down.</summary>
    public bool Skill(RoomPlayer p)
    {
        if (roomType == 0 || p.dead || DateTime.UtcNow < p.skillReadyAt)
        {
            return false;
        }
        p.skillEndAt = DateTime.UtcNow.AddSeconds(SkillSeconds);
        p.skillReadyAt = DateTime.UtcNow.AddSeconds(SkillCd);
        foreach (StChangeBall ball in p.balls)
        {
            mSkills.Add(new StSkillInfo(ball.id, p.role.currentEquipId, 1));
        }
        return true;
    }

    /// <summary>The result for p: every player of the room, there or gone, ranked by max weight; exp and coin one per food eaten.</summary>
    public GS2CGameEnd Result(RoomPlayer p)
    {
        List<RoomPlayer> ranked = new List<RoomPlayer>(players);
        ranked.AddRange(gone);
        ranked.Sort((a, b) => b.weightMax.CompareTo(a.weightMax));
        List<StBattleEndInfo> ranks = new List<StBattleEndInfo>();
        List<int> sex = new List<int>();
        List<string> cosDiyPics = new List<string>();
        StBattleEndInfo mine = null;
        for (int i = 0; i < ranked.Count; i++)
        {
            RoomPlayer r = ranked[i];
            StBattleEndInfo info = new StBattleEndInfo(i + 1, r.role.roleId, r.role.nickname, r.weightMax, r.kills, r.eat, r.eat, r.role.picId);
            ranks.Add(info);
            sex.Add(r.role.sex);
            cosDiyPics.Add(r.role.cosDiyPicId);
            if (r == p)
            {
                mine = info;
            }
        }
        return new GS2CGameEnd(ranks, mine, sex, new List<string>(), p.role.sex, string.Empty, p.role.cosDiyPicId, cosDiyPics);
    }

    /// <summary>
    /// The expert room's result (1200) for p: seconds played, kills, its place by max weight, exp
    /// and coin one per food eaten; type 0 when the time is over or it quit, 1 when it was eaten
    /// with no life left.
    /// </summary>
    public GS2CVHModeReward VHResult(RoomPlayer p)
    {
        int time = Seconds - (int)Math.Max(0, (endAt - DateTime.UtcNow).TotalSeconds);
        int rank = 1;
        foreach (RoomPlayer other in players)
        {
            if (other.weightMax > p.weightMax)
            {
                rank++;
            }
        }
        return new GS2CVHModeReward(new List<StMagicBoxInfo>(), time, p.kills, rank, p.eat, p.eat, p.dead && p.lives <= 0 ? 1 : 0);
    }

    /// <summary>Seconds left to play.</summary>
    public int left
    {
        get { return (int)Math.Max(0, (endAt - DateTime.UtcNow).TotalSeconds); }
    }

    private void AddFood()
    {
        StFood food = new StFood(mNextFoodId++, (short)mRandom.Next(-Size / 2 + 50, Size / 2 - 50), (short)mRandom.Next(-Size / 2 + 50, Size / 2 - 50));
        mFoods.Add(food);
    }

    private static float[] Centre(RoomPlayer p)
    {
        float sumX = 0;
        float sumY = 0;
        foreach (StChangeBall ball in p.balls)
        {
            sumX += ball.x;
            sumY += ball.y;
        }
        return p.balls.Count == 0 ? new float[] { 0, 0 } : new float[] { sumX / p.balls.Count, sumY / p.balls.Count };
    }

    // Toward the Move target, or to the right before any Move.
    private static float[] Direction(RoomPlayer p, StChangeBall ball)
    {
        float dx = p.targetX - ball.x;
        float dy = p.targetY - ball.y;
        float distance = (float)Math.Sqrt(dx * dx + dy * dy);
        if (!p.moving || distance == 0)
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
