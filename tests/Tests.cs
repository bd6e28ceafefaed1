/*
 * Tests the project's helpers: float2 conversions and length maths, copying flat NativeArrays into
 * 2D grids, and how the init-hook wrapper orders its calls and logs errors.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using scroungerproject;
using Unity.Collections;
using Unity.Mathematics;
using UnityEngine;
using Xunit;

namespace tests
{
    public class Tests
    {
        [Fact]
        public void Float2Helpers()
        {
            float2 f = new Vector2(3, 4).ToF2();
            Assert.Equal(new Vector2(3, 4), f.ToV2());
            Assert.Equal(5f, f.magnitude());
            Assert.Equal(25f, f.sqrMagnitude());
            Assert.Equal(new float2(0.6f, 0.8f), f.normalized());
            // A vector of length 5e-6 is expected to normalize to zero rather than to (1, 0).
            Assert.Equal(float2.zero, new float2(5e-6f, 0).normalized());
        }

        [Fact]
        public void FlatBuffersAsGrids()
        {
            var grid2 = new Vector2[3, 4];
            var grid3 = new Vector3[3, 4];
            new NativeArray<Vector2>(Enumerable.Range(0, 12).Select(i => new Vector2(i, 0)).ToArray()).CopyToAlt(grid2);
            new NativeArray<Vector3>(Enumerable.Range(0, 12).Select(i => new Vector3(i, 0, 0)).ToArray()).CopyToAlt(grid3);
            // The grids are filled row by row with width 4, so element (1, 3) comes from flat
            // index 1 * 4 + 3 = 7, whose x is 7.
            Assert.Equal(7f, grid2[1, 3].x);
            Assert.Equal(7f, grid3[1, 3].x);
            Assert.Equal(7, new ExtraExtentions.Indexer { width = 4 }.ind(1, 3));
        }

        [Fact]
        public void WrapInitRunsOrigThenLoaderOnceAndLogsFailures()
        {
            var calls = new List<string>();
            var hook = Extras.WrapInit(_ =>
            {
                calls.Add("load");
                throw new InvalidOperationException("load failed");
            });
            var error = new StringWriter();
            // Redirects standard error, where the stub's Debug.LogException writes, so the test
            // can assert on the logged failure.
            Console.SetError(error);
            hook(_ => calls.Add("orig"), new RainWorld());
            hook(_ => calls.Add("orig"), new RainWorld());
            // On the second call only orig runs, so the loader is expected to run once, and its
            // exception must not escape the hook.
            Assert.Equal(new[] { "orig", "load", "orig" }, calls);
            Assert.Contains("load failed", error.ToString());
        }
    }
}
