/*
 * Holds a polygon's corner points and two optional scale points, all in unzoomed canvas
 * coordinates, and finds which of them lies near a given point. HitTest checks either the two
 * scale points or the corners, never both, depending on checkScale. It packs the answer into one
 * int: a corner index, -2 or -3 for a scale point, or -1 for a miss.
 */
using System;
using System.Collections.Generic;
using SkiaSharp;

namespace Stammzahlerfassung {
    public class ClippingRegion {
        public List<SKPoint> Corners;
        public SKPoint? scalePoint1 = null;
        public SKPoint? scalePoint2 = null;

        public ClippingRegion() {
            Corners = new List<SKPoint>();
        }

        /// <summary>
        /// Returns on the first match, so where targets overlap, scalePoint1 beats scalePoint2 and
        /// a lower corner index beats a higher one. The test is strict: point (3,4) against a
        /// corner at (0,0) is distance 5, a hit with radius 6 but a miss with radius 5.
        /// </summary>
        public int HitTest(SKPoint point, float radius, bool checkScale) {
            if(checkScale) {
                if(scalePoint1.HasValue) {
                    SKPoint diff = point - scalePoint1.Value;
                    if((float)Math.Sqrt(diff.X * diff.X + diff.Y * diff.Y) < radius)
                        return -2;
                }

                if(scalePoint2.HasValue) {
                    SKPoint diff = point - scalePoint2.Value;
                    if((float)Math.Sqrt(diff.X * diff.X + diff.Y * diff.Y) < radius)
                        return -3;
                }
            } else {
                for(int i = 0; i < Corners.Count; i++) {
                    SKPoint diff = point - Corners[i];
                    if((float)Math.Sqrt(diff.X * diff.X + diff.Y * diff.Y) < radius)
                        return i;
                }
            }

            return -1;
        }
    }
}
