/*
 * Window settings holding a project id, a date range, a quantum flag, single-day mode and list
 * column widths, on top of the base window state.
 */
using System;

using Cedar;
using Cedar.Data.Types;

namespace MapleXp
{
public class WinPrivSettingActRecs : WinSetting
    {
    TpInt32 prjId;
    DateTime dateFrom, dateTo;
    bool honorQuantum;

    bool singleDayMode;

    ListViewSettings lvSettings;

    public TpInt32 PrjId
    {  get { return prjId; }
       set { prjId = value; }
    }
    public DateTime DateFrom
    {  get { return dateFrom; }
       set { dateFrom = value; }
    }
    public DateTime DateTo
    {  get { return dateTo; }
       set { dateTo = value; }
    }

    public bool HonorQuantum
    {  get {return honorQuantum;}
       set {honorQuantum = value;}
    }

    public bool SingleDayMode
    {
        get { return singleDayMode; }
        set { singleDayMode = value; }
    }

    public ListViewSettings ListSettings
    { get { return lvSettings; } set { lvSettings = value; } }


    public WinPrivSettingActRecs()
    {
        // Starts with an empty column-width holder, so ListSettings is not null for a fresh
        // instance.
        lvSettings = new ListViewSettings();
    }
    }
}
