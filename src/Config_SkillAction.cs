/*
 * Keeps a fixed table of 117 Config_SkillAction_Object records in code, keyed by integer id, and
 * hands them out by id. One shared instance is created lazily through Instance. Creating it runs
 * the field initializer, which builds every record by passing a 15-element object array to the
 * Config_SkillAction_Object constructor. Get then looks an id up in that dictionary and returns
 * null when the id is absent. This class reads no outside data and never changes the table after
 * construction, so what each id maps to is set entirely by the literals in the initializer.
 */
using System.Collections.Generic;

/// <summary>
/// No constructor is declared, so the compiler supplies a public parameterless one. Any code that
/// writes new Config_SkillAction() therefore builds a separate instance with its own freshly
/// populated dictionary, apart from the one returned by Instance. Each instance pays the full cost
/// of constructing all 117 records.
/// </summary>
public class Config_SkillAction
{
    /// <summary>
    /// Static, so one slot is shared by the whole type. It stays null until the first read of
    /// Instance fills it. It is private and only the Instance getter reads or writes it.
    /// </summary>
    private static Config_SkillAction m_kInstance = null;
    /// <summary>
    /// This is the access point the rest of the program can use to reach the shared table. The
    /// first call constructs the instance, and with it the whole dictionary. Every later call
    /// returns that same object, so lookups made through Instance all see one table.
    /// </summary>
    public static Config_SkillAction Instance
    {
        get
        {
            // The ?? operator returns the stored instance when it is non-null. Otherwise it
            // evaluates the assignment, whose value is the new object, so that object is both
            // cached and returned in one expression. If construction throws, for example because
            // the initializer hits a duplicate key, the assignment never happens and m_kInstance
            // stays null. Each later access then retries the construction and throws again.
            return m_kInstance ?? (m_kInstance = new Config_SkillAction());
        }
    }

    /// <summary>
    /// The collection initializer calls Add once per row, in the order written. Adding a row whose
    /// key is already present makes Add throw ArgumentException while the instance is being
    /// constructed. Each row's key must also match the first element of its array, as it does in
    /// every row here. Each array holds twelve boxed ints followed by three slots that are either
    /// null or a List&lt;int&gt;. Parentheses around values such as (10031) or (null) do not change
    /// them. Rows come in groups of three consecutive ids. Apart from the id, 10011, 10012 and
    /// 10013 differ only in the tenth element: 800, 3000 and 6000. Every row builds its own List
    /// objects, even where contents repeat, so 10031, 10032 and 10033 each create a separate
    /// {10031, 10032}. readonly fixes only the reference. Because the field is public, any holder
    /// of the instance can add, remove or replace entries, and Get will reflect those changes.
    /// </summary>
    public readonly Dictionary<int,Config_SkillAction_Object> m_kAllObject = new Dictionary<int, Config_SkillAction_Object>()
    {
		{ 10011, new Config_SkillAction_Object(new object[]{ 10011, 2, 3000, 0, 2, 7, 1, 4, 4, 800, 0, 0, null, null, (null)}) },
		{ 10012, new Config_SkillAction_Object(new object[]{ 10012, 2, 3000, 0, 2, 7, 1, 4, 4, 3000, 0, 0, null, null, (null)}) },
		{ 10013, new Config_SkillAction_Object(new object[]{ 10013, 2, 3000, 0, 2, 7, 1, 4, 4, 6000, 0, 0, null, null, (null)}) },
		{ 10021, new Config_SkillAction_Object(new object[]{ 10021, 2, 4000, 1, 2, 8, 2, 9, 1, 2500, 0, 0, null, null, (null)}) },
		{ 10022, new Config_SkillAction_Object(new object[]{ 10022, 2, 4000, 1, 2, 8, 2, 9, 1, 10000, 0, 0, null, null, (null)}) },
		{ 10023, new Config_SkillAction_Object(new object[]{ 10023, 2, 4000, 1, 2, 8, 2, 9, 1, 20000, 0, 0, null, null, (null)}) },
		{ 10031, new Config_SkillAction_Object(new object[]{ (10031), 2, 2500, (1), 2, 7, (2), 7, (1), (0), (0), (0), (null), new System.Collections.Generic.List<System.Int32>{ 10031, 10032 },  null}) },
		{ 10032, new Config_SkillAction_Object(new object[]{ (10032), 2, 3500, (1), 2, 7, (2), 7, (1), (0), (0), (0), (null), new System.Collections.Generic.List<System.Int32>{ 10031, 10032 },  null}) },
		{ 10033, new Config_SkillAction_Object(new object[]{ (10033), 2, 5000, (1), 2, 7, (2), 7, (1), (0), (0), (0), (null), new System.Collections.Generic.List<System.Int32>{ 10031, 10032 },  null}) },
		{ 10041, new Config_SkillAction_Object(new object[]{ 10041, 2, 4000, 0, 2, 6, 2, 4, 1, 1400, 1400, 0, null, null, (null)}) },
		{ 10042, new Config_SkillAction_Object(new object[]{ 10042, 2, 4000, 0, 2, 6, 2, 4, 1, 5200, 5200, 0, null, null, (null)}) },
		{ 10043, new Config_SkillAction_Object(new object[]{ 10043, 2, 4000, 0, 2, 6, 2, 4, 1, 10400, 10400, 0, null, null, (null)}) },
		{ 10051, new Config_SkillAction_Object(new object[]{ (10051), 2, 4000, (1), 2, 7, (2), 7, (1), (1000), (0), (0), (null), new System.Collections.Generic.List<System.Int32>{ 10051 },  null}) },
		{ 10052, new Config_SkillAction_Object(new object[]{ (10052), 2, 4000, (1), 2, 7, (2), 7, (1), (4000), (0), (0), (null), new System.Collections.Generic.List<System.Int32>{ 10051 },  null}) },
		{ 10053, new Config_SkillAction_Object(new object[]{ (10053), 2, 4000, (1), 2, 7, (2), 7, (1), (8000), (0), (0), (null), new System.Collections.Generic.List<System.Int32>{ 10051 },  null}) },
		{ 10061, new Config_SkillAction_Object(new object[]{ (10061), 2, 4000, (1), 2, 8, (2), 9, (1), (1200), (0), (0), (null), new System.Collections.Generic.List<System.Int32>{ 10061 },  null}) },
		{ 10062, new Config_SkillAction_Object(new object[]{ (10062), 2, 4000, (1), 2, 8, (2), 9, (1), (4700), (0), (0), (null), new System.Collections.Generic.List<System.Int32>{ 10062 },  null}) },
		{ 10063, new Config_SkillAction_Object(new object[]{ (10063), 2, 4000, (1), 2, 8, (2), 9, (1), (9400), (0), (0), (null), new System.Collections.Generic.List<System.Int32>{ 10063 },  null}) },
		{ 20011, new Config_SkillAction_Object(new object[]{ 20011, 1, 10000, 0, 1, 7, 2, 7, 0, 0, 0, 0, null, null, new System.Collections.Generic.List<System.Int32>{ 20011 }}) },
		{ 20012, new Config_SkillAction_Object(new object[]{ 20012, 1, 10000, 0, 1, 7, 2, 7, 0, 0, 0, 0, null, null, new System.Collections.Generic.List<System.Int32>{ 20012 }}) },
		{ 20013, new Config_SkillAction_Object(new object[]{ 20013, 1, 10000, 0, 1, 7, 2, 7, 0, 0, 0, 0, null, null, new System.Collections.Generic.List<System.Int32>{ 20013 }}) },
		{ 20021, new Config_SkillAction_Object(new object[]{ 20021, 3, 3500, 0, 2, 8, 1, 5, 5, 0, 1000, 0, null, null, (null)}) },
		{ 20022, new Config_SkillAction_Object(new object[]{ 20022, 3, 3500, 0, 2, 8, 1, 5, 5, 0, 4400, 0, null, null, (null)}) },
		{ 20023, new Config_SkillAction_Object(new object[]{ 20023, 3, 3500, 0, 2, 8, 1, 5, 5, 0, 8800, 0, null, null, (null)}) },
		{ 20031, new Config_SkillAction_Object(new object[]{ (20031), 1, 10000, 0, 1, 2, 2, 4, 0, (0), (0), (0), (null), new System.Collections.Generic.List<System.Int32>{ 20031, 20032 },  null}) },
		{ 20032, new Config_SkillAction_Object(new object[]{ (20032), 1, 10000, 0, 1, 2, 2, 4, 0, (0), (0), (0), (null), new System.Collections.Generic.List<System.Int32>{ 20031, 20033 },  null}) },
		{ 20033, new Config_SkillAction_Object(new object[]{ (20033), 1, 10000, 0, 1, 2, 2, 4, 0, (0), (0), (0), (null), new System.Collections.Generic.List<System.Int32>{ 20031, 20034 },  null}) },
		{ 20041, new Config_SkillAction_Object(new object[]{ (20041), 3, 4000, (0), 2, (2), (2), 4, (1), (4600), (0), (0), (null), new System.Collections.Generic.List<System.Int32>{ 20041 },  null}) },
		{ 20042, new Config_SkillAction_Object(new object[]{ (20042), 3, 4000, (0), 2, (2), (2), 4, (1), (18400), (0), (0), (null), new System.Collections.Generic.List<System.Int32>{ 20041 },  null}) },
		{ 20043, new Config_SkillAction_Object(new object[]{ (20043), 3, 4000, (0), 2, (2), (2), 4, (1), (36800), (0), (0), (null), new System.Collections.Generic.List<System.Int32>{ 20041 },  null}) },
		{ 20051, new Config_SkillAction_Object(new object[]{ (20051), 3, 5000, (0), 2, (2), (2), 4, (1), (0), (4200), (0), (null), new System.Collections.Generic.List<System.Int32>{ 20051 },  null}) },
		{ 20052, new Config_SkillAction_Object(new object[]{ (20052), 3, 5000, (0), 2, (2), (2), 4, (1), (0), (16700), (0), (null), new System.Collections.Generic.List<System.Int32>{ 20052 },  null}) },
		{ 20053, new Config_SkillAction_Object(new object[]{ (20053), 3, 5000, (0), 2, (2), (2), 4, (1), (0), (33400), (0), (null), new System.Collections.Generic.List<System.Int32>{ 20053 },  null}) },
		{ 20061, new Config_SkillAction_Object(new object[]{ (20061), 1, 10000, 0, 1, 1, (0), 1, (0), (0), (0), (0), (null), new System.Collections.Generic.List<System.Int32>{ 20061, 20062, 20063, 20064, 20067 },  null}) },
		{ 20062, new Config_SkillAction_Object(new object[]{ (20062), 1, 10000, 0, 1, 1, (0), 1, (0), (0), (0), (0), (null), new System.Collections.Generic.List<System.Int32>{ 20061, 20062, 20063, 20065, 20068 },  null}) },
		{ 20063, new Config_SkillAction_Object(new object[]{ (20063), 1, 10000, 0, 1, 1, (0), 1, (0), (0), (0), (0), (null), new System.Collections.Generic.List<System.Int32>{ 20061, 20062, 20063, 20066, 20069 },  null}) },
		{ 30011, new Config_SkillAction_Object(new object[]{ 30011, 2, 3000, 1, 2, 4, 2, 7, 1, 4000, 0, 0, null, new System.Collections.Generic.List<System.Int32>{ 30011, 30012 }, null}) },
		{ 30012, new Config_SkillAction_Object(new object[]{ 30012, 2, 3000, 1, 2, 4, 2, 7, 1, 16200, 0, 0, null, new System.Collections.Generic.List<System.Int32>{ 30011, 30012 }, null}) },
		{ 30013, new Config_SkillAction_Object(new object[]{ 30013, 2, 3000, 1, 2, 4, 2, 7, 1, 32300, 0, 0, null, new System.Collections.Generic.List<System.Int32>{ 30011, 30012 }, null}) },
		{ 30021, new Config_SkillAction_Object(new object[]{ 30021, 1, 10000, 0, 1, 2, 2, 4, 0, 0, 0, 0, null, new System.Collections.Generic.List<System.Int32>{ 30021 },  null}) },
		{ 30022, new Config_SkillAction_Object(new object[]{ 30022, 1, 10000, 0, 1, 2, 2, 4, 0, 0, 0, 0, null, new System.Collections.Generic.List<System.Int32>{ 30022 },  null}) },
		{ 30023, new Config_SkillAction_Object(new object[]{ 30023, 1, 10000, 0, 1, 2, 2, 4, 0, 0, 0, 0, null, new System.Collections.Generic.List<System.Int32>{ 30023 },  null}) },
		{ 30031, new Config_SkillAction_Object(new object[]{ (30031), 2, 2000, (1), 2, 7, (2), 7, (0), (0), (0), (0), (null), new System.Collections.Generic.List<System.Int32>{ 30031 },  null}) },
		{ 30032, new Config_SkillAction_Object(new object[]{ (30032), 2, 2500, (1), 2, 7, (2), 7, (0), (0), (0), (0), (null), new System.Collections.Generic.List<System.Int32>{ 30031 },  null}) },
		{ 30033, new Config_SkillAction_Object(new object[]{ (30033), 2, 4000, (1), 2, 7, (2), 7, (0), (0), (0), (0), (null), new System.Collections.Generic.List<System.Int32>{ 30031 },  null}) },
		{ 30041, new Config_SkillAction_Object(new object[]{ 30041, 2, 5000, 1, 2, 8, 1, 7, 7, 0, 500, 100, null, null, null}) },
		{ 30042, new Config_SkillAction_Object(new object[]{ 30042, 2, 5000, 1, 2, 8, 1, 7, 7, 0, 2100, 500, null, null, null}) },
		{ 30043, new Config_SkillAction_Object(new object[]{ 30043, 2, 5000, 1, 2, 8, 1, 7, 7, 0, 4200, 1000, null, null, null}) },
		{ 30051, new Config_SkillAction_Object(new object[]{ 30051, 1, 10000, 0, 1, 2, 2, 4, 0, 0, 0, 0, null, new System.Collections.Generic.List<System.Int32>{ 30051, 30052 },  null}) },
		{ 30052, new Config_SkillAction_Object(new object[]{ 30052, 1, 10000, 0, 1, 2, 2, 4, 0, 0, 0, 0, null, new System.Collections.Generic.List<System.Int32>{ 30053, 30054 },  null}) },
		{ 30053, new Config_SkillAction_Object(new object[]{ 30053, 1, 10000, 0, 1, 2, 2, 4, 0, 0, 0, 0, null, new System.Collections.Generic.List<System.Int32>{ 30055, 30056 },  null}) },
		{ 30061, new Config_SkillAction_Object(new object[]{ (30061), 1, 10000, 0, 1, 2, 2, 4, (0), (0), (0), (0), (null), new System.Collections.Generic.List<System.Int32>{ 30061, 30062 },  null}) },
		{ 30062, new Config_SkillAction_Object(new object[]{ (30062), 1, 10000, 0, 1, 2, 2, 4, (0), (0), (0), (0), (null), new System.Collections.Generic.List<System.Int32>{ 30063, 30064 },  null}) },
		{ 30063, new Config_SkillAction_Object(new object[]{ (30063), 1, 10000, 0, 1, 2, 2, 4, (0), (0), (0), (0), (null), new System.Collections.Generic.List<System.Int32>{ 30065, 30066 },  null}) },
		{ 40011, new Config_SkillAction_Object(new object[]{ 40011, 2, 3000, 1, 2, 6, 2, 4, 1, 2900, 0, 0, null, new System.Collections.Generic.List<System.Int32>{ 40011 }, null}) },
		{ 40012, new Config_SkillAction_Object(new object[]{ 40012, 2, 3000, 1, 2, 6, 2, 4, 1, 11600, 0, 0, null, new System.Collections.Generic.List<System.Int32>{ 40012 }, null}) },
		{ 40013, new Config_SkillAction_Object(new object[]{ 40013, 2, 3000, 1, 2, 6, 2, 4, 1, 23100, 0, 0, null, new System.Collections.Generic.List<System.Int32>{ 40013 }, null}) },
		{ 40021, new Config_SkillAction_Object(new object[]{ 40021, 2, 4000, 0, 2, 6, 2, 4, 1, 0, 3200, 0, null, new System.Collections.Generic.List<System.Int32>{ 40021 }, null}) },
		{ 40022, new Config_SkillAction_Object(new object[]{ 40022, 2, 4000, 0, 2, 6, 2, 4, 1, 0, 12700, 0, null, new System.Collections.Generic.List<System.Int32>{ 40022 }, null}) },
		{ 40023, new Config_SkillAction_Object(new object[]{ 40023, 2, 4000, 0, 2, 6, 2, 4, 1, 0, 25400, 0, null, new System.Collections.Generic.List<System.Int32>{ 40023 }, null}) },
		{ 40031, new Config_SkillAction_Object(new object[]{ (40031), 1, 100, (0), 2, 7, (2), 7, (0), (0), (0), (0), new System.Collections.Generic.List<System.Int32>{ 1 }, new System.Collections.Generic.List<System.Int32>{ 40031 },  null}) },
		{ 40032, new Config_SkillAction_Object(new object[]{ (40032), 1, 3600, (0), 2, 7, (2), 7, (0), (0), (0), (0), new System.Collections.Generic.List<System.Int32>{ 1 }, new System.Collections.Generic.List<System.Int32>{ 40031 },  null}) },
		{ 40033, new Config_SkillAction_Object(new object[]{ (40033), 1, 7200, (0), 2, 7, (2), 7, (0), (0), (0), (0), new System.Collections.Generic.List<System.Int32>{ 1 }, new System.Collections.Generic.List<System.Int32>{ 40031 },  null}) },
		{ 40041, new Config_SkillAction_Object(new object[]{ (40041), 2, 10000, (0), 1, 20, (0), 1, (0), (0), (0), (0), new System.Collections.Generic.List<System.Int32>{ 0, 1 }, new System.Collections.Generic.List<System.Int32>{ 40041, 40042, 40043, 140041, 140044, 140047, 140050 },  null}) },
		{ 40042, new Config_SkillAction_Object(new object[]{ (40042), 2, 10000, (0), 1, 20, (0), 1, (0), (0), (0), (0), new System.Collections.Generic.List<System.Int32>{ 0, 1 }, new System.Collections.Generic.List<System.Int32>{ 40041, 40044, 40045, 140042, 140045, 140048, 140051 },  null}) },
		{ 40043, new Config_SkillAction_Object(new object[]{ (40043), 2, 10000, (0), 1, 20, (0), 1, (0), (0), (0), (0), new System.Collections.Generic.List<System.Int32>{ 0, 1 }, new System.Collections.Generic.List<System.Int32>{ 40041, 40046, 40047, 140043, 140046, 140049, 140052 },  null}) },
		{ 40051, new Config_SkillAction_Object(new object[]{ (40051), 2, 3500, (0), 2, (7), (2), (7), (0), (0), (0), (0), null, new System.Collections.Generic.List<System.Int32>{ 40051, 40052 }, new System.Collections.Generic.List<System.Int32>{ 40051 }}) },
		{ 40052, new Config_SkillAction_Object(new object[]{ (40052), 2, 3500, (0), 2, (7), (2), (7), (0), (0), (0), (0), null, new System.Collections.Generic.List<System.Int32>{ 40053, 40054 }, new System.Collections.Generic.List<System.Int32>{ 40052 }}) },
		{ 40053, new Config_SkillAction_Object(new object[]{ (40053), 2, 3500, (0), 2, (7), (2), (7), (0), (0), (0), (0), null, new System.Collections.Generic.List<System.Int32>{ 40055, 40056 }, new System.Collections.Generic.List<System.Int32>{ 40053 }}) },
		{ 40061, new Config_SkillAction_Object(new object[]{ 40061, 2, 4000, 1, 2, 7, 2, 7, 1, 2400, 0, 0, null, null, new System.Collections.Generic.List<System.Int32>{ 40061 }}) },
		{ 40062, new Config_SkillAction_Object(new object[]{ 40062, 2, 4000, 1, 2, 7, 2, 7, 1, 9300, 0, 0, null, null, new System.Collections.Generic.List<System.Int32>{ 40062 }}) },
		{ 40063, new Config_SkillAction_Object(new object[]{ 40063, 2, 4000, 1, 2, 7, 2, 7, 1, 18600, 0, 0, null, null, new System.Collections.Generic.List<System.Int32>{ 40063 }}) },
		{ 40071, new Config_SkillAction_Object(new object[]{ (40071), 2, 2500, (0), 1, 8, (2), 9, (0), (0), (0), (0), (null), new System.Collections.Generic.List<System.Int32>{ 40071, 40074 },  null}) },
		{ 40072, new Config_SkillAction_Object(new object[]{ (40072), 2, 2500, (0), 1, 8, (2), 9, (0), (0), (0), (0), (null), new System.Collections.Generic.List<System.Int32>{ 40072, 40074 },  null}) },
		{ 40073, new Config_SkillAction_Object(new object[]{ (40073), 2, 2500, (0), 1, 8, (2), 9, (0), (0), (0), (0), (null), new System.Collections.Generic.List<System.Int32>{ 40073, 40074 },  null}) },
		{ 50011, new Config_SkillAction_Object(new object[]{ 50011, 2, 3000, 0, 2, 6, 2, 4, 1, 2400, 0, 0, null, new System.Collections.Generic.List<System.Int32>{ 50011 }, null}) },
		{ 50012, new Config_SkillAction_Object(new object[]{ 50012, 2, 3000, 0, 2, 6, 2, 4, 1, 9500, 0, 0, null, new System.Collections.Generic.List<System.Int32>{ 50012 }, null}) },
		{ 50013, new Config_SkillAction_Object(new object[]{ 50013, 2, 3000, 0, 2, 6, 2, 4, 1, 18800, 0, 0, null, new System.Collections.Generic.List<System.Int32>{ 50013 }, null}) },
		{ 50021, new Config_SkillAction_Object(new object[]{ 50021, 3, 3500, 0, 2, 2, 2, 4, 1, 4200, 0, 0, null, new System.Collections.Generic.List<System.Int32>{ 50021 }, null}) },
		{ 50022, new Config_SkillAction_Object(new object[]{ 50022, 3, 3500, 0, 2, 2, 2, 4, 1, 17100, 0, 0, null, new System.Collections.Generic.List<System.Int32>{ 50021 }, null}) },
		{ 50023, new Config_SkillAction_Object(new object[]{ 50023, 3, 3500, 0, 2, 2, 2, 4, 1, 34200, 0, 0, null, new System.Collections.Generic.List<System.Int32>{ 50021 }, null}) },
		{ 50031, new Config_SkillAction_Object(new object[]{ (50031), 1, 10000, (0), 1, (2), (2), (4), (0), (0), (0), (0), (null), new System.Collections.Generic.List<System.Int32>{ 50031 },  null}) },
		{ 50032, new Config_SkillAction_Object(new object[]{ (50032), 1, 10000, (0), 1, (2), (2), (4), (0), (0), (0), (0), (null), new System.Collections.Generic.List<System.Int32>{ 50032 },  null}) },
		{ 50033, new Config_SkillAction_Object(new object[]{ (50033), 1, 10000, (0), 1, (2), (2), (4), (0), (0), (0), (0), (null), new System.Collections.Generic.List<System.Int32>{ 50033 },  null}) },
		{ 50041, new Config_SkillAction_Object(new object[]{ 50041, 3, 4000, 0, 2, 2, 2, 4, 1, 0, 4800, 0, null, null, null}) },
		{ 50042, new Config_SkillAction_Object(new object[]{ 50042, 3, 4000, 0, 2, 2, 2, 4, 1, 0, 19500, 0, null, null, null}) },
		{ 50043, new Config_SkillAction_Object(new object[]{ 50043, 3, 4000, 0, 2, 2, 2, 4, 1, 0, 39000, 0, null, null, null}) },
		{ 50051, new Config_SkillAction_Object(new object[]{ (50051), 2, 3000, (0), 2, (6), (2), (4), (0), (0), (0), (0), (null), new System.Collections.Generic.List<System.Int32>{ 50051, 50052 }, new System.Collections.Generic.List<System.Int32>{ 50051 }}) },
		{ 50052, new Config_SkillAction_Object(new object[]{ (50052), 2, 3000, (0), 2, (6), (2), (4), (0), (0), (0), (0), (null), new System.Collections.Generic.List<System.Int32>{ 50051, 50052 }, new System.Collections.Generic.List<System.Int32>{ 50052 }}) },
		{ 50053, new Config_SkillAction_Object(new object[]{ (50053), 2, 3000, (0), 2, (6), (2), (4), (0), (0), (0), (0), (null), new System.Collections.Generic.List<System.Int32>{ 50051, 50052 }, new System.Collections.Generic.List<System.Int32>{ 50053 }}) },
		{ 50061, new Config_SkillAction_Object(new object[]{ (50061), 1, 10000, (0), (0), (2), (2), (4), (0), (0), (0), (0), new System.Collections.Generic.List<System.Int32>{ 5 }, new System.Collections.Generic.List<System.Int32>{ 50061, 50064 }, null}) },
		{ 50062, new Config_SkillAction_Object(new object[]{ (50062), 1, 10000, (0), 1, (2), (2), (4), (0), (0), (0), (0), new System.Collections.Generic.List<System.Int32>{ 4 }, new System.Collections.Generic.List<System.Int32>{ 50062, 50065 }, null}) },
		{ 50063, new Config_SkillAction_Object(new object[]{ (50063), 1, 10000, (0), 1, (2), (2), (4), (0), (0), (0), (0), new System.Collections.Generic.List<System.Int32>{ 3 }, new System.Collections.Generic.List<System.Int32>{ 50063, 50066 }, null}) },
		{ 60011, new Config_SkillAction_Object(new object[]{ (60011), 2, 4000, (0), 1, (7), (2), (7), (0), (0), (0), (0), (null), new System.Collections.Generic.List<System.Int32>{ 60011 },  null}) },
		{ 60012, new Config_SkillAction_Object(new object[]{ (60012), 2, 4000, (0), 1, (7), (2), (7), (0), (0), (0), (0), (null), new System.Collections.Generic.List<System.Int32>{ 60012 },  null}) },
		{ 60013, new Config_SkillAction_Object(new object[]{ (60013), 2, 4000, (0), 1, (7), (2), (7), (0), (0), (0), (0), (null), new System.Collections.Generic.List<System.Int32>{ 60013 },  null}) },
		{ 60021, new Config_SkillAction_Object(new object[]{ (60021), 2, 4000, (0), 2, (6), (2), (4), (1), (0), (3900), (0), (null), new System.Collections.Generic.List<System.Int32>{ 60021 },  null}) },
		{ 60022, new Config_SkillAction_Object(new object[]{ (60022), 2, 4000, (0), 2, (6), (2), (4), (1), (0), (15500), (0), (null), new System.Collections.Generic.List<System.Int32>{ 60021 },  null}) },
		{ 60023, new Config_SkillAction_Object(new object[]{ (60023), 2, 4000, (0), 2, (6), (2), (4), (1), (0), (31000), (0), (null), new System.Collections.Generic.List<System.Int32>{ 60021 },  null}) },
		{ 1000011, new Config_SkillAction_Object(new object[]{ 1000011, 1, 10000, 1, 2, 8, 2, 9, 1, 10000000, 10000000, 0, null, null, null}) },
		{ 1000012, new Config_SkillAction_Object(new object[]{ 1000012, 1, 10000, 1, 2, 8, 2, 9, 1, 10000000, 10000000, 0, null, null, null}) },
		{ 1000013, new Config_SkillAction_Object(new object[]{ 1000013, 1, 10000, 1, 2, 8, 2, 9, 1, 10000000, 10000000, 0, null, null, null}) },
		{ 1020011, new Config_SkillAction_Object(new object[]{ 1020011, 3, 5000, 0, 2, 3, 2, 7, 1, 0, 3300, 0, null, null, null}) },
		{ 1020012, new Config_SkillAction_Object(new object[]{ 1020012, 3, 5000, 0, 2, 3, 2, 7, 1, 0, 13200, 0, null, null, null}) },
		{ 1020013, new Config_SkillAction_Object(new object[]{ 1020013, 3, 5000, 0, 2, 3, 2, 7, 1, 0, 26400, 0, null, null, null}) },
		{ 1040051, new Config_SkillAction_Object(new object[]{ 1040051, 1, 10000, 0, 2, 7, 2, 7, 1, 0, 1000, 0, null, null, null}) },
		{ 1040052, new Config_SkillAction_Object(new object[]{ 1040052, 1, 10000, 0, 2, 7, 2, 7, 1, 0, 4000, 0, null, null, null}) },
		{ 1040053, new Config_SkillAction_Object(new object[]{ 1040053, 1, 10000, 0, 2, 7, 2, 7, 1, 0, 8200, 0, null, null, null}) },
		{ 1040061, new Config_SkillAction_Object(new object[]{ 1040061, 1, 600, 0, 2, 7, 2, 7, 1, 2400, 0, 0, null, null, null}) },
		{ 1040062, new Config_SkillAction_Object(new object[]{ 1040062, 1, 2500, 0, 2, 7, 2, 7, 1, 9300, 0, 0, null, null, null}) },
		{ 1040063, new Config_SkillAction_Object(new object[]{ 1040063, 1, 5000, 0, 2, 7, 2, 7, 1, 18600, 0, 0, null, null, null}) },
		{ 1050051, new Config_SkillAction_Object(new object[]{ 1050051, 1, 10000, 0, 2, 6, 2, 4, 0, 0, 3600, 0, null, null, null}) },
		{ 1050052, new Config_SkillAction_Object(new object[]{ 1050052, 1, 10000, 0, 2, 6, 2, 4, 0, 0, 14400, 0, null, null, null}) },
		{ 1050053, new Config_SkillAction_Object(new object[]{ 1050053, 1, 10000, 0, 2, 6, 2, 4, 0, 0, 28800, 0, null, null, null}) },
		{ 10000001, new Config_SkillAction_Object(new object[]{ 10000001, 2, 3000, 0, 2, 7, 1, 4, 4, 800, 0, 0, null, null, null}) },
		{ 10000002, new Config_SkillAction_Object(new object[]{ 10000002, 2, 3000, 0, 2, 7, 1, 4, 4, 3000, 0, 0, null, null, null}) },
		{ 10000003, new Config_SkillAction_Object(new object[]{ 10000003, 2, 3000, 0, 2, 7, 1, 4, 4, 6000, 0, 0, null, null, null}) },
    };

    /// <summary>
    /// Looks up a record by id with a single hash lookup on the dictionary. Example: Get(20042)
    /// returns the object built from the array beginning 20042, 3, 4000. Get(20044) returns null
    /// because no row uses that key. Ids of 0 or negative ids are handled the same way and return
    /// null. Ids up to 10000003, the largest key present, fit in int without issue.
    /// </summary>
    public Config_SkillAction_Object Get(int kID)
    {
        // Starts as null. TryGetValue also writes the default value, null, into this variable when
        // the key is missing.
        Config_SkillAction_Object kObject = null;
        // TryGetValue reports a miss with false rather than an exception. Reading
        // m_kAllObject[kID] directly would throw KeyNotFoundException for an unknown id. The
        // single call also avoids a separate ContainsKey check followed by a second lookup.
        if (!m_kAllObject.TryGetValue(kID, out kObject))
        {
            // Null is how a missing id is reported, so callers must test the result before using
            // it. None of the rows built here has a null value. A null result therefore means the
            // id was not found, unless other code has stored a null through the public dictionary.
            return null;
        }
        // Returns the same object that is stored in the dictionary, not a copy. Repeated calls
        // with the same id yield the same reference. Any change made through it, if the type
        // allows changes, is seen by every other caller that holds it.
        return kObject;
    }
}
