/*
 * Finds a longest common subsequence of two object arrays, using a caller-supplied comparer, and
 * returns the matched index pairs in ascending order. CalculateLcs fills a table of LcsElement
 * cells, each holding a length and the direction it came from, then walks back along those
 * directions to collect the matches. IntPair carries one match, and SimpleDiffOperation with
 * DiffOperationType describes one edit step.
 */
using System.Diagnostics;
using System.Collections;

namespace PELTELOR.ElreVia.DiffUtilities
{
    public class DiffHelper
    {
        public static IntPair[] CalculateLcs(object[] left, object[] right, IComparer comparer)
        {
            int i, j;

            // allocate array for LCS times
            LcsElement[,] mat = new LcsElement[left.Length + 1, right.Length + 1];

            // fill sides of matrix with zeroes!
            for(i = 0; i <= left.Length; i++)
            {
                // Row and column zero stand for empty prefixes, so their length is zero.
                mat[i, 0].nLength = 0;
            }
            
            for(j = 0; j <= right.Length; j++)
            {
                mat[0, j].nLength = 0;
            }

            for(i = 0; i < left.Length; i++)
            {
                for(j = 0; j < right.Length; j++)
                {
                    // Cell [i+1, j+1] holds the LCS length of the first i+1 items of left and the
                    // first j+1 items of right. Example: left {a, b} and right {b} give cell [2,1]
                    // a match, so its length is [1,0] + 1 = 1.
                    if(comparer.Compare(left[i], right[j]) == 0)
                    {
                        mat[i + 1, j + 1].nLength = mat[i, j].nLength + 1;
                        mat[i + 1, j + 1].path = LcsPath.Match;
                    }
                    else if(mat[i, j + 1].nLength >= mat[i + 1, j].nLength)
                    {
                        mat[i + 1, j + 1].nLength =  mat[i, j + 1].nLength;
                        mat[i + 1, j + 1].path = LcsPath.Left;
                    }
                    else
                    {
                        mat[i + 1, j + 1].nLength = mat[i + 1, j].nLength;
                        mat[i + 1, j + 1].path = LcsPath.Down;
                    }
                }
            }

            // The walk back starts at the full lengths and follows each cell's recorded path until
            // every match is found.
            i = left.Length;
            j = right.Length;

            int nCommons = mat[i, j].nLength;

            IntPair[] ips = new IntPair[nCommons];

            while(nCommons > 0)
            {
                // Each remaining match lies inside the current prefixes, so neither index can
                // reach zero while nCommons is positive.
                Debug.Assert(i != 0 && j != 0);

                switch(mat[i, j].path)
                {
                    case LcsPath.Match:
                        // Matches are found last to first, so the array is filled from its end,
                        // which leaves the pairs in ascending order.
                        ips[nCommons - 1].first = i - 1;
                        ips[nCommons - 1].second = j - 1;
                        i--;
                        j--;
                        nCommons--;
                        break;
                    case LcsPath.Left:
                        i--;
                        break;
                    case LcsPath.Down:
                        j--;
                        break;
                }
            }

            return ips;
        }
    }

    public class SimpleDiffOperation
    {
        public SimpleDiffOperation(DiffOperationType op, int nSourcePos, int nDestPos)
        {
            _operation = op;
            _nSourcePos = nSourcePos;
            _nDestPos = nDestPos;
        }

        public DiffOperationType Operation { get { return _operation; } }

        private DiffOperationType _operation;

        public int SourcePos { get { return _nSourcePos; } }
        public int DestPos { get { return _nDestPos; } }

        private int _nSourcePos;
        private int _nDestPos;
    }

    /// <summary>
    /// Big brother of the insert delete enum.
    /// Can also handle moves
    /// </summary>
    public enum DiffOperationType
    {
        Insert,
        Delete,
        Move
    }

    /// <summary>
    /// In CalculateLcs, first indexes left and second indexes right.
    /// </summary>
    public struct IntPair
    {
        public int first;
        public int second;
    }

    internal enum LcsPath
    {
        Left = 0,
        Down = 1,
        Match =  2
    };

    internal struct LcsElement
    {
        internal int nLength;
        internal LcsPath path;
    }
}
