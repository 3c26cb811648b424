/*
 * Helpers for a logical array stored as equal chunks of a power-of-two size. Index i lives in
 * chunk i >> chunkShift at offset i & chunkMask, so callers must pass chunkMask equal to (1 <<
 * chunkShift) - 1. Copy moves a range into a flat Array or into another chunked array. Clear
 * resets a range. Both walk across chunk boundaries, and none of them checks that the range lies
 * within the chunks.
 */
using System;

namespace RalraVan
{
    internal static class JaggedArray
    {
        public static readonly string Arg_BogusIComparer = "Arg_BogusIComparer";
        public static readonly string InvalidOperation_IComparerFailed = "InvalidOperation_IComparerFailed";

        internal static void Copy<T>(T[][] sourceArray, int sourceIndex, Array destinationArray, int destinationIndex, int length, int chunkShift, int chunkMask)
        {
            // With no source chunks and nothing to copy, there is no chunk to index, so the method
            // returns early.
            if (sourceArray.Length == 0 && length == 0)
            {
                return;
            }

            // Example: chunkShift 4 gives a chunk size of 16 and a mask of 15, so index 37 is
            // chunk 2, offset 5.
            int sourceChunk = sourceIndex >> chunkShift;
            int sourceOffset = sourceIndex & chunkMask;
            int chunkSize = 1 << chunkShift;

            // Fast path: the whole range fits within the rest of the first chunk.
            if (length <= chunkSize - sourceOffset)
            {
                Array.Copy(sourceArray[sourceChunk], sourceOffset, destinationArray, destinationIndex, length);
            }
            else
            {
                // Otherwise the tail of the first chunk is copied, then whole chunks, then the
                // remainder from the start of the next chunk. Example: size 16, offset 5, length
                // 40 copies 11, then 16, leaving 13 from the following chunk.
                Array.Copy(sourceArray[sourceChunk++], sourceOffset, destinationArray, destinationIndex, chunkSize - sourceOffset);
                destinationIndex += chunkSize - sourceOffset;
                length -= chunkSize - sourceOffset;

                int iterations = length / chunkSize;
                for (int i = 0; i < iterations; i++)
                {
                    Array.Copy(sourceArray[sourceChunk++], 0, destinationArray, destinationIndex, chunkSize);
                    destinationIndex += chunkSize;
                    length -= chunkSize;
                }

                if (length > 0)
                {
                    Array.Copy(sourceArray[sourceChunk], 0, destinationArray, destinationIndex, length);
                }
            }
        }

        internal static void Copy<T>(T[][] sourceArray, int sourceIndex, T[][] destinationArray, int destinationIndex, int length, int chunkShift, int chunkMask)
        {
            // there is no array.Copy() for jagged arrays, so we just do this element by element

            if (sourceArray == destinationArray)
            {
                if (sourceIndex == destinationIndex)
                {
                    return;
                }

                // if the same jagged array is specified for both source and destination,
                // we must be careful about copying in the correct direction
                if (sourceIndex < destinationIndex)
                {
                    // When the destination starts after the source in the same array, copying from
                    // the end backward stops overlapping source items from being overwritten
                    // before they are read.
                    for (int i = length - 1; i >= 0; --i)
                    {
                        destinationArray[(destinationIndex + i) >> chunkShift][(destinationIndex + i) & chunkMask] =
                            sourceArray[(sourceIndex + i) >> chunkShift][(sourceIndex + i) & chunkMask];
                    }

                    return;
                }
            }

            // Distinct arrays, or a destination before the source, are copied forward.
            for (int i = 0; i < length; i++)
            {
                destinationArray[(destinationIndex + i) >> chunkShift][(destinationIndex + i) & chunkMask] =
                sourceArray[(sourceIndex + i) >> chunkShift][(sourceIndex + i) & chunkMask];
            }
        }

        internal static void Clear<T>(T[][] array, int index, int length, int chunkShift, int chunkMask)
        {
            // use local vars as much as possible in this method
            int chunk = index >> chunkShift;
            int offset = index & chunkMask;
            int chunkSize = 1 << chunkShift;

            // Same split as Copy: a partial first chunk, then whole chunks, then the remainder.
            if (length <= chunkSize - offset)
            {
                Array.Clear(array[chunk], offset, length);
            }
            else
            {
                Array.Clear(array[chunk], offset, chunkSize - offset);
                length -= chunkSize - offset;

                int iterations = length / chunkSize;
                for (int i = 0; i < iterations; i++)
                {
                    Array.Clear(array[++chunk], 0, chunkSize);
                    length -= chunkSize;
                }

                if (length > 0)
                {
                    // chunk points at the last fully cleared chunk, so the remainder lies in chunk
                    // + 1. Example: size 16, index 10, length 30 clears 6 in chunk 0, 16 in chunk
                    // 1 and 8 in chunk 2.
                    Array.Clear(array[chunk + 1], 0, length);
                }
            }
        }
    }
}
