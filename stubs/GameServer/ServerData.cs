// Stand-in for the game's servers (login gateway + game gateway): the accounts and roles they keep,
// held in memory only.
using System.Collections.Generic;
using Common;
using Protocol;

public class Account
{
	public string m_kUserName;
	public string m_kPassword;
	public Role m_kRole;
}

public class Role
{
	public long m_iRoleID;
	public string m_kRoleName = "";
	public int m_iSeed;
	/// <summary>Issued by reply 209, checked by ReqLogin 8 and ReqReConnect 1203.</summary>
	public long m_iSessionID;
	/// <summary>The game-gateway connection the role is logged in on, or null.</summary>
	public Session m_kSession;
	public long m_iFightLogicID;
	public int m_iMatchingBattleID;
	public ST_ROLE_DETAILED_DATA m_kDetailedData;

	/// <summary>True until ReqCreatorRole 1137 has given the role a character.</summary>
	public bool IsCreatorRole => m_kDetailedData.CharacterID == 0;

	/// <summary>The server's twin of the client's UserAsset over m_kDetailedData (built at each 1140), so the
	/// project's helpers apply each change here as the client applies it.</summary>
	public UserAsset m_kUserAsset;

	/// <summary>
	/// Does what the client does on NotifyRoleAsset 1140 once it is sent: indexes the role data, seeds the
	/// user random with the Seed sent (the draws and resolves take from it in the same order on both
	/// sides), and counts today's login.
	/// </summary>
	public void InitUserAsset()
	{
		m_kUserAsset = new UserAsset { m_iRoleID = m_iRoleID, m_kRoleName = m_kRoleName };
		m_kUserAsset.Init(m_kDetailedData);
		m_kUserAsset.m_kRandomSeed = new System.Random(m_iSeed);
		AchievementHelper.InitTypeDict();
		LotterySkillPool.InitSkillQualityDict();
		m_kUserAsset.CheckLoginDataList();
	}
}

public class ServerData
{
	public static readonly ServerData Instance = new ServerData();

	public readonly Dictionary<string, Account> m_kAccountDict = new Dictionary<string, Account>();
	public readonly Dictionary<long, Role> m_kRoleDict = new Dictionary<long, Role>();
	/// <summary>The records of the fights run, by FightLogicID (answered to ReqFightRecord 1179).</summary>
	public readonly Dictionary<long, DB_FIGHT_RECORD_INFO> m_kFightRecordDict = new Dictionary<long, DB_FIGHT_RECORD_INFO>();

	// Player role ids start at 9999999 and up: the client builds a fight role below that as an NPC.
	private long m_iNextRoleID = 10000000;
	/// <summary>The server's draws (session ids, seeds, a fight's NPCs); the server's --seed fixes them.</summary>
	public System.Random m_kRandom = new System.Random();

	public Account CreateAccount(string kUserName, string kPassword)
	{
		Role kRole = new Role { m_iRoleID = m_iNextRoleID++, m_kDetailedData = NewDetailedData() };
		Account kAccount = new Account { m_kUserName = kUserName, m_kPassword = kPassword, m_kRole = kRole };
		m_kAccountDict.Add(kUserName, kAccount);
		m_kRoleDict.Add(kRole.m_iRoleID, kRole);
		return kAccount;
	}

	public long NewSessionID()
	{
		return ((long)m_kRandom.Next(1, int.MaxValue) << 31) | (uint)m_kRandom.Next();
	}

	public int NewSeed()
	{
		return m_kRandom.Next(1, int.MaxValue);
	}

	/// <summary>
	/// A new role's profile: level 1, starting gold, diamonds and skill pieces, no skills, no guide
	/// done, and the settings and career records the client reads without a null check.
	/// </summary>
	private static ST_ROLE_DETAILED_DATA NewDetailedData()
	{
		ST_ROLE_DETAILED_DATA kData = new ST_ROLE_DETAILED_DATA
		{
			Level = 1,
			ScoreRaceEloScroe = 1000,
			UserSetting = new ST_USER_SETTING { AutoResolveLotterySkill = (int)FIGHT_SKILL_QUALITY.Gray },
			CareerInfo = new ST_CAREER_INFO(),
		};
		kData.AssetItemList.Add(new ST_ROLE_ASSET_ITEM { ConfigID = 101, ItemCount = 5000 });
		kData.AssetItemList.Add(new ST_ROLE_ASSET_ITEM { ConfigID = 102, ItemCount = 100 });
		kData.AssetItemList.Add(new ST_ROLE_ASSET_ITEM { ConfigID = 103, ItemCount = 0 });
		return kData;
	}
}
