/*
 * Wraps a custom head file id with a selection flag that starts as false.
 */
using UnityEngine;

public class DiyChangeHeadVO  {
    public bool isSelect;
    public string fileId = string.Empty;
    public DiyChangeHeadVO()
    {
    }

    public static DiyChangeHeadVO Parse(string fileId)
    {
        return new DiyChangeHeadVO 
        {
            fileId = fileId,
        };
    }
}
