/*
 * Keeps per-point editor data for a 65536 by 65536 grid sparsely, keying every dictionary and set
 * by one int that packs x into the high 16 bits and y into the low 16. The JOINTCANDIDATE and
 * TEMP_OBSTACLE flags are kept in their own sets, apart from the other flags; readers such as
 * GetPointFlags merge the stores back into one value. Each point also records the connection
 * indices that pass through it, either as a single value or as a set once a second distinct index
 * arrives. Distances are a separate map in which a missing entry reads as short.MaxValue.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using System.Drawing;
using System.Linq;

using PELTELOR.ElreVia;
using PELTELOR.ElreVia.CFCObject;
using PELTELOR.ElreVia.Utilities;

namespace PELTELOR.ElreVia.CFCEditor
{
    internal class SparsePointArray
    {
        
        private const int WIDTH = 65536;
        private const int HEIGHT = 65536;
        private const int SHL = 16;

        /// <summary>
        /// Packs a point into one key, so x and y are expected in 0..65535 to keep y inside the low
        /// 16 bits; for example (3,5) gives 3&lt;&lt;16 | 5 = 196613.
        /// </summary>
        private int GetIndex(int x, int y)
        {
            return x << SHL | y;
        }
        #region Collision-Connections

        /// <summary>
        /// Works on copies of the connection maps, so the stored state is not changed. The start
        /// and end points are dropped from the copies first. Indices are then gathered from the
        /// remaining points that carry COLLISION, and duplicates from points shared by several
        /// connections are merged.
        /// </summary>
        public IEnumerable<int> GetCollisionConnections(LList<Point> startPoints, LList<Point> endPoints)
        {
            LDictionary<int, int> connectionIndices1 = new LDictionary<int, int>(_connectionIndices1);
            LDictionary<int, LHashSet<int>> connectionIndices2 = new LDictionary<int, LHashSet<int>>(_connectionIndices2);
            // Collision is read only from _flags, so a point with connection entries but no
            // COLLISION bit contributes nothing.
            LHashSet<int> collisionPoints = new LHashSet<int>(from p in _flags where p.Value.HasFlag(PointFlags.COLLISION) select p.Key);
            LList<int> collisionConnections = new LList<int>();

            LList<Point> delPoints = new LList<Point>(startPoints); delPoints.AddRange(endPoints);
            int formerIndex;

            foreach (Point p in delPoints)
            {
                formerIndex = GetIndex(p.X, p.Y);
                connectionIndices1.Remove(formerIndex);
                connectionIndices2.Remove(formerIndex);
            }

            foreach (var c in connectionIndices1)
            {
                if(!startPoints.Contains(GetPoint(c.Key)) && collisionPoints.Contains(c.Key))
                {
                    collisionConnections.Add(c.Value);
                }
            }

            if(connectionIndices2.Count > 0)
            {
                foreach(var c in connectionIndices2)
                {
                    if(!startPoints.Contains(GetPoint(c.Key)) && collisionPoints.Contains(c.Key))
                    {
                        collisionConnections.AddRange(c.Value);
                    }
                }
            }

            // Distinct is lazy, so the duplicate filtering runs when the caller enumerates the
            // result; the list it reads is local and does not change afterward.
            return collisionConnections.Distinct();
        }


        #endregion Collision-Connections

        /// <summary>
        /// Reverses GetIndex: 196613 &gt;&gt; 16 gives x = 3, and 196613 - (3 &lt;&lt; 16) gives y
        /// = 5.
        /// </summary>
        internal Point GetPoint(int index)
        {
            int x = index >> SHL;
            int y = index - (x << SHL);
            return new Point(x, y);
        }

        /// <summary>
        /// Builds the full flag value from three stores, so a point that appears only in the
        /// candidate or obstacle set still reports those bits. A point with no data returns EMPTY.
        /// </summary>
        public PointFlags GetPointFlags(int x, int y)
        {
            int index = GetIndex(x, y);

            PointFlags flags = PointFlags.EMPTY;
            if (_flags.ContainsKey(index))
                flags |= _flags[index];
            if (_jointCandidates.Contains(index))
                flags |= PointFlags.JOINTCANDIDATE;
            if (_tempObstacles.Contains(index))
                flags |= PointFlags.TEMP_OBSTACLE;

            return flags;
        }

        public PointFlags GetPointFlags(Point point)
        {
            return GetPointFlags(point.X, point.Y);
        }

        /// <summary>
        /// A point is never in both connection maps, so it yields the single index, else every
        /// index in the set, else nothing. As an iterator it reads the maps only when enumerated.
        /// </summary>
        public IEnumerable<int> GetPointConnectionIndices(int x, int y)
        {
            int index = GetIndex(x, y);

            int res;
            if (_connectionIndices1.TryGetValue(index, out res))
            {
                yield return res;
            }
            else
            {
                LHashSet<int> res2;
                if (_connectionIndices2.TryGetValue(index, out res2))
                {
                    foreach (int r in res2)
                        yield return r;
                }
            }
        }

        public IEnumerable<int> GetPointConnectionIndices(Point point)
        {
            return GetPointConnectionIndices(point.X, point.Y);
        }

        public bool HasPointConnectionIndex(Point point, int connectionIndex)
        {
            return HasPointConnectionIndex(point.X, point.Y, connectionIndex);
        }

        public bool HasPointConnectionIndex(int x, int y, int connectionIndex)
        {
            int index = GetIndex(x, y);

            int res1;
            if (_connectionIndices1.TryGetValue(index, out res1))
            {
                return res1 == connectionIndex;
            }
            LHashSet<int> res2;
            if (_connectionIndices2.TryGetValue(index, out res2))
            {
                return res2.Contains(connectionIndex);
            }
            return false;
        }

        /// <summary>
        /// Both maps are cleaned per call: the line is removed from _connectionIndices1 and
        /// from every set in _connectionIndices2.
        /// </summary>
        public void ClearConnectionIndices(int connectionIndex)
        {
            // The matching keys are gathered first and removed afterward, because a dictionary
            // cannot be changed while it is being enumerated.
            if (_connectionIndices1.ContainsValue(connectionIndex))
            {
                LList<KeyValuePair<int, int>> clears = new LList<KeyValuePair<int, int>>();
                
                foreach (var pair in _connectionIndices1.Where(p => p.Value == connectionIndex))
                {
                    clears.Add(pair);
                }

                clears.ForEach(p => _connectionIndices1.Remove(p.Key));
            }
            if (_connectionIndices2.Values.Any(p => p.Any(t => t == connectionIndex)))
            {
                LList<KeyValuePair<int, LHashSet<int>>> toRemove = new LList<KeyValuePair<int, LHashSet<int>>>();

                foreach (var pair in _connectionIndices2.Where(p => p.Value.Any(t => t == connectionIndex)))
                {
                    // The index is removed from each set during the enumeration, which is allowed
                    // because only the set changes, not the dictionary. A set left with one index
                    // is moved back to the single-value map, so a point keeps one entry in exactly
                    // one map; for example {4,7}, clearing 7, becomes the single value 4.
                    pair.Value.Remove(connectionIndex);
                    if (pair.Value.Count == 1)
                    {
                        _connectionIndices1.Add(pair.Key, pair.Value.First());
                        toRemove.Add(pair);
                    }
                }

                toRemove.ForEach(p => _connectionIndices2.Remove(p.Key));
            }
        }

        /// <summary>
        /// A missing entry reads as short.MaxValue, which works as "no distance set" for callers
        /// that compare distances.
        /// </summary>
        public short GetDistance(int x, int y)
        {
            int index = GetIndex(x, y);

            short result;
            if (_distances.TryGetValue(index, out result))
            {
                return result;
            }
            return short.MaxValue;
        }

        public short GetDistance(Point point)
        {
            return GetDistance(point.X, point.Y);
        }


        public IEnumerable<Point> GetCeckpoints()
        {
            // ToArray takes a snapshot, so later flag changes do not affect the returned points.
            return (from p in _flags where p.Value.HasFlag(PointFlags.CHECKPOINT) select GetPoint(p.Key)).ToArray();
        }

        public void SetPointFlags(Point pointGrid, PointFlags flags)
        {
            SetPointFlags(pointGrid.X, pointGrid.Y, flags);
        }

        /// <summary>
        /// Replaces the stored flags only for a point that already has an entry and when some flag
        /// other than the two set-based ones is given. The candidate and obstacle sets are only
        /// added to, and only in that case, so passing those bits alone does nothing. Bits left out
        /// of flags are not cleared from the sets.
        /// </summary>
        public void SetPointFlags(int x, int y, PointFlags flags)
        {
            int index = GetIndex(x, y);
            PointFlags argFlags = flags & ~(PointFlags.JOINTCANDIDATE | PointFlags.TEMP_OBSTACLE);
            bool cand = (flags & PointFlags.JOINTCANDIDATE) != 0;
            bool temp = (flags & PointFlags.TEMP_OBSTACLE) != 0;

            if (argFlags != PointFlags.EMPTY && _flags.ContainsKey(index))
            {
                _flags[index] = argFlags;
                if (cand) _jointCandidates.Add(index);
                if (temp) _tempObstacles.Add(index);
            }
        }

        /// <summary>
        /// Unlike SetPointFlags, this ORs flags into the point, creating its entry if needed. The
        /// candidate and obstacle bits go to their sets even when no other flag is given.
        /// </summary>
        public void AddPointFlags(int x, int y, PointFlags flags, int connectionIndex)
        {
            int index = GetIndex(x, y);
            PointFlags argFlags = flags & ~(PointFlags.JOINTCANDIDATE | PointFlags.TEMP_OBSTACLE);
            bool cand = (flags & PointFlags.JOINTCANDIDATE) != 0;
            bool temp = (flags & PointFlags.TEMP_OBSTACLE) != 0;

            if (argFlags != PointFlags.EMPTY)
            {
                if (_flags.ContainsKey(index))
                {
                    _flags[index] = _flags[index] | argFlags;
                }
                else
                {
                    _flags[index] = argFlags;
                }
            }

            if(cand)
            {
                _jointCandidates.Add(index);
            }

            if(temp)
            {
                _tempObstacles.Add(index);
            }

            // A negative connectionIndex means no connection is recorded. A point holding 4 that
            // receives 7 moves to the set map as {4,7}. Receiving 4 again changes nothing, and
            // further indices join the existing set.
            if (connectionIndex >= 0)
            {
                int res1;
                LHashSet<int> cols;
                if (_connectionIndices1.TryGetValue(index, out res1))
                {
                    if (res1 != connectionIndex)
                    {
                        cols = new LHashSet<int>();
                        cols.Add(res1);
                        cols.Add(connectionIndex);
                        _connectionIndices2[index] = cols;
                        _connectionIndices1.Remove(index);
                    }
                }
                else if (_connectionIndices2.TryGetValue(index, out cols))
                {
                    cols.Add(connectionIndex);
                }
                else
                {
                    _connectionIndices1.Add(index, connectionIndex);
                }
            }
        }

        public void AddPointFlags(Point point, PointFlags flags, int connectionIndex)
        {
            AddPointFlags(point.X, point.Y, flags, connectionIndex);
        }


        /// <summary>
        /// True when any of the four bend directions is set; a point without stored flags is never
        /// a bend.
        /// </summary>
        public bool IsBend(int x, int y)
        {
            bool bending = false;
            int index = GetIndex(x, y);
            PointFlags flag;
            if (_flags.TryGetValue(index, out flag))
            {
                if (flag.HasFlag(PointFlags.BEND_NW) || flag.HasFlag(PointFlags.BEND_NE) || flag.HasFlag(PointFlags.BEND_SW) || flag.HasFlag(PointFlags.BEND_SE))
                    bending = true;
            }
            else
            {
                return false;
            }
            return bending;
        }

        public bool IsJoint(int x, int y)
        {
            bool isJoint = false;
            int index = GetIndex(x, y);
            PointFlags flag;
            if (!_flags.TryGetValue(index, out flag))
            {
                return false;
            }

            if(flag.HasFlag(PointFlags.JOINT))
            {
                isJoint = true;
            }

            return isJoint;
        }

        /// <summary>
        /// Removes the given bits. When none are left, the point's entry is removed together with
        /// its connection entries in both maps. For example, clearing COLLISION from
        /// JOINT|COLLISION keeps JOINT and the connections. The candidate and obstacle bits only
        /// remove the point from their sets.
        /// </summary>
        private void ClearPointFlags(int index, PointFlags flags)
        {
            PointFlags argFlags = flags & ~(PointFlags.JOINTCANDIDATE | PointFlags.TEMP_OBSTACLE);
            bool cand = (flags & PointFlags.JOINTCANDIDATE) != 0;
            bool temp = (flags & PointFlags.TEMP_OBSTACLE) != 0;


            if (argFlags != PointFlags.EMPTY && _flags.ContainsKey(index))
            {
                PointFlags tmp = _flags[index];
                tmp &= ~argFlags;
                if(tmp == PointFlags.EMPTY)
                {
                    _flags.Remove(index);
                    _connectionIndices1.Remove(index);
                    _connectionIndices2.Remove(index);
                }
                else
                {
                    _flags[index] = tmp;
                }
            }

            if (cand)
            {
                _jointCandidates.Remove(index);
            }

            if (temp)
            {
                _tempObstacles.Remove(index);
            }
        }

        public void ClearPointFlags(int x, int y, PointFlags flags)
        {
            int index = GetIndex(x, y);
            ClearPointFlags(index, flags);
        }

        public void ClearPointFlags(Point point, PointFlags flags)
        {
            ClearPointFlags(point.X, point.Y, flags);
        }

        /// <summary>
        /// Clears the given bits at every stored point. The two set-based flags are handled by
        /// emptying their whole sets instead of one point at a time.
        /// </summary>
        public void ClearPointFlags(PointFlags flags)
        {
            PointFlags argFlags = flags & ~(PointFlags.JOINTCANDIDATE | PointFlags.TEMP_OBSTACLE);
            bool cand = (flags & PointFlags.JOINTCANDIDATE) != 0;
            bool temp = (flags & PointFlags.TEMP_OBSTACLE) != 0;

            if (argFlags != PointFlags.EMPTY)
            {
                // The keys are copied first because the per-point clear can remove entries from
                // _flags during the loop.
                LList<int> indices = new LList<int>(_flags.Keys);
                foreach (int index in indices)
                {
                    ClearPointFlags(index, argFlags);
                }
            }

            if (cand)
            {
                _jointCandidates.Clear();
            }

            if (temp)
            {
                _tempObstacles.Clear();
            }
        }

        /// <summary>
        /// Only the stored flags are emptied; the connection maps, distances and the candidate and
        /// obstacle sets are left as they are.
        /// </summary>
        public void ClearPointFlags()
        {
            _flags.Clear();
        }

        public void SetDistance(int x, int y, short nDistance)
        {
            int index = GetIndex(x, y);

            // Storing short.MaxValue for an existing point removes its entry, so GetDistance still
            // returns short.MaxValue for it without keeping the entry.
            if (_distances.ContainsKey(index) && nDistance == short.MaxValue)
            {
                _distances.Remove(index);
            }
            else
            {
                _distances[index] = nDistance;
            }
        }

        public void SetDistance(Point point, short nDistance)
        {
            SetDistance(point.X, point.Y, nDistance);
        }

        public void ClearDistances()
        {
            _distances.Clear();
        }

        /// <summary>
        /// Width and Height report the full range a 16-bit coordinate can address, not the extent
        /// of the stored points.
        /// </summary>
        public int Width
        {
            get { return WIDTH; }
        }

        public int Height
        {
            get { return HEIGHT; }
        }

        #region Getting the rectangle that bounds all points with a PointFlags != PointFlags.EMPTY

        public Rectangle GetBoundingRectangle()
        {
            int left = int.MaxValue;
            int top = int.MaxValue;
            int right = int.MinValue;
            int bottom = int.MinValue;

            foreach (KeyValuePair<int, PointFlags> pair in _flags)
            {
                int index = pair.Key;

                int x = index >> SHL;
                // Masking with HEIGHT - 1 keeps the low 16 bits, which gives the same y as the
                // subtraction in GetPoint.
                int y = index & (HEIGHT - 1);

                PointFlags flags = pair.Value;

                
                if (flags != PointFlags.EMPTY)
                {
                    left = Math.Min(left, x);
                    top = Math.Min(top, y);
                    right = Math.Max(right, x);
                    bottom = Math.Max(bottom, y);
                }
            }

            // Width and height are differences of the extremes, so a single point gives a 0 by 0
            // rectangle. Points (2,3) and (5,1) give Rectangle(2, 1, 3, 2).
            return new Rectangle(left, top, right - left, bottom - top);
        }

        #endregion



        #region Fields

        /// <summary>
        /// Flag bits per packed point, without the candidate and obstacle bits, which the setters
        /// strip out before storing.
        /// </summary>
        private LDictionary<int, PointFlags> _flags = new LDictionary<int, PointFlags>();
        private LDictionary<int, short> _distances = new LDictionary<int, short>();
        /// <summary>
        /// Points crossed by exactly one connection; a point with two or more distinct connections
        /// is held instead in _connectionIndices2 and never in both maps.
        /// </summary>
        private LDictionary<int, int> _connectionIndices1 = new LDictionary<int, int>();
        private LDictionary<int, LHashSet<int>> _connectionIndices2 = new LDictionary<int, LHashSet<int>>();
        private LHashSet<int> _jointCandidates = new LHashSet<int>();
        private LHashSet<int> _tempObstacles = new LHashSet<int>();

        #endregion Fields

    }
}
