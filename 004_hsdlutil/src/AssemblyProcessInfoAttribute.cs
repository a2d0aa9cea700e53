/*
 * Assembly-level attribute carrying one path string; the constructor stores it and Path returns it
 * unchanged.
 */
using System;

/// <summary>
/// エラー解析データベースのファイルパス(ハードエラー出力時に記録する)
/// </summary>
[AttributeUsage(AttributeTargets.Assembly)]
public sealed class AssemblyProcessInfoAttribute : Attribute
{
    private readonly string path;

    public AssemblyProcessInfoAttribute(string path)
    {
        this.path = path;
    }

    public string Path
    {
        get { return path; }
    }
}
