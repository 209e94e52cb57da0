/*
 * Builds a fixed table of 33 rows keyed by integer ID and serves lookups from one lazily created
 * shared instance. The first read of Instance runs the constructor, which fills m_kAllObject with
 * one Config_SkillGroup_Object per row, each made from a nine-element object array. Get then looks
 * rows up by key and returns null for unknown IDs. Every row is written out in the constructor and
 * nothing loads rows from elsewhere, so changing the data means editing that code.
 */
using System.Collections.Generic;
public class Config_SkillGroup {
	/// <summary>
	/// Stays null until Instance is first read, and nothing in the class resets it. Callers going
	/// through Instance therefore share one table that is built only once.
	/// </summary>
	static Config_SkillGroup m_kInstance = null;

	public static Config_SkillGroup Instance {
		get {
			// The ?? assignment creates and stores a new object only while the field is null.
			// Every later read returns that same object and its dictionary.
			return m_kInstance ?? (m_kInstance = new Config_SkillGroup ());
		}
	}

	/// <summary>
	/// readonly fixes only the reference; because the field is public, any caller can still add or
	/// remove entries, and such changes are seen by every user of Instance.
	/// </summary>
	public readonly Dictionary<int, Config_SkillGroup_Object> m_kAllObject = new Dictionary<int, Config_SkillGroup_Object> ();

	/// <summary>
	/// Each Add passes the key and an array laid out as key, list, number, followed by the same
	/// list-and-number pair three more times; in every row here the four pairs are identical. The
	/// array's first element always equals the dictionary key. Dictionary.Add throws
	/// ArgumentException on a repeated key, so a duplicated row would make construction, and thus
	/// the first Instance read, fail.
	/// </summary>
	public Config_SkillGroup () {
		// The number after each list is 100 in this row and rises by one per row in the order
		// written, reaching 132 for key 1000000. The list pairs the row's own key with 6002, as in
		// every row up to key 6001.
		m_kAllObject.Add (1001, new Config_SkillGroup_Object (new object[] {1001,new List<int>(){1001,6002},100,new List<int>(){1001,6002},100,new List<int>(){1001,6002},100,new List<int>(){1001,6002},100}));
		m_kAllObject.Add (1002, new Config_SkillGroup_Object (new object[] {1002,new List<int>(){1002,6002},101,new List<int>(){1002,6002},101,new List<int>(){1002,6002},101,new List<int>(){1002,6002},101}));
		m_kAllObject.Add (1003, new Config_SkillGroup_Object (new object[] {1003,new List<int>(){1003,6002},102,new List<int>(){1003,6002},102,new List<int>(){1003,6002},102,new List<int>(){1003,6002},102}));
		m_kAllObject.Add (1004, new Config_SkillGroup_Object (new object[] {1004,new List<int>(){1004,6002},103,new List<int>(){1004,6002},103,new List<int>(){1004,6002},103,new List<int>(){1004,6002},103}));
		m_kAllObject.Add (1005, new Config_SkillGroup_Object (new object[] {1005,new List<int>(){1005,6002},104,new List<int>(){1005,6002},104,new List<int>(){1005,6002},104,new List<int>(){1005,6002},104}));
		m_kAllObject.Add (1006, new Config_SkillGroup_Object (new object[] {1006,new List<int>(){1006,6002},105,new List<int>(){1006,6002},105,new List<int>(){1006,6002},105,new List<int>(){1006,6002},105}));
		m_kAllObject.Add (2001, new Config_SkillGroup_Object (new object[] {2001,new List<int>(){2001,6002},106,new List<int>(){2001,6002},106,new List<int>(){2001,6002},106,new List<int>(){2001,6002},106}));
		m_kAllObject.Add (2002, new Config_SkillGroup_Object (new object[] {2002,new List<int>(){2002,6002},107,new List<int>(){2002,6002},107,new List<int>(){2002,6002},107,new List<int>(){2002,6002},107}));
		m_kAllObject.Add (2003, new Config_SkillGroup_Object (new object[] {2003,new List<int>(){2003,6002},108,new List<int>(){2003,6002},108,new List<int>(){2003,6002},108,new List<int>(){2003,6002},108}));
		m_kAllObject.Add (2004, new Config_SkillGroup_Object (new object[] {2004,new List<int>(){2004,6002},109,new List<int>(){2004,6002},109,new List<int>(){2004,6002},109,new List<int>(){2004,6002},109}));
		m_kAllObject.Add (2005, new Config_SkillGroup_Object (new object[] {2005,new List<int>(){2005,6002},110,new List<int>(){2005,6002},110,new List<int>(){2005,6002},110,new List<int>(){2005,6002},110}));
		m_kAllObject.Add (2006, new Config_SkillGroup_Object (new object[] {2006,new List<int>(){2006,6002},111,new List<int>(){2006,6002},111,new List<int>(){2006,6002},111,new List<int>(){2006,6002},111}));
		m_kAllObject.Add (3001, new Config_SkillGroup_Object (new object[] {3001,new List<int>(){3001,6002},112,new List<int>(){3001,6002},112,new List<int>(){3001,6002},112,new List<int>(){3001,6002},112}));
		m_kAllObject.Add (3002, new Config_SkillGroup_Object (new object[] {3002,new List<int>(){3002,6002},113,new List<int>(){3002,6002},113,new List<int>(){3002,6002},113,new List<int>(){3002,6002},113}));
		m_kAllObject.Add (3003, new Config_SkillGroup_Object (new object[] {3003,new List<int>(){3003,6002},114,new List<int>(){3003,6002},114,new List<int>(){3003,6002},114,new List<int>(){3003,6002},114}));
		m_kAllObject.Add (3004, new Config_SkillGroup_Object (new object[] {3004,new List<int>(){3004,6002},115,new List<int>(){3004,6002},115,new List<int>(){3004,6002},115,new List<int>(){3004,6002},115}));
		m_kAllObject.Add (3005, new Config_SkillGroup_Object (new object[] {3005,new List<int>(){3005,6002},116,new List<int>(){3005,6002},116,new List<int>(){3005,6002},116,new List<int>(){3005,6002},116}));
		m_kAllObject.Add (3006, new Config_SkillGroup_Object (new object[] {3006,new List<int>(){3006,6002},117,new List<int>(){3006,6002},117,new List<int>(){3006,6002},117,new List<int>(){3006,6002},117}));
		m_kAllObject.Add (4001, new Config_SkillGroup_Object (new object[] {4001,new List<int>(){4001,6002},118,new List<int>(){4001,6002},118,new List<int>(){4001,6002},118,new List<int>(){4001,6002},118}));
		m_kAllObject.Add (4002, new Config_SkillGroup_Object (new object[] {4002,new List<int>(){4002,6002},119,new List<int>(){4002,6002},119,new List<int>(){4002,6002},119,new List<int>(){4002,6002},119}));
		m_kAllObject.Add (4003, new Config_SkillGroup_Object (new object[] {4003,new List<int>(){4003,6002},120,new List<int>(){4003,6002},120,new List<int>(){4003,6002},120,new List<int>(){4003,6002},120}));
		m_kAllObject.Add (4004, new Config_SkillGroup_Object (new object[] {4004,new List<int>(){4004,6002},121,new List<int>(){4004,6002},121,new List<int>(){4004,6002},121,new List<int>(){4004,6002},121}));
		m_kAllObject.Add (4005, new Config_SkillGroup_Object (new object[] {4005,new List<int>(){4005,6002},122,new List<int>(){4005,6002},122,new List<int>(){4005,6002},122,new List<int>(){4005,6002},122}));
		m_kAllObject.Add (4006, new Config_SkillGroup_Object (new object[] {4006,new List<int>(){4006,6002},123,new List<int>(){4006,6002},123,new List<int>(){4006,6002},123,new List<int>(){4006,6002},123}));
		m_kAllObject.Add (5001, new Config_SkillGroup_Object (new object[] {5001,new List<int>(){5001,6002},124,new List<int>(){5001,6002},124,new List<int>(){5001,6002},124,new List<int>(){5001,6002},124}));
		m_kAllObject.Add (5002, new Config_SkillGroup_Object (new object[] {5002,new List<int>(){5002,6002},125,new List<int>(){5002,6002},125,new List<int>(){5002,6002},125,new List<int>(){5002,6002},125}));
		m_kAllObject.Add (5003, new Config_SkillGroup_Object (new object[] {5003,new List<int>(){5003,6002},126,new List<int>(){5003,6002},126,new List<int>(){5003,6002},126,new List<int>(){5003,6002},126}));
		m_kAllObject.Add (5004, new Config_SkillGroup_Object (new object[] {5004,new List<int>(){5004,6002},127,new List<int>(){5004,6002},127,new List<int>(){5004,6002},127,new List<int>(){5004,6002},127}));
		m_kAllObject.Add (5005, new Config_SkillGroup_Object (new object[] {5005,new List<int>(){5005,6002},128,new List<int>(){5005,6002},128,new List<int>(){5005,6002},128,new List<int>(){5005,6002},128}));
		m_kAllObject.Add (5006, new Config_SkillGroup_Object (new object[] {5006,new List<int>(){5006,6002},129,new List<int>(){5006,6002},129,new List<int>(){5006,6002},129,new List<int>(){5006,6002},129}));
		m_kAllObject.Add (6001, new Config_SkillGroup_Object (new object[] {6001,new List<int>(){6001,6002},130,new List<int>(){6001,6002},130,new List<int>(){6001,6002},130,new List<int>(){6001,6002},130}));
		// Unlike the rows keyed 1001 to 6001, whose lists pair the key with 6002, this row pairs
		// its key with 6001.
		m_kAllObject.Add (6002, new Config_SkillGroup_Object (new object[] {6002,new List<int>(){6002,6001},131,new List<int>(){6002,6001},131,new List<int>(){6002,6001},131,new List<int>(){6002,6001},131}));
		// This is the only key outside the 1001 to 6002 range; its list pairs it with 1001 instead
		// of 6002.
		m_kAllObject.Add (1000000, new Config_SkillGroup_Object (new object[] {1000000,new List<int>(){1000000,1001},132,new List<int>(){1000000,1001},132,new List<int>(){1000000,1001},132,new List<int>(){1000000,1001},132}));
		
		
	}
	/// <summary>
	/// Returns the row stored under kID, or null when no row has that key, without throwing for a
	/// missing key. Callers must check for null: for example, Get(7001) returns null because no row
	/// with that key is added.
	/// </summary>
	public Config_SkillGroup_Object Get (int kID){
		Config_SkillGroup_Object k = null;
		// TryGetValue does a single hash lookup and, on a hit, sets k to the stored row, which is
		// returned below.
		if (!m_kAllObject.TryGetValue (kID, out k)) {
		
			return null;
		}
		return k;
	}
}
