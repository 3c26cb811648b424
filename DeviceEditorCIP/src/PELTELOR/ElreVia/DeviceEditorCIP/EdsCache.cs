/*
 * Holds parsed EDS files in memory, keyed by lower-cased repository file path. Adding an entry
 * arms a one-shot timer. Lookups refresh an entry's access time and remember the last reference
 * asked for. Each tick drops entries idle for at least the caching time, except that last one, and
 * rearms itself. Any repository install, update or uninstall empties the cache.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Linq;
using PELTELOR.ElreVia.DeviceObject;


namespace PELTELOR.ElreVia.DeviceEditorCIP
{   

   public class EdsCache
	{
      public EdsCache(TimeSpan cachingTime)
      {
         this._lastFileRef = null;
         // A change to installed descriptions can leave parsed files out of date, so all three
         // events clear the cache.
         APEnvironment.DeviceRepository.DescriptionInstalled += new DescriptionEventHandler(this.OnDeviceRepositoryChanged);
         APEnvironment.DeviceRepository.DescriptionUpdated += new DescriptionEventHandler(this.OnDeviceRepositoryChanged);
         APEnvironment.DeviceRepository.DescriptionUninstalled += new DescriptionEventHandler(this.OnDeviceRepositoryChanged);
         this._cachingTime = cachingTime;
         this._timer = new Timer(new TimerCallback(this.OnTimerTick), null, Timeout.Infinite,Timeout.Infinite);
      }

      private void OnTimerTick(object state)
      {
         lock (this._cache)
         {
            // Entries whose FileRef is the same object last passed to TryGetEDS survive. Keys are
            // copied to a list first, since the dictionary can't change while it is being
            // enumerated.
            foreach(string i in this._cache.Where<KeyValuePair<string, EdsCacheInfo>>(pair => DateTime.Now.Subtract(pair.Value.LastAccess) >= _cachingTime && pair.Value.FileRef != _lastFileRef).Select<KeyValuePair<string, EdsCacheInfo>, string>(pair => pair.Key).ToList<string>())
            {
               this._cache.Remove(i);
            }
            // The one-shot timer fires after half the caching time, e.g. 30000 ms for one minute.
            // It is rearmed only while more than one entry remains; otherwise it waits for the
            // next add.
            if (this._cache.Count > 1)
            {
               this._timer.Change((int)(this._cachingTime.TotalMilliseconds / 2.0), Timeout.Infinite);
               this._timerStarted = true;
            }
            else
            {
               this._timer.Change(Timeout.Infinite, Timeout.Infinite);
               this._timerStarted = false;
            }
         }
      }

      public void AddToCache(IRepositoryFileReference2 fileRef, CIPEDSFile EDS)
      {
         EdsCacheInfo edsCacheInfo = new EdsCacheInfo(fileRef, EDS);
         lock (this._cache)
         {
            // Lower-casing makes paths that differ only in case share one entry, and an existing
            // entry is replaced.
            this._cache[edsCacheInfo.FileRef.GetFilePath.ToLowerInvariant()] = edsCacheInfo;
            if (!this._timerStarted)
            {
               this._timer.Change((int)(this._cachingTime.TotalMilliseconds / 2.0), Timeout.Infinite);
               this._timerStarted = true;
            }
         }
      }

      public bool TryGetEDS(IRepositoryFileReference2 fileRef, out CIPEDSFile EDS)
      {
         bool result = false;
         EdsCacheInfo edsCacheInfo = null;
         EDS = null;
         lock (this._cache)
         {
            if (this._cache.TryGetValue(fileRef.GetFilePath.ToLowerInvariant(), out edsCacheInfo))
            {
               EDS = edsCacheInfo.EDS;
               edsCacheInfo.LastAccess = DateTime.Now;
               result = true;
            }
            // This is set on hits and misses alike, which protects this reference from the next
            // sweep.
            this._lastFileRef = fileRef;
         }
         return result;
      }

      private void OnDeviceRepositoryChanged(object sender, DeviceRepositoryEventArgs e)
      {
         lock (this._cache)
         {
            this._cache.Clear();
         }
      }

      private Timer _timer;

      private bool _timerStarted;

      private TimeSpan _cachingTime;

      private Dictionary<string, EdsCacheInfo> _cache = new Dictionary<string, EdsCacheInfo>();

      private IRepositoryFileReference2 _lastFileRef;

   }

}
