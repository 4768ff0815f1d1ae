/*
 * Holds a four-part dotted version number. It can be built from a string, formatted back to text,
 * packed into a single integer, or compared with another version part by part.
 */
using System;

/// <summary>
/// 客户端版本号比较
/// </summary>
public class GameVerStruct
{
    public int verpos1;
    public int verpos2;
    public int verpos3;
    public int verpos4;

    public GameVerStruct(int v1, int v2, int v3, int v4)
    {
        verpos1 = v1;
        verpos2 = v2;
        verpos3 = v3;
        verpos4 = v4;
    }

    public GameVerStruct(string ver)
    {
        string[] arr = ver.Split('.');
        verpos1 = int.Parse(arr[0]);
        verpos2 = int.Parse(arr[1]);
        verpos3 = int.Parse(arr[2]);
        verpos4 = int.Parse(arr[3]);
    }

    public int ToMarkInt()
    {
        return verpos4 + verpos3 * 100 + verpos2 * 10000 + verpos1 * 1000000;
    }

    public override string ToString()
    {
        return verpos1 + "." + verpos2 + "." + verpos3 + "." + verpos4;
    }

    public int isBiggerThan(GameVerStruct ver)
    {
        if (verpos1 > ver.verpos1)
        {
            return 1;
        }
        else if (verpos1 < ver.verpos1)
        {
            return -1;
        }

        if (verpos2 > ver.verpos2)
        {
            return 1;
        }
        else if (verpos2 < ver.verpos2)
        {
            return -1;
        }

        if (verpos3 > ver.verpos3)
        {
            return 1;
        }
        else if (verpos3 < ver.verpos3)
        {
            return -1;
        }

        if (verpos4 > ver.verpos4)
        {
            return 1;
        }
        else if (verpos4 < ver.verpos4)
        {
            return -1;
        }
        return 0;
    }
}
