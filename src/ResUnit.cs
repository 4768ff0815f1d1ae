/*
 * Plain data record that pairs a loaded asset with its path, type and version, where the version
 * defaults to -1.
 */
using UnityEngine;

public class ResUnit
{
    public Object asset;
    public string clearPath = "";
    public string type = "";
    public int version = -1;
}
