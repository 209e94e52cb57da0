/*
 * Holds one skill-group config row: an ID and four integer lists, each paired with an integer,
 * filled either field by field or from one positional object array.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Common;

[System.Serializable]
public class Config_SkillGroup_Object
{
	public System.Int32	iID	=	0;
	public System.Collections.Generic.List< System.Int32 > kGroup1 = null;
	public System.Int32	iProp1	=	0;
	public System.Collections.Generic.List< System.Int32 > kGroup2 = null;
	public System.Int32	iProp2	=	0;
	public System.Collections.Generic.List< System.Int32 > kGroup3 = null;
	public System.Int32	iProp3	=	0;
	public System.Collections.Generic.List< System.Int32 > kGroup4 = null;
	public System.Int32	iProp4	=	0;

	public	Config_SkillGroup_Object()
	{
	}

	/// <summary>
	/// Expects nine values in order: ID, then four list/int pairs; the lists are kept by reference.
	/// </summary>
	public	Config_SkillGroup_Object( params object[] kList )
	{
		try
		{
			iID	=	(int)kList[0];
			kGroup1	=	(System.Collections.Generic.List<int>)kList[1];
			iProp1	=	(int)kList[2];
			kGroup2	=	(System.Collections.Generic.List<int>)kList[3];
			iProp2	=	(int)kList[4];
			kGroup3	=	(System.Collections.Generic.List<int>)kList[5];
			iProp3	=	(int)kList[6];
			kGroup4	=	(System.Collections.Generic.List<int>)kList[7];
			iProp4	=	(int)kList[8];
		}
		catch( Exception e )
		{
			// On a short array or wrong type, the error is logged instead of thrown; fields set
			// before the failure keep their values, and later ones stay at their defaults.
			LoggerLib.Error( "Logic Error:" + e );
		}
	}
}
