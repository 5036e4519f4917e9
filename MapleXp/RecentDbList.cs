/*
 * Keeps a most-recent-first list of database paths, compared with PathEx.Compare and capped at
 * SettingsStat.MaxMaxRecentDatabases entries. AddInitialize appends while loading and leaves
 * HasChanges alone, while AddPath and RemovePath set it when they change the list.
 */
namespace MapleXp
{
  using System;
  using System.Collections;
  using System.Collections.Specialized;
  using Cedar.IO;

  /// <summary>
  /// Summary description for RecentDbList.
  /// </summary>
  internal sealed class RecentDbList: IEnumerable
  {
    private StringCollection _recentList;

    internal bool HasChanges
    {
      get
      {
        return hasChanges;
      }
      set
      {
        hasChanges = value;
      }
    }
    private bool hasChanges = false;
    
    // stores the given file names/database names
    // stores Maximum nine recent databases
    internal RecentDbList()
    {
      _recentList = new StringCollection();
    }

    public IEnumerator GetEnumerator()
    {
      return ((IEnumerable)_recentList).GetEnumerator();
    }

    internal String this[ int index ]  
    {
      get {
        return _recentList[ index ];
      }
    }

    internal int Count 
    {
      get {
        return _recentList.Count;
      }
    }

    /// <summary>
    /// Skips duplicates and adds nothing once the cap is reached, keeping the load order.
    /// </summary>
    internal void AddInitialize( string path )
    {
      if( _recentList.Count < SettingsStat.MaxMaxRecentDatabases ) {
        for( int index = 0; index < _recentList.Count; index++ ) {
          if( PathEx.Compare( path, _recentList[ index ] ) )
            return;
        }

        _recentList.Add( path );
      }
    }

    /// <summary>
    /// Puts the path first. An existing entry is removed beforehand, so only a new path into a full
    /// list evicts the last entry, while a path at index 3 just moves to 0.
    /// </summary>
    internal void AddPath( string path )
    {
      // already first
      if( _recentList.Count != 0 && PathEx.Compare( path, _recentList[ 0 ] ) ) {
        return;
      }

      // remove if exists
      RemovePathIfExists( path );
      if( _recentList.Count == SettingsStat.MaxMaxRecentDatabases )
        _recentList.RemoveAt( SettingsStat.MaxMaxRecentDatabases - 1 );
      _recentList.Insert( 0, path );

      this.HasChanges = true;
    }

    internal void RemovePath( string path )
    {
      if( RemovePathIfExists( path ) )
        this.HasChanges = true;
    }

    private bool RemovePathIfExists( string path )
    {
      for( int index = 0; index < _recentList.Count; index++ ) {
        if( PathEx.Compare( path, _recentList[ index ] ) ) {
          _recentList.RemoveAt( index );
          return true;
        }
      }

      return false;
    }
  }
}
