/*
 * Holds one head choice with its ids and a selection flag; it has no Parse.
 */
using UnityEngine;

public class HeadVO {
    public int id;
    public int pidId;
    public bool isSelect;
    public string diypicId = string.Empty;
    public HeadVO()
    {
    }
}
