/*
 * Declares enumerations shared across the utilities: file selection criteria and actions, product
 * tiers and licence states, and Win32-style window, metric and user form styling values.
 */
using System;

namespace nortaLix.Utils
{
    public enum FileCriteria { None, AllFiles, ExcelFiles, ExcelAndCsvFiles };
    public enum FileAction { ListFiles, DeleteFiles, MoveFiles, CopyFiles, OpenFiles, MergeFiles, MergeFiles_MatchHeaders };
    public enum Tiers { Nothing, Beginner, Standard, Professional, Developer };
    public enum TierStatus { Nothing, Normal, MachineLock, Trial };
    /// <summary>
    /// Flags lets both values combine (1 | 2 = 0x3); they match the Win32 layered-window attribute
    /// constants.
    /// </summary>
    [Flags]
    public enum LayeredWindowFlags { LWA_COLORKEY = 0x00000001, LWA_ALPHA = 0x00000002 }
    public enum LicStatus {Valid, Invalid};
    public enum SystemMetric { SM_CXSCREEN = 0, SM_CYSCREEN = 1, SM_CXVSCROLL = 2, SM_CYHSCROLL = 3, }
    public enum UserFormControlSpecialEffect { Flat = 0, Raised = 1, Sunken = 2, Etched = 3, Bump = 6 };
    public enum UserFormUIStyle { VBADefault = 0, ExcelOnlineUI = 1, Custom = 2 }
}
