/*
 * Turns binary messages into value objects through static decoders. Each decoder reads its fields
 * in a fixed order from a GBinaryReader. Object initializers evaluate left to right, so the order
 * of the assignments is the wire order.
 */
using UnityEngine;
using System.Collections.Generic;

public class FastMoveDecoder
{
	public FastMoveDecoder ()
	{}

	public static SporeMoveVO StNewBallDecoder(PokeSockets.GBinaryReader reader)
	{
		// Read order is playerId, id, x, y, r; reordering these assignments would misread the
		// stream.
		return  new SporeMoveVO{ playerId = reader.ReadLong(), id = reader.ReadShort(), x = reader.ReadShort(), y = reader.ReadShort(), r = reader.ReadShort() };
	}

	public static SporeMoveVO StChangeBallDecoder(PokeSockets.GBinaryReader reader)
	{
		// Same layout as the new-ball message minus the leading playerId.
		return  new SporeMoveVO{ id = reader.ReadShort(), x = reader.ReadShort(), y = reader.ReadShort(), r = reader.ReadShort() };
	}

	public static BulletVO StBulletNewDecoder(PokeSockets.GBinaryReader reader)
	{
		return  new BulletVO{ id = reader.ReadShort(), icon = reader.ReadShort(), x = reader.ReadShort(), y = reader.ReadShort()};
	}

	public static FoodVO StFoodDecoder(PokeSockets.GBinaryReader reader)
	{
		return  new FoodVO{ id = reader.ReadShort(), x = reader.ReadShort(), y = reader.ReadShort()};
	}

	public static Dictionary<int, List<int>> StHuntPlayerDecoder(Dictionary<int, List<int>> hunterFoodsDic, PokeSockets.GBinaryReader reader)
	{
		// Layout: an entry count, then for each entry a hunter id, a count of hunted ids, and
		// those ids. For example, 1, 5, 2, 7, 9 yields hunterFoodsDic[5] = [7, 9].
		int len = reader.ReadShort ();
		for(int i=0; i<len; i++)
		{
			int hunterId = reader.ReadShort ();
			int huntedLen = reader.ReadShort ();
			List<int> huntedList = new List<int> ();
			for(int j=0; j<huntedLen; j++)
			{
				int huntId = reader.ReadShort ();
				huntedList.Add (huntId);
			}
			// Replaces any list already stored for this hunter; the passed dictionary is filled in
			// place and returned.
			hunterFoodsDic[hunterId] = huntedList;
		}
		return  hunterFoodsDic;
	}

	public static ThornVO StTrapDecoder(PokeSockets.GBinaryReader reader)
	{
		// The id here is read as a 32-bit integer, unlike the short ids read by the other
		// decoders.
		return  new ThornVO{ id = reader.ReadInt32(), x = reader.ReadShort(), y = reader.ReadShort(), r = reader.ReadShort() };
	}

	public static SkillInfoVO StSkillInfoDecoder(PokeSockets.GBinaryReader reader)
	{
		return  new SkillInfoVO{ballId = reader.ReadInt32(), skillId = reader.ReadInt32(), type = reader.ReadInt32()};
	}

	public static TeamDireVO StAngleDecoder(PokeSockets.GBinaryReader reader)
	{
		// roleId comes first as a long, then the angle as a short.
		return  new TeamDireVO{ roleId = reader.ReadLong(), angle = reader.ReadShort()};
	}
}
