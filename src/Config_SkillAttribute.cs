/*
 * Builds one shared, in-memory lookup table of skill attribute records and answers lookups by
 * integer ID. The table is filled entirely in the constructor from literal rows, with no file or
 * asset loading. The static Instance property creates that table on first access and hands the
 * same object to every later caller. After that, callers read records through Get or through the
 * public dictionary directly. There is no reload or clear step, so the rows fixed in the
 * constructor are the whole data set for that instance.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using System.Collections.Generic;
using System.Xml.Serialization;

/// <summary>
/// Holds the skill attribute rows as Config_SkillAttribute_Object values keyed by int. Rows are
/// added once, at construction, and are never removed here.
/// </summary>
public class Config_SkillAttribute
{

    /// <summary>
    /// Backing field for the lazily created shared instance; it stays null until Instance is first
    /// read.
    /// </summary>
    private static Config_SkillAttribute m_kInstance;
    /// <summary>
    /// Returns the shared table, constructing it on the first read and reusing it afterwards. The
    /// constructor is public, so code can still build separate instances, each with its own full
    /// copy of the rows. Changes made through Instance are not seen by those copies.
    /// </summary>
    public static Config_SkillAttribute Instance
    {
        get
        {
            // The null-coalescing assignment only runs the constructor while the field is still
            // null. If the constructor throws, for example on a duplicate key, the assignment
            // never happens. The field then stays null, so the next read tries the whole
            // construction again.
            return m_kInstance ?? (m_kInstance = new Config_SkillAttribute());
        }
    }
    /// <summary>
    /// Maps each row's ID to its record. The readonly keyword only stops the field from being
    /// pointed at another dictionary. Any caller can still Add, Remove or overwrite entries, and
    /// those edits are visible to every user of Instance.
    /// </summary>
    public readonly Dictionary<int, Config_SkillAttribute_Object> m_kAllObject = new Dictionary<int, Config_SkillAttribute_Object>();
    /// <summary>
    /// Fills the dictionary in source order. Dictionary.Add throws ArgumentException if a key is
    /// already present. Any new row must therefore use an ID not used above, or building the table
    /// fails at first access.
    /// </summary>
    public Config_SkillAttribute()
    {
        // In every row, the dictionary key is repeated as the first constructor argument and as
        // the only element of the list argument. The final argument is null. When adding a row,
        // keep all three IDs equal so that a record fetched by key reports the same ID.
        m_kAllObject.Add(10011,new Config_SkillAttribute_Object(10011,83,0,92,95,1429,49,1,0,3,3,36,2,3,0,7,8,108,4,new List<int>{10011}, null));
        // IDs here run in groups of three that differ only in the last digit, such as 10011, 10012
        // and 10013. Within a group, some arguments rise from row to row and others repeat. In
        // this group the second argument goes 83, 151, 180 and the eighth goes 1, 2, 3. The block
        // 3, 3, 36, 2 in arguments ten to thirteen stays the same across all three rows.
        m_kAllObject.Add(10012,new Config_SkillAttribute_Object(10012,151,0,166,172,1983,66,2,0,3,3,36,2,6,0,7,8,108,4,new List<int>{10012}, null));
        m_kAllObject.Add(10013,new Config_SkillAttribute_Object(10013,180,0,198,204,2424,82,3,0,3,3,36,2,9,0,7,8,108,4,new List<int>{10013}, null));
        m_kAllObject.Add(10021,new Config_SkillAttribute_Object(10021,82,0,90,92,1485,51,3,0,3,3,38,2,9,0,7,7,112,4,new List<int>{10021}, null));
        m_kAllObject.Add(10022,new Config_SkillAttribute_Object(10022,150,0,164,167,2070,68,4,0,3,3,38,2,12,0,7,7,112,4,new List<int>{10022}, null));
        m_kAllObject.Add(10023,new Config_SkillAttribute_Object(10023,178,0,195,199,2530,85,5,0,3,3,38,2,15,0,7,7,112,4,new List<int>{10023}, null));
        m_kAllObject.Add(10031,new Config_SkillAttribute_Object(10031,96,0,108,97,1609,55,4,0,3,3,37,2,12,0,9,8,110,5,new List<int>{10031}, null));
        m_kAllObject.Add(10032,new Config_SkillAttribute_Object(10032,177,0,197,176,2190,74,5,0,3,3,37,2,15,0,9,8,110,5,new List<int>{10032}, null));
        m_kAllObject.Add(10033,new Config_SkillAttribute_Object(10033,210,0,234,209,2665,92,6,0,3,3,37,2,18,0,9,8,110,5,new List<int>{10033}, null));
        // Each row has a zero in either its second or its third argument. In rows 10011 to 10033
        // the third argument is zero. From here on the second argument is zero and the third
        // carries the value, for example 80, 145, 172.
        m_kAllObject.Add(10041,new Config_SkillAttribute_Object(10041,0,80,104,87,1448,45,0,2,3,3,37,2,0,6,8,7,109,4,new List<int>{10041}, null));
        m_kAllObject.Add(10042,new Config_SkillAttribute_Object(10042,0,145,188,157,2022,60,0,3,3,3,37,2,0,9,8,7,109,4,new List<int>{10042}, null));
        m_kAllObject.Add(10043,new Config_SkillAttribute_Object(10043,0,172,224,187,2476,75,0,4,3,3,37,2,0,12,8,7,109,4,new List<int>{10043}, null));
        m_kAllObject.Add(10051,new Config_SkillAttribute_Object(10051,93,0,96,100,1661,50,4,0,3,3,38,2,12,0,8,8,114,4,new List<int>{10051}, null));
        m_kAllObject.Add(10052,new Config_SkillAttribute_Object(10052,170,0,175,181,2284,67,5,0,3,3,38,2,15,0,8,8,114,4,new List<int>{10052}, null));
        m_kAllObject.Add(10053,new Config_SkillAttribute_Object(10053,202,0,208,215,2785,84,6,0,3,3,38,2,18,0,8,8,114,4,new List<int>{10053}, null));
        m_kAllObject.Add(10061,new Config_SkillAttribute_Object(10061,110,0,90,114,1839,53,5,0,3,3,39,2,15,0,7,9,115,4,new List<int>{10061}, null));
        m_kAllObject.Add(10062,new Config_SkillAttribute_Object(10062,199,0,163,206,2530,70,6,0,3,3,39,2,18,0,7,9,115,4,new List<int>{10062}, null));
        m_kAllObject.Add(10063,new Config_SkillAttribute_Object(10063,237,0,194,245,3069,88,7,0,3,3,39,2,21,0,7,9,115,4,new List<int>{10063}, null));
        // Rows with IDs starting at 20011 follow the same three-per-group layout. Copy the
        // nineteen value arguments in the same positions, because the constructor takes them by
        // position only.
        m_kAllObject.Add(20011,new Config_SkillAttribute_Object(20011,0,130,95,91,1319,90,0,5,3,3,33,3,0,15,8,7,99,7,new List<int>{20011}, null));
        m_kAllObject.Add(20012,new Config_SkillAttribute_Object(20012,0,236,172,165,1746,120,0,6,3,3,33,3,0,18,8,7,99,7,new List<int>{20012}, null));
        m_kAllObject.Add(20013,new Config_SkillAttribute_Object(20013,0,281,204,196,2082,150,0,7,3,3,33,3,0,21,8,7,99,7,new List<int>{20013}, null));
        m_kAllObject.Add(20021,new Config_SkillAttribute_Object(20021,0,122,81,64,1316,83,0,3,3,2,33,3,0,9,7,5,99,7,new List<int>{20021}, null));
        m_kAllObject.Add(20022,new Config_SkillAttribute_Object(20022,0,221,147,117,1788,111,0,4,3,2,33,3,0,12,7,5,99,7,new List<int>{20022}, null));
        m_kAllObject.Add(20023,new Config_SkillAttribute_Object(20023,0,263,175,139,2148,139,0,5,3,2,33,3,0,15,7,5,99,7,new List<int>{20023}, null));
        m_kAllObject.Add(20031,new Config_SkillAttribute_Object(20031,116,0,70,68,1328,82,3,0,2,2,34,3,9,0,6,6,100,7,new List<int>{20031}, null));
        m_kAllObject.Add(20032,new Config_SkillAttribute_Object(20032,211,0,128,124,1804,109,4,0,2,2,34,3,12,0,6,6,100,7,new List<int>{20032}, null));
        m_kAllObject.Add(20033,new Config_SkillAttribute_Object(20033,251,0,152,147,2180,136,5,0,2,2,34,3,15,0,6,6,100,7,new List<int>{20033}, null));
        m_kAllObject.Add(20041,new Config_SkillAttribute_Object(20041,139,0,66,78,1485,85,4,0,2,2,34,3,12,0,5,6,102,7,new List<int>{20041}, null));
        m_kAllObject.Add(20042,new Config_SkillAttribute_Object(20042,253,0,120,142,1999,114,5,0,2,2,34,3,15,0,5,6,102,7,new List<int>{20042}, null));
        m_kAllObject.Add(20043,new Config_SkillAttribute_Object(20043,301,0,143,169,2401,142,6,0,2,2,34,3,18,0,5,6,102,7,new List<int>{20043}, null));
        m_kAllObject.Add(20051,new Config_SkillAttribute_Object(20051,0,120,56,73,1513,79,0,2,2,3,32,2,0,6,6,7,95,6,new List<int>{20051}, null));
        m_kAllObject.Add(20052,new Config_SkillAttribute_Object(20052,0,218,103,133,2028,105,0,3,2,3,32,2,0,9,6,7,95,6,new List<int>{20052}, null));
        m_kAllObject.Add(20053,new Config_SkillAttribute_Object(20053,0,259,122,159,2438,131,0,4,2,3,32,2,0,12,6,7,95,6,new List<int>{20053}, null));
        m_kAllObject.Add(20061,new Config_SkillAttribute_Object(20061,0,115,67,82,1421,80,0,2,2,3,33,2,0,6,6,7,97,6,new List<int>{20061}, null));
        m_kAllObject.Add(20062,new Config_SkillAttribute_Object(20062,0,209,121,149,1933,106,0,3,2,3,33,2,0,9,6,7,97,6,new List<int>{20062}, null));
        m_kAllObject.Add(20063,new Config_SkillAttribute_Object(20063,0,249,144,177,2325,133,0,4,2,3,33,2,0,12,6,7,97,6,new List<int>{20063}, null));
        // The 30000-range groups are added next. Insertion order does not affect lookups by key,
        // so a new row can go anywhere in the constructor as long as its ID is unique.
        m_kAllObject.Add(30011,new Config_SkillAttribute_Object(30011,44,0,117,119,1835,21,1,0,3,3,42,1,3,0,9,9,126,2,new List<int>{30011}, null));
        m_kAllObject.Add(30012,new Config_SkillAttribute_Object(30012,81,0,213,215,2682,29,2,0,3,3,42,1,6,0,9,9,126,2,new List<int>{30012}, null));
        m_kAllObject.Add(30013,new Config_SkillAttribute_Object(30013,96,0,253,256,3382,36,3,0,3,3,42,1,9,0,9,9,126,2,new List<int>{30013}, null));
        m_kAllObject.Add(30021,new Config_SkillAttribute_Object(30021,0,47,114,125,2032,13,0,2,3,4,42,1,0,6,9,10,126,1,new List<int>{30021}, null));
        m_kAllObject.Add(30022,new Config_SkillAttribute_Object(30022,0,85,208,226,2959,18,0,3,3,4,42,1,0,9,9,10,126,1,new List<int>{30022}, null));
        m_kAllObject.Add(30023,new Config_SkillAttribute_Object(30023,0,101,247,269,3738,22,0,4,3,4,42,1,0,12,9,10,126,1,new List<int>{30023}, null));
        m_kAllObject.Add(30031,new Config_SkillAttribute_Object(30031,44,0,118,111,1889,13,2,0,3,3,43,1,6,0,9,9,129,1,new List<int>{30031}, null));
        m_kAllObject.Add(30032,new Config_SkillAttribute_Object(30032,79,0,214,202,2783,17,3,0,3,3,43,1,9,0,9,9,129,1,new List<int>{30032}, null));
        m_kAllObject.Add(30033,new Config_SkillAttribute_Object(30033,94,0,255,240,3520,21,4,0,3,3,43,1,12,0,9,9,129,1,new List<int>{30033}, null));
        m_kAllObject.Add(30041,new Config_SkillAttribute_Object(30041,0,58,115,118,1815,15,0,3,3,3,42,1,0,9,9,9,124,2,new List<int>{30041}, null));
        m_kAllObject.Add(30042,new Config_SkillAttribute_Object(30042,0,105,209,214,2623,20,0,4,3,3,42,1,0,12,9,9,124,2,new List<int>{30042}, null));
        m_kAllObject.Add(30043,new Config_SkillAttribute_Object(30043,0,125,249,254,3286,25,0,5,3,3,42,1,0,15,9,9,124,2,new List<int>{30043}, null));
        m_kAllObject.Add(30051,new Config_SkillAttribute_Object(30051,0,50,120,116,1862,14,0,3,3,3,43,1,0,9,9,9,127,2,new List<int>{30051}, null));
        m_kAllObject.Add(30052,new Config_SkillAttribute_Object(30052,0,90,219,211,2725,18,0,4,3,3,43,1,0,12,9,9,127,2,new List<int>{30052}, null));
        m_kAllObject.Add(30053,new Config_SkillAttribute_Object(30053,0,107,260,251,3426,23,0,5,3,3,43,1,0,15,9,9,127,2,new List<int>{30053}, null));
        m_kAllObject.Add(30061,new Config_SkillAttribute_Object(30061,0,49,118,128,2336,17,0,4,3,4,44,1,0,12,9,10,132,2,new List<int>{30061}, null));
        m_kAllObject.Add(30062,new Config_SkillAttribute_Object(30062,0,90,214,232,3402,22,0,5,3,4,44,1,0,15,9,10,132,2,new List<int>{30062}, null));
        m_kAllObject.Add(30063,new Config_SkillAttribute_Object(30063,0,107,255,276,4265,28,0,6,3,4,44,1,0,18,9,10,132,2,new List<int>{30063}, null));
        // The 40000 range has seven groups, 40011 through 40073, one more than the other
        // five-digit ranges. Get resolves any of them the same way, by exact key.
        m_kAllObject.Add(40011,new Config_SkillAttribute_Object(40011,70,0,102,106,1481,39,1,0,3,3,38,1,3,0,8,8,112,3,new List<int>{40011}, null));
        m_kAllObject.Add(40012,new Config_SkillAttribute_Object(40012,127,0,186,192,2079,52,2,0,3,3,38,1,6,0,8,8,112,3,new List<int>{40012}, null));
        m_kAllObject.Add(40013,new Config_SkillAttribute_Object(40013,151,0,221,228,2558,65,3,0,3,3,38,1,9,0,8,8,112,3,new List<int>{40013}, null));
        m_kAllObject.Add(40021,new Config_SkillAttribute_Object(40021,0,69,111,113,1475,41,0,2,3,3,37,2,0,6,9,9,111,4,new List<int>{40021}, null));
        m_kAllObject.Add(40022,new Config_SkillAttribute_Object(40022,0,124,202,205,2059,55,0,3,3,3,37,2,0,9,9,9,111,4,new List<int>{40022}, null));
        m_kAllObject.Add(40023,new Config_SkillAttribute_Object(40023,0,148,240,244,2526,69,0,4,3,3,37,2,0,12,9,9,111,4,new List<int>{40023}, null));
        m_kAllObject.Add(40031,new Config_SkillAttribute_Object(40031,0,76,105,112,1489,33,0,2,3,3,38,1,0,6,8,9,112,3,new List<int>{40031}, null));
        m_kAllObject.Add(40032,new Config_SkillAttribute_Object(40032,0,138,191,203,2075,44,0,3,3,3,38,1,0,9,8,9,112,3,new List<int>{40032}, null));
        m_kAllObject.Add(40033,new Config_SkillAttribute_Object(40033,0,164,227,241,2559,55,0,4,3,3,38,1,0,12,8,9,112,3,new List<int>{40033}, null));
        m_kAllObject.Add(40041,new Config_SkillAttribute_Object(40041,77,0,108,108,1472,43,3,0,3,3,37,2,9,0,9,9,111,4,new List<int>{40041}, null));
        m_kAllObject.Add(40042,new Config_SkillAttribute_Object(40042,140,0,197,196,2046,58,4,0,3,3,37,2,12,0,9,9,111,4,new List<int>{40042}, null));
        m_kAllObject.Add(40043,new Config_SkillAttribute_Object(40043,167,0,234,233,2504,72,5,0,3,3,37,2,15,0,9,9,111,4,new List<int>{40043}, null));
        m_kAllObject.Add(40051,new Config_SkillAttribute_Object(40051,72,0,116,107,1505,37,3,0,3,3,38,1,9,0,9,9,113,3,new List<int>{40051}, null));
        m_kAllObject.Add(40052,new Config_SkillAttribute_Object(40052,131,0,211,195,2108,49,4,0,3,3,38,1,12,0,9,9,113,3,new List<int>{40052}, null));
        m_kAllObject.Add(40053,new Config_SkillAttribute_Object(40053,156,0,251,232,2592,61,5,0,3,3,38,1,15,0,9,9,113,3,new List<int>{40053}, null));
        m_kAllObject.Add(40061,new Config_SkillAttribute_Object(40061,89,0,112,111,1688,35,4,0,3,3,39,1,12,0,9,9,116,3,new List<int>{40061}, null));
        m_kAllObject.Add(40062,new Config_SkillAttribute_Object(40062,160,0,203,201,2340,47,5,0,3,3,39,1,15,0,9,9,116,3,new List<int>{40062}, null));
        m_kAllObject.Add(40063,new Config_SkillAttribute_Object(40063,191,0,242,239,2868,59,6,0,3,3,39,1,18,0,9,9,116,3,new List<int>{40063}, null));
        m_kAllObject.Add(40071,new Config_SkillAttribute_Object(40071,44,0,117,119,1669,14,4,0,3,3,42,1,12,0,9,9,126,2,new List<int>{40071}, null));
        m_kAllObject.Add(40072,new Config_SkillAttribute_Object(40072,81,0,213,215,2439,19,5,0,3,3,42,1,15,0,9,9,126,2,new List<int>{40072}, null));
        m_kAllObject.Add(40073,new Config_SkillAttribute_Object(40073,96,0,253,256,3075,24,6,0,3,3,42,1,18,0,9,9,126,2,new List<int>{40073}, null));
        // The 50000 range repeats the three-step pattern. In 50011 to 50013, for instance, the
        // fourteenth argument goes 3, 6, 9.
        m_kAllObject.Add(50011,new Config_SkillAttribute_Object(50011,98,0,90,91,1317,70,1,0,3,3,33,2,3,0,7,7,99,6,new List<int>{50011}, null));
        m_kAllObject.Add(50012,new Config_SkillAttribute_Object(50012,177,0,163,165,1794,94,2,0,3,3,33,2,6,0,7,7,99,6,new List<int>{50012}, null));
        m_kAllObject.Add(50013,new Config_SkillAttribute_Object(50013,211,0,194,196,2166,117,3,0,3,3,33,2,9,0,7,7,99,6,new List<int>{50013}, null));
        m_kAllObject.Add(50021,new Config_SkillAttribute_Object(50021,103,0,94,96,1324,65,2,0,3,3,34,2,6,0,8,8,100,5,new List<int>{50021}, null));
        m_kAllObject.Add(50022,new Config_SkillAttribute_Object(50022,187,0,171,174,1791,86,3,0,3,3,34,2,9,0,8,8,100,5,new List<int>{50022}, null));
        m_kAllObject.Add(50023,new Config_SkillAttribute_Object(50023,222,0,203,207,2165,108,4,0,3,3,34,2,12,0,8,8,100,5,new List<int>{50023}, null));
        m_kAllObject.Add(50031,new Config_SkillAttribute_Object(50031,0,110,99,97,1435,68,0,3,3,3,33,2,0,9,8,8,98,6,new List<int>{50031}, null));
        m_kAllObject.Add(50032,new Config_SkillAttribute_Object(50032,0,200,180,176,1937,90,0,4,3,3,33,2,0,12,8,8,98,6,new List<int>{50032}, null));
        m_kAllObject.Add(50033,new Config_SkillAttribute_Object(50033,0,238,214,209,2329,113,0,5,3,3,33,2,0,15,8,8,98,6,new List<int>{50033}, null));
        m_kAllObject.Add(50041,new Config_SkillAttribute_Object(50041,0,101,98,87,1343,71,0,3,3,3,34,2,0,9,8,7,101,6,new List<int>{50041}, null));
        m_kAllObject.Add(50042,new Config_SkillAttribute_Object(50042,0,184,177,157,1828,95,0,4,3,3,34,2,0,12,8,7,101,6,new List<int>{50042}, null));
        m_kAllObject.Add(50043,new Config_SkillAttribute_Object(50043,0,219,211,187,2200,119,0,5,3,3,34,2,0,15,8,7,101,6,new List<int>{50043}, null));
        m_kAllObject.Add(50051,new Config_SkillAttribute_Object(50051,0,114,92,95,1519,72,0,4,3,3,35,2,0,12,7,8,104,6,new List<int>{50051}, null));
        m_kAllObject.Add(50052,new Config_SkillAttribute_Object(50052,0,207,167,172,2048,96,0,5,3,3,35,2,0,15,7,8,104,6,new List<int>{50052}, null));
        m_kAllObject.Add(50053,new Config_SkillAttribute_Object(50053,0,247,199,205,2464,120,0,6,3,3,35,2,0,18,7,8,104,6,new List<int>{50053}, null));
        m_kAllObject.Add(50061,new Config_SkillAttribute_Object(50061,0,130,97,93,1708,74,0,5,3,3,36,2,0,15,8,7,107,6,new List<int>{50061}, null));
        m_kAllObject.Add(50062,new Config_SkillAttribute_Object(50062,0,237,176,168,2305,98,0,6,3,3,36,2,0,18,8,7,107,6,new List<int>{50062}, null));
        m_kAllObject.Add(50063,new Config_SkillAttribute_Object(50063,0,283,209,200,2767,123,0,7,3,3,36,2,0,21,8,7,107,6,new List<int>{50063}, null));
        // The last five-digit groups, 60011 to 60023, have a zero second argument and a non-zero
        // third argument. Unlike most such rows, their eighth argument is non-zero and their ninth
        // is zero.
        m_kAllObject.Add(60011,new Config_SkillAttribute_Object(60011,0,52,113,111,1609,22,1,0,3,3,42,1,3,0,9,9,126,2,new List<int>{60011}, null));
        m_kAllObject.Add(60012,new Config_SkillAttribute_Object(60012,0,95,205,201,2319,30,2,0,3,3,42,1,6,0,9,9,126,2,new List<int>{60012}, null));
        m_kAllObject.Add(60013,new Config_SkillAttribute_Object(60013,0,113,244,239,2900,37,3,0,3,3,42,1,9,0,9,9,126,2,new List<int>{60013}, null));
        m_kAllObject.Add(60021,new Config_SkillAttribute_Object(60021,0,82,107,104,1516,29,3,0,3,3,42,1,9,0,9,9,126,2,new List<int>{60021}, null));
        m_kAllObject.Add(60022,new Config_SkillAttribute_Object(60022,0,150,194,188,2127,38,4,0,3,3,42,1,12,0,9,9,126,2,new List<int>{60022}, null));
        m_kAllObject.Add(60023,new Config_SkillAttribute_Object(60023,0,178,231,224,2620,48,5,0,3,3,42,1,15,0,9,9,126,2,new List<int>{60023}, null));
        // These three eight-digit IDs differ from the groups above. Their eighth and ninth
        // arguments stay 1 and 1, and their fourteenth and fifteenth stay 3 and 3, across all
        // three rows. Values such as the fourth through seventh scale directly with the last
        // digit, for example 100, 200, 300 and 1000, 2000, 3000.
        m_kAllObject.Add(10000001,new Config_SkillAttribute_Object(10000001,1,0,100,100,1000,10,1,1,3,3,25,1,3,3,8,8,75,1,new List<int>{10000001}, null));
        m_kAllObject.Add(10000002,new Config_SkillAttribute_Object(10000002,2,0,200,200,2000,20,1,1,3,3,25,1,3,3,8,8,75,1,new List<int>{10000002}, null));
        m_kAllObject.Add(10000003,new Config_SkillAttribute_Object(10000003,3,0,300,300,3000,30,1,1,3,3,25,1,3,3,8,8,75,1,new List<int>{10000003}, null));
    }

    /// <summary>
    /// Looks up a record by exact key and returns null when no row has that ID. Get(10012), for
    /// example, returns the record added with ID 10012. Get(10014) returns null, since no such key
    /// was added. Callers must check for null before using the result.
    /// </summary>
    public Config_SkillAttribute_Object Get(int kID)
    {
        Config_SkillAttribute_Object kReturn = null;
        // TryGetValue sets kReturn to its default, which is null, whenever the key is missing.
        // That is why the early return below yields the same null that the later return would.
        if (!m_kAllObject.TryGetValue(kID, out kReturn))
        {
            return null;
        }

        // Reached only when the key exists, so the record returned is the object stored in the
        // dictionary. Changes a caller makes to it are shared with all other users of the table.
        return kReturn;
    }
}
