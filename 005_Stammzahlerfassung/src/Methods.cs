/*
 * Detects round objects in a base64-encoded image with an Emgu.CV cascade classifier and turns
 * each detection box into an SKCircle. Stammzahlerfassung writes the cascade resource text to a
 * temp file, decodes the image and detects boxes of at least 30x30. It then runs two filters that
 * edit the static rectangles array in place and read the static averageRadius, so both must be set
 * first and the filters run in that order. Failures are not thrown: the message goes into error
 * and the circles built so far are returned.
 */
using Emgu.CV;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;

namespace Stammzahlerfassung
{
    public static class Methods
    {
        /// <summary>
        /// Shared between Stammzahlerfassung and its private filters for the length of one call,
        /// since the filters take no parameters.
        /// </summary>
        static Mat m;
        static Rectangle[] rectangles;
        static double averageRadius;

        public static List<SKCircle> Stammzahlerfassung(string image,ref String error)
        {
            var logMarks = new List<SKCircle>();

            try
            {
                // CascadeClassifier loads from a file path, so the embedded cascade text is first
                // written to the temp folder and deleted again after detection.
                string sCascade = Path.Combine(Path.GetTempPath(), "cascade.xml");

                var sw = File.CreateText(sCascade);
                sw.Write(Properties.Resources.cascade);
                sw.Close();

                using (var cascadeClassifier = new CascadeClassifier(sCascade))
                {
                    // Malformed base64 throws FormatException here, which the catch turns into the
                    // error message with an empty list.
                    byte[] imageBuffer = Convert.FromBase64String(image);
                    using (m = new Mat())
                    {
                        CvInvoke.Imdecode(imageBuffer, Emgu.CV.CvEnum.ImreadModes.Color, m);
                        rectangles = cascadeClassifier.DetectMultiScale(m, minSize: new System.Drawing.Size(30, 30)).ToArray();
                        if (rectangles.Any())
                        {
                            // Each half-width is integer-divided before averaging: widths 40, 41
                            // and 90 give 20, 20 and 45, an average of 28.33.
                            averageRadius = rectangles.Select(log => log.Width / 2).Average();
                            var deletedCircles = filterTooSmallLogsBasedOnRadius();
                            var iCicleAroundCircle = filterCircleAroundCircle();
                            // Circles come out ordered by box height, smallest first.
                            rectangles = rectangles.OrderBy(x => x.Height).ToArray();
                            foreach (var log in rectangles)
                            {
                                // The radius is half the width with integer division, so a
                                // 61-pixel-wide box gives radius 30.
                                logMarks.Add(new SKCircle
                                {
                                    center = new SkiaSharp.SKPoint((log.X + log.Height / 2), (log.Y + log.Width / 2)),
                                    radius = (log.Width / 2)
                                });
                            }
                        }
                        rectangles.Initialize();
                    }
                    File.Delete(sCascade);
                }


                GC.Collect();
                GC.WaitForPendingFinalizers();

            }
            catch (Exception e)
            {
                error = e.Message;
            }
            return logMarks;
        }

        /// <summary>
        /// Drops boxes whose half-width is below half the average half-width and returns how many
        /// matched. With an average of 28.33 the cutoff is 14.17, so a 28-wide box (14) goes and a
        /// 30-wide box (15) stays. Except also collapses identical rectangles into one.
        /// </summary>
        private static int filterTooSmallLogsBasedOnRadius()
        {
            int iLogsDeleted = 0;

            if (rectangles != null)
            {
                var deletedCircle = rectangles.Where(log => log.Width / 2 < 0.50 * averageRadius);
                iLogsDeleted = deletedCircle.Count();
                rectangles = rectangles.Except(deletedCircle).ToArray();

            }
            return iLogsDeleted;
        }

        /// <summary>
        /// For each box, counts the other boxes whose center lies within its half-height, and if
        /// there is any, removes that enclosing box and keeps the inner ones. The foreach walks the
        /// array as it was at the start, while the lambda reads the current array, so boxes already
        /// removed are not counted again. Returns the count from the last box checked.
        /// </summary>
        private static int filterCircleAroundCircle()
        {
            int iLogsDeleted = 0;

            foreach (var log in rectangles)
            {
                // Comparing X and Y separately excludes the box itself, and it also skips any box
                // that shares either coordinate with it.
                var deletedLogs = rectangles.Where(x =>
                    x.X != log.X &&
                    x.Y != log.Y &&
                    distance(log.X + log.Height / 2, log.Y + log.Height / 2, x.X + x.Height / 2, x.Y + x.Height / 2) <
                    log.Height / 2);

                iLogsDeleted = deletedLogs.Count();

                if (iLogsDeleted > 0)
                {
                    List<Rectangle> value = new List<Rectangle>();
                    value.Add(log);
                    rectangles = rectangles.Except(value).ToArray();
                }
            }
            return iLogsDeleted;
        }

        /// <summary>
        /// Plain Euclidean distance: (0,0) to (3,4) gives 5.
        /// </summary>
        private static double distance(double x1, double y1, double x2, double y2)
        {
            return Math.Sqrt(
                   Math.Pow(x1 - x2, 2) +
                   Math.Pow(y1 - y2, 2));
        }
    }
}
