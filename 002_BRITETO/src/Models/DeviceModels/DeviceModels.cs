/*
 * Declares the data shapes exchanged about a device: its apps, its file entries, its online-sample
 * metrics and its running applications, plus symbolic path roots. The MemoryPackable partial
 * classes let MemoryPack's source generator add their serialization code. Strings default to empty
 * and the Windows list to a new list, so a new instance starts with none of these set to null.
 */
using MemoryPack;
using BRITETO.Models.UpdateModels;
using System;
using System.Collections.Generic;

namespace BRITETO.Models.DeviceModels
{
    [MemoryPackable]
    public partial class DeviceApp
    {
        public string Key { get; set; } = string.Empty;//شماره 101
        public string Path { get; set; } = string.Empty;//شماره 102
        public bool Exists { get; set; }//شماره 103
        public long Size { get; set; }//شماره 104
        public DateTime LastModified { get; set; }//شماره 105
        public string Version { get; set; } = string.Empty;//شماره 106
    }

    [MemoryPackable]
    public partial class DeviceFileEntry
    {
        public string Name { get; set; } = string.Empty;//شماره 201
        public string FullPath { get; set; } = string.Empty;//شماره 202
        public bool IsDirectory { get; set; }//شماره 203
        public long Size { get; set; }//شماره 204
        public DateTime CreatedAt { get; set; }//شماره 205
        public DateTime ModifiedAt { get; set; }//شماره 206
        public string Attributes { get; set; } = string.Empty;//شماره 207
        public bool IsHidden { get; set; }//شماره 208
        public string Extension { get; set; } = string.Empty;//شماره 209
    }

    [MemoryPackable]
    public partial class DeviceMetric
    {
        public DateTime RecordedAt { get; set; }//شماره 301
        public int OnlineSamples { get; set; }//شماره 302
        public int TotalSamples { get; set; }//شماره 303
    }

    /// <summary>
    /// Placeholder tokens, each starting with "@", that stand for well-known locations rather than
    /// literal paths. The class holds only constants, so it carries no MemoryPack attribute.
    /// </summary>
    public static class DevicePathRoots
    {
        public const string Computer = "@computer";//شماره 401
        public const string Desktop = "@desktop";//شماره 402
        public const string Documents = "@documents";//شماره 403
        public const string Downloads = "@downloads";//شماره 404
        public const string Holoo = "@holoo";//شماره 405

        public static bool IsRoot(string value)//شماره 406
        {
            return value == Computer
                || value == Desktop
                || value == Documents
                || value == Downloads
                || value == Holoo;
        }
    }

    [MemoryPackable]
    public partial class DeviceRunningApp
    {
        public string Name { get; set; } = string.Empty;//شماره 501
        public string Path { get; set; } = string.Empty;//شماره 502
        public int ProcessCount { get; set; }//شماره 503
        public int WindowCount { get; set; }//شماره 504
        public List<string> Windows { get; set; } = new();//شماره 505
        public long MemoryBytes { get; set; }//شماره 506
        public DateTime StartedAt { get; set; }//شماره 507
    }
}
