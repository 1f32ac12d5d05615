/*
 * Stores log circles, detected or placed by hand, and finds the first circle whose interior
 * contains a point; SKCircle is a mutable center-and-radius pair with a deleted flag.
 */
using System;
using System.Collections.Generic;
using SkiaSharp;

namespace Stammzahlerfassung {
    public class LogMarks {
        public List<SKCircle> Circles;
        public SKPoint Massstab1;
        public SKPoint Massstab2;

        public LogMarks() {
            Circles = new List<SKCircle>();
        }

        /// <summary>
        /// Each circle uses its own radius as the hit distance, and the lowest index wins where
        /// circles overlap; -1 means no circle contains the point.
        /// </summary>
        public int HitTest(SKPoint point) {
            for(int i = 0; i < Circles.Count; i++) {
                SKPoint diff = point - Circles[i].center;
                if((float)Math.Sqrt(diff.X * diff.X + diff.Y * diff.Y) < Circles[i].radius) {
                    return i;
                }
            }

            return -1;
        }
    }

    public class SKCircle {
        public bool deleted = false;
        public SKPoint center;
        public float radius;
    }
}
