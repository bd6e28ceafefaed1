/*
 * Extension helpers convert between Unity's Vector2 and Unity.Mathematics float2, add magnitude
 * helpers for float2, and use row-major flattening to copy a NativeArray into a 2D managed array.
 */
using UnityEngine;
using Unity.Mathematics;
using Unity.Collections;
using System.Runtime.CompilerServices;
using static System.Runtime.CompilerServices.MethodImplOptions;

namespace scroungerproject
{
    public static class ExtraExtentions
    {
        [MethodImpl(AggressiveInlining)]
        public static float2 ToF2(this Vector2 v) => new float2(v.x, v.y);
        [MethodImpl(AggressiveInlining)]
        public static Vector2 ToV2(this float2 v) => new Vector2(v.x, v.y);
        [MethodImpl(AggressiveInlining)]
        public static float magnitude(this float2 f) => math.sqrt(f.x * f.x + f.y * f.y);

        [MethodImpl(AggressiveInlining)]
        public static float sqrMagnitude(this float2 f) => f.x * f.x + f.y * f.y;

        [MethodImpl(AggressiveInlining)]
        public static float2 normalized(this float2 f)
        {
            float mag = f.magnitude();
            // A vector of length 1E-05 or less returns zero instead of being divided by a
            // near-zero length, which could give huge or non-finite components.
            if (mag > 1E-05f)
                return f / mag;
            else
                return float2.zero;
        }

        /// <summary>
        /// Row-major flat index: with width 4, row 2 and col 1 give 4*2+1 = 9.
        /// </summary>
        [MethodImpl(AggressiveInlining)]
        public static int ind(int row, int col, int width) => width * row + col;
        
        public static void CopyToAlt(this NativeArray<Vector2> na, Vector2[,] dim)
        {
            // The sizes come from the destination, so the NativeArray must hold at least rows*cols
            // elements; a 3x5 array reads indices 0 to 14.
            int rows = dim.GetLength(0);
            int cols = dim.GetLength(1);
            for (int i = 0; i < rows; i++)
                for (int j = 0; j < cols; j++)
                    dim[i, j] = na[ind(i, j, cols)];
        }
        public static void CopyToAlt(this NativeArray<Vector3> na, Vector3[,] dim)
        {
            int rows = dim.GetLength(0);
            int cols = dim.GetLength(1);
            for (int i = 0; i < rows; i++)
                for (int j = 0; j < cols; j++)
                    dim[i, j] = na[ind(i, j, cols)];
        }

        /// <summary>
        /// Keeps a fixed width so repeated row-major lookups need not pass it.
        /// </summary>
        public struct Indexer
        {
            public int width;
            [MethodImpl(AggressiveInlining)]
            public int ind(int row, int col) => width * row + col;
        }
    }
}
