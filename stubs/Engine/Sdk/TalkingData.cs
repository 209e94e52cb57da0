// Stand-in for the TalkingData game-analytics SDK (TalkingDataGA, TDGAAccount): it logs each call and sends nothing.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// SetAccount returns a per-account object whose setters each log one key=value line tagged with
/// that account id, and OnEvent logs its parameters, treating null as none.
/// </summary>
public enum AccountType { TD_ACCOUNT_TYPE_ANONYMOUS = 0, TD_ACCOUNT_TYPE_REGISTERED = 1, TD_ACCOUNT_TYPE_GUEST = 2 }

public enum Gender { TD_GENDER_UNKNOW = 0, TD_GENDER_MALE = 1, TD_GENDER_FEMALE = 2 }

public static class TalkingDataGA
{
	public static void OnStart(string appId, string channelId) { Debug.Log($"[TalkingData] OnStart {appId} {channelId}"); }

	public static void OnEnd() { Debug.Log("[TalkingData] OnEnd"); }

	public static void OnEvent(string actionId, Dictionary<string, object> parameters)
	{
		Debug.Log($"[TalkingData] OnEvent {actionId} {string.Join(",", (parameters ?? new Dictionary<string, object>()).Select(kv => kv.Key + "=" + kv.Value))}");
	}
}

public class TDGAAccount
{
	private readonly string m_kAccountId;

	private TDGAAccount(string accountId) { m_kAccountId = accountId; }

	public static TDGAAccount SetAccount(string accountId)
	{
		Debug.Log($"[TalkingData] SetAccount {accountId}");
		return new TDGAAccount(accountId);
	}

	public void SetAccountName(string accountName) { Log("AccountName", accountName); }
	public void SetAccountType(AccountType type) { Log("AccountType", type); }
	public void SetLevel(int level) { Log("Level", level); }
	public void SetAge(int age) { Log("Age", age); }
	public void SetGender(Gender type) { Log("Gender", type); }
	public void SetGameServer(string gameServer) { Log("GameServer", gameServer); }

	private void Log(string key, object value) { Debug.Log($"[TalkingData] {m_kAccountId} {key}={value}"); }
}
