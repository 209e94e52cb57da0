// Stand-in for the host's LocalSave: the player's local data (login, settings, cache, downloaded bundle hashes),
// kept as JSON in <persistentDataPath>/LocalSave.json.
using System;
using System.Collections.Generic;
using System.IO;
using System.Text.Json;
using System.Threading.Tasks;
using UnityEngine;

public class LocalSave
{
	public class User
	{
		public string m_UserName = "";
		public string m_Password = "";
		public int m_iDefaultGatewayID;
	}

	public class UserSetting
	{
		public int m_iMusic = 100;
		public int m_iSound = 100;
		public int m_iDefaultOwnerSkillSort;
		public int m_iDefaultResoleveQuality;
	}

	public class UserCache
	{
		public List<int> m_kSelectedCharacterId = new List<int>();
	}

	public class SaveData
	{
		public User m_kUser = new User();
		public UserSetting m_kUserSetting = new UserSetting();
		public UserCache m_kUserCache = new UserCache();
		public List<int> m_kLocalAssetBundleHash = new List<int>();
	}

	public const string FileName = "LocalSave.json";
	private static readonly JsonSerializerOptions s_kOptions = new JsonSerializerOptions { IncludeFields = true, WriteIndented = true };

	public static LocalSave Instance { get; } = new LocalSave();

	public SaveData m_kSaveData = new SaveData();

	private readonly object m_kLock = new object();
	private long m_iSaveSeq, m_iWrittenSeq;

	public static string FilePath => Path.Combine(Application.persistentDataPath, FileName);

	public void Start()
	{
		try
		{
			if (File.Exists(FilePath))
				m_kSaveData = JsonSerializer.Deserialize<SaveData>(File.ReadAllText(FilePath), s_kOptions) ?? new SaveData();
		}
		catch (Exception e)
		{
			Debug.LogError("LocalSave: cannot read " + FilePath + ": " + e.Message);
			m_kSaveData = new SaveData();
		}
	}

	/// <summary>Writes the data now (on quit).</summary>
	public void End()
	{
		Write(Snapshot());
	}

	/// <summary>Takes a copy of the data here and writes it on a background thread.</summary>
	public void DoThreadSave()
	{
		var snapshot = Snapshot();
		Task.Run(() => Write(snapshot));
	}

	private (long, string) Snapshot()
	{
		lock (m_kLock)
			return (++m_iSaveSeq, JsonSerializer.Serialize(m_kSaveData, s_kOptions));
	}

	// A write older than one already on disk is dropped.
	private void Write((long seq, string json) snapshot)
	{
		lock (m_kLock)
		{
			if (snapshot.seq <= m_iWrittenSeq)
				return;
			try
			{
				Directory.CreateDirectory(Application.persistentDataPath);
				File.WriteAllText(FilePath, snapshot.json);
				m_iWrittenSeq = snapshot.seq;
			}
			catch (Exception e)
			{
				Debug.LogError("LocalSave: cannot write " + FilePath + ": " + e.Message);
			}
		}
	}
}
