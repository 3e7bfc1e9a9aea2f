/*
 * Holds one run's mutable state as a single object. The constructor gives every property a
 * default, so no list starts null. SetData later swaps in the result and log lists and stamps the
 * time.
 */
using System;
using System.Collections.Generic;

namespace Obsalin;

public class AppSession
{
    #region Initial
    public string Code { get; set; }
    public string Name { get; set; }
    public string LastProcess { get; set; }
    public string SearchKeyword { get; set; }
    public string Category { get; set; }
    public int TargetLimit { get; set; }
    public bool IsDebug { get; set; }
    public bool IsLoadImage { get; set; }
    public int Page { get; set; }
    public int ScrollKe { get; set; }
    public bool IsProcessing { get; set; }
    public bool IsStopScroll { get; set; }
    public AppSettings Cfg { get; set; }
    public List<LeadTarget> Targets { get; set; }
    #endregion

    #region Result
    public List<Lead> Results { get; set; }
    public List<Log> Logs { get; set; }
    public List<string?> ListIds { get; set; }
    public List<string> ListIdsStr { get; set; }
    public int JmlInsert { get; set; } 
    public int JmlUpdate { get; set; } 
    public int JmlIgnored { get; set; }
    public DateTime LastUpdate { get; set; }
    #endregion

    /// <summary>
    /// A fresh session starts on page 1 and scroll 1, with a target limit of 10 and all counters at
    /// zero.
    /// </summary>
    public AppSession(string code, string name, AppSettings cfg)
    {
        Code = code;
        Name = name;
        LastProcess = "";
        SearchKeyword = "";
        Category = "";
        TargetLimit = 10;
        IsDebug = false;
        IsLoadImage = false;
        Page = 1;
        ScrollKe = 1;
        IsProcessing = false;
        IsStopScroll = false;
        Cfg = cfg;
        Targets = [];
        Results = [];
        Logs = [];
        ListIds = [];
        ListIdsStr = [];
        JmlInsert = 0;
        JmlUpdate = 0;
        JmlIgnored = 0;
        // LastUpdate is recorded in UTC, both here and in SetData.
        LastUpdate = DateTime.UtcNow;
    }

    /// <summary>
    /// Replaces both lists with the caller's instances rather than appending to them. The insert,
    /// update and ignore counts and the id lists are left untouched.
    /// </summary>
    public void SetData(List<Lead> results, List<Log> logs)
    {
        Results = results;
        Logs = logs;
        LastUpdate = DateTime.UtcNow;
    }
}
