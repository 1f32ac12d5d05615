/*
 * A SkiaSharp WinForms control that turns mouse input into panning and zooming of a view matrix,
 * or into editing of clipping corners, two scale points and log circles. OnMouseDown records the
 * press under key 0 of touchPoints and decides between grabbing an existing point and a plain
 * touch. OnMouseMove drags the grabbed point, pans or zooms. OnMouseUp turns a short click into
 * adding, selecting or deleting marks and then clears the press. The externally set flags
 * CanMarkLogs, CanEditLog and IsSetScale decide what a click does. Marks are stored in unzoomed
 * coordinates: the canvas pixel minus the matrix translation, divided by its scale.
 */
using System;
using System.Collections.Generic;
using Sense;
using SkiaSharp;
using SkiaSharp.Views.Desktop;
using System.Linq;
using System.Windows.Forms;
using System.Drawing;



namespace Stammzahlerfassung {
    public class PhotoClipperCanvasView : SKControl {
        public const int CORNERRADIUS   = 20;
        /// <summary>
        /// Grab distance in canvas pixels, divided by the zoom before hit testing.
        /// </summary>
        public const int TOUCHRADIUS    = 100;

        /// <summary>
        /// Values for lastAction. TOUCH is a press not yet classified, MOVE a pan, ZOOM a
        /// multi-point scale, and EDIT_CIRCLE a drag of a corner or scale point.
        /// </summary>
        const int NONE        = 0;
        const int TOUCH       = 1;
        const int MOVE        = 2;
        const int ZOOM        = 3;
        const int EDIT_CIRCLE = 4;

        ClassAppBase theApp;
        public SKBitmap bitmap, clippedBitmap;
        public ClippingRegion clippingRegion;
        public LogMarks logMarks;
        public SKMatrix inverseBitmapMatrix;
        /// <summary>
        /// Keyed by pointer id; the mouse handlers use only key 0. Offset holds the last seen
        /// canvas position, so each move can compute a delta from it.
        /// </summary>
        public Dictionary<int, TouchPoint> touchPoints;
        /// <summary>
        /// Only the scale and translation parts are read. Zooming keeps the scale between 1 and 6.
        /// </summary>
        public SKMatrix matrix = SKMatrix.CreateIdentity();

        public bool PerformClip = false;
        public bool CanMarkLogs = false;
        public bool CanEditLog = false;
        /// <summary>
        /// Index into logMarks.Circles of the selected circle, or -1 for none.
        /// </summary>
        public int IndexEditLog= -1;

        public bool IsSetScale = false;
        public double MeterInPx = 0;
        /// <summary>
        /// Radius given to new circles. It stays at 40 until circles exist, then becomes their
        /// median radius at each add.
        /// </summary>
        public float avgRadius = 40;
        /// <summary>
        /// 1 makes new circles 1.5 times the median radius, 3 makes them half of it, and any other
        /// value uses it unchanged.
        /// </summary>
        public int iCircleSel = 2;


        public SKPaint cornerStroke = new SKPaint {
            Style = SKPaintStyle.Stroke,
            Color = SKColors.White,
            StrokeWidth = 10
        };

        public SKPaint edgeStroke = new SKPaint {
            Style = SKPaintStyle.Stroke,
            Color = SKColors.White,
            StrokeWidth = 2
        };

        public SKPaint circleStroke = new SKPaint {
            Style = SKPaintStyle.Stroke,
            Color = SKColors.Green,
            StrokeWidth = 5
        };

        public SKPaint centerStroke = new SKPaint {
            Style = SKPaintStyle.Stroke,
            Color = SKColors.Red,
            StrokeWidth = 4
        };

        public SKPaint textPaint = new SKPaint{
            TextSize = 64,
            IsAntialias = true,
            Color = SKColors.Red,
            IsStroke = false,
            Typeface = SKTypeface.FromFamilyName(
                "Arial",
                SKFontStyleWeight.Bold,
                SKFontStyleWidth.Normal,
                SKFontStyleSlant.Italic)
        };

        /// <summary>
        /// Canvas position of the press, compared on release to tell a click from a drag.
        /// </summary>
        SKPoint pressedLocation;
        int lastAction = NONE;
        int cornerIndex = -1;

        /// <summary>
        /// bitmap stays null until SetBitmap, and OnMouseDown reads bitmap.Width first, so a bitmap
        /// must be set before the first press.
        /// </summary>
        public PhotoClipperCanvasView(ClassAppBase app) { 

            theApp=app; 

            clippingRegion = new ClippingRegion();
            logMarks=new LogMarks();
            touchPoints = new Dictionary<int, TouchPoint>();
        }

        // Mouse handling
        protected override void OnMouseDown(MouseEventArgs e)
        {   // Siehe auch Beispielcode in
            //   https://docs.microsoft.com/de-de/xamarin/xamarin-forms/user-interface/graphics/skiasharp/paths/touch


            if (bitmap.Width == 0) return;
            // Control coordinates differ from canvas pixels when the canvas is scaled for display,
            // so every handler converts first.
            SKPoint actualPos = ConvertToPixel(new Point(e.X, e.Y));
            SKPoint bpos= inverseBitmapMatrix.MapPoint(actualPos);

            // A second press while key 0 is still held is ignored.
            if (!touchPoints.ContainsKey(0))
            {
                // Existing corners or scale points can be grabbed only outside log marking, or
                // while setting the scale.
                if (!CanMarkLogs || IsSetScale)
                {

                    // The grab radius shrinks with zoom so its reach on screen stays constant: at
                    // 4x it is 100/4 = 25 unzoomed units.
                    float radius = PhotoClipperCanvasView.TOUCHRADIUS / matrix.ScaleX;

                    cornerIndex = -1;
                    for (int i = 0; i < Math.Max(1, clippingRegion.Corners.Count); i++)
                    {
                        // Undoes the view transform: with TransX 100 and ScaleX 2, a pointer at x
                        // 300 maps to 100.
                        SKPoint actualPointAbsolut = new SKPoint((actualPos.X - matrix.TransX) / matrix.ScaleX, (actualPos.Y - matrix.TransY) / matrix.ScaleY);
                        int scaleIdenfiyer;
                        if (IsSetScale)
                             scaleIdenfiyer = clippingRegion.HitTest(actualPointAbsolut, radius, true);
                        else
                            scaleIdenfiyer = clippingRegion.HitTest(actualPointAbsolut, radius, false);

                        // The hit test does not depend on i, so the first pass decides. The loop
                        // runs at least once, so scale points can be grabbed with no corners.
                        if (scaleIdenfiyer != -1)
                        {
                            cornerIndex = scaleIdenfiyer;
                            // CornerIndex keeps the hit code (-2, -3 or a corner index), so
                            // OnMouseMove knows which point to move.
                            touchPoints.Add(0, new TouchPoint { CornerIndex = cornerIndex, Offset = actualPos });
                            lastAction = EDIT_CIRCLE;
                            return;
                        }
                    }
                }
                // A miss, or any press in log marking mode, starts a touch that becomes either a
                // click or a pan.
                touchPoints.Add(0, new TouchPoint { CornerIndex = -1, Offset = actualPos });
                lastAction = TOUCH;
                pressedLocation = actualPos;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            SKPoint actualPos = ConvertToPixel(new Point(e.X, e.Y));
            SKPoint bpos = inverseBitmapMatrix.MapPoint(actualPos);

            // Moving more than 10 canvas pixels on either axis counts as a drag, so the release
            // adds nothing.
            if (Math.Abs(actualPos.X - pressedLocation.X) > 10 || Math.Abs(actualPos.Y - pressedLocation.Y) > 10)
                lastAction = MOVE;


            if (lastAction == MOVE || lastAction == ZOOM)
            {
                // At 1x the translation is reset, so the unzoomed image snaps back to the origin
                // after a pan.
                if (matrix.ScaleX == 1)
                {
                    matrix.TransX = 0;
                    matrix.TransY = 0;
                    Invalidate();
                }

            }


            if (lastAction == TOUCH)
            {
                if (IsSetScale)
                {

                    // The first click sets point 1 and the second sets point 2. Later clicks
                    // change neither; they are moved by dragging.
                    if (!clippingRegion.scalePoint1.HasValue)
                        clippingRegion.scalePoint1 = new SKPoint((actualPos.X - matrix.TransX) / matrix.ScaleX, (actualPos.Y - matrix.TransY) / matrix.ScaleY);
                    else if (!clippingRegion.scalePoint2.HasValue)
                        clippingRegion.scalePoint2 = new SKPoint((actualPos.X - matrix.TransX) / matrix.ScaleX, (actualPos.Y - matrix.TransY) / matrix.ScaleY);

                    Invalidate();
                }
                else if (CanEditLog)
                {
                    var selectedPosition = new SKPoint((actualPos.X - matrix.TransX) / matrix.ScaleX, (actualPos.Y - matrix.TransY) / matrix.ScaleY);

                    for (int i = 0; i < logMarks.Circles.Count; i++)
                    {
                        int hitTestSelected = logMarks.HitTest(selectedPosition);
                        if (hitTestSelected != -1)
                        {
                            // Clicking the selected circle again clears the selection, and
                            // clicking another circle selects it instead.
                            if (IndexEditLog == hitTestSelected)
                                IndexEditLog = -1;
                            else
                                IndexEditLog = hitTestSelected;

                            break;
                        }
                    }
                    Invalidate();
                }
                else
                {
                    if (!CanMarkLogs)
                    {
                        SKPoint actPoint = new SKPoint((actualPos.X - matrix.TransX) / matrix.ScaleX, (actualPos.Y - matrix.TransY) / matrix.ScaleY);
                        // Each click appends a corner, so the order of the clicks is the order of
                        // the polygon.
                        clippingRegion.Corners.Add(actPoint);
                        Invalidate();
                    }
                    else
                    {
                        int deleteCircleIndex = -1;
                        SKPoint actPoint = new SKPoint((actualPos.X - matrix.TransX) / matrix.ScaleX, (actualPos.Y - matrix.TransY) / matrix.ScaleY);

                        for (int i = 0; i < logMarks.Circles.Count; i++)
                        {
                            int hitTestResult = logMarks.HitTest(actPoint);
                            if (hitTestResult != -1)
                            {
                                deleteCircleIndex = hitTestResult;
                                break;
                            }
                        }

                        //Delete Log wenn man drauf klickt
                        if (deleteCircleIndex != -1)
                        {
                            // A click inside an existing circle deletes the first circle
                            // containing it instead of adding one.
                            logMarks.Circles.RemoveAt(deleteCircleIndex);
                        }
                        else
                        {
                            if (logMarks.Circles.Count > 0)
                            {
                                float sum = 0;
                                for (int i = 0; i < logMarks.Circles.Count; ++i)
                                    sum += logMarks.Circles[i].radius;
                                avgRadius = sum / logMarks.Circles.Count;

                                // Median radius: radii 10, 20, 30 and 50 give (20+30)/2 = 25, and
                                // radii 10, 20 and 30 give 20. One very large or very small circle
                                // therefore does not skew the size of new ones.
                                int count = logMarks.Circles.Count;
                                var sortedRadii = logMarks.Circles.Select(x => x.radius).OrderBy(x => x);
                                if (count % 2 == 0)
                                    avgRadius = sortedRadii.Skip(count / 2 - 1).Take(2).Average();
                                else
                                    avgRadius = sortedRadii.ElementAt(count / 2);
                            }

                            // With no circles, the previous avgRadius is kept, which is 40 at
                            // first.
                            float cr = avgRadius;
                            if (iCircleSel == 1) cr = avgRadius * 1.5f;
                            if (iCircleSel == 3) cr = avgRadius / 2;

                            logMarks.Circles.Add(new SKCircle() { center = actPoint, radius= cr });
                        }
                        Invalidate();
                    }
                }
            }
            // Clearing key 0 ends the press so that the next OnMouseDown is accepted.
            if (touchPoints.ContainsKey(0))
            {
                touchPoints.Remove(0);
            }
            lastAction = NONE;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            SKPoint actualPos = ConvertToPixel(new Point(e.X, e.Y));
            SKPoint bpos = inverseBitmapMatrix.MapPoint(actualPos);

            if(touchPoints.ContainsKey(0))
            {
                if (touchPoints.Count == 1)
                {

                    // A grabbed point is set to the pointer position directly, not moved by a
                    // delta.
                    if (lastAction == EDIT_CIRCLE)
                    {
                        TouchPoint touch = touchPoints[0];

                        if (touch.CornerIndex == -2)
                            clippingRegion.scalePoint1 = new SKPoint((actualPos.X - matrix.TransX) / matrix.ScaleX, (actualPos.Y - matrix.TransY) / matrix.ScaleY);
                        else if (touch.CornerIndex == -3)
                            clippingRegion.scalePoint2 = new SKPoint((actualPos.X - matrix.TransX) / matrix.ScaleX, (actualPos.Y - matrix.TransY) / matrix.ScaleY);
                        else
                            clippingRegion.Corners[touch.CornerIndex] = new SKPoint((actualPos.X - matrix.TransX) / matrix.ScaleX, (actualPos.Y - matrix.TransY) / matrix.ScaleY);

                        Invalidate();
                        return;
                    }


                    // Panning shifts the translation by the pointer movement since the last event.
                    // Offset is updated at the end, so each delta counts once.
                    SKPoint prevPoint = touchPoints[0].Offset;

                    matrix.TransX += (actualPos.X - prevPoint.X);
                    matrix.TransY += (actualPos.Y - prevPoint.Y);

                    Console.WriteLine("TransX = " + matrix.TransX.ToString() + ", TransY = " + matrix.TransY.ToString());

                    Invalidate();
                }
                else if (touchPoints.Count >= 2)
                {
                    // The zoom anchor is the other pointer. The zoom factor compares the pointer's
                    // distance from it now with the stored distance, on each axis, and takes the
                    // larger ratio. With the anchor at (0,0), previous (100,50) and now (120,50),
                    // xZoom is 1.2 and yZoom is 1, so the zoom is 1.2. The mouse handlers add only
                    // key 0, so this branch needs other entries in the public touchPoints.
                    int[] keys = new int[touchPoints.Count];
                    touchPoints.Keys.CopyTo(keys, 0);
                    int otherKey = (keys[0] == 0 ? 1 : 0);
                    SKPoint point1 = touchPoints[keys[otherKey]].Offset;
                    SKPoint point2 = touchPoints[0].Offset;
                    SKPoint pressed = actualPos;
                    SKPoint prevDiff = point2 - point1;
                    SKPoint currDiff = pressed - point1;
                    float xZoom = currDiff.X / prevDiff.X;
                    float yZoom = currDiff.Y / prevDiff.Y;
                    float zoom = xZoom > yZoom ? xZoom : yZoom;

                    // An axis where both points line up divides by zero, and that step is skipped.
                    if (!float.IsNaN(zoom) && !float.IsInfinity(zoom))
                    {
                        SKMatrix scaleMatrix = SKMatrix.MakeScale(zoom, zoom, point1.X, point1.Y);
                        SKMatrix prevMatrix = matrix;

                        SKMatrix.PostConcat(ref matrix, scaleMatrix);

                        // A result above 6x is discarded. One below 1x restores the previous
                        // matrix with the scale forced to 1, keeping its translation.
                        if (matrix.ScaleX > 6)
                            matrix = prevMatrix;

                        if (matrix.ScaleX < 1)
                        {
                            matrix = prevMatrix;
                            matrix.ScaleX = 1;
                            matrix.ScaleY = 1;
                        }
                        Invalidate();
                    }

                    lastAction = ZOOM;
                }
                // The EDIT_CIRCLE drag returns before this, so the grabbed CornerIndex survives.
                // Pans and zooms reset it to -1.
                touchPoints[0] = new TouchPoint { CornerIndex = -1, Offset = actualPos };
            }
        }

        /// <summary>
        /// With a control 500 wide and a canvas 1000 wide, x 250 maps to 500.
        /// </summary>
        SKPoint ConvertToPixel(Point pt)
        {
            return new SKPoint((CanvasSize.Width * pt.X) / Width, (CanvasSize.Height * pt.Y) / Height);
        }

        /// <summary>
        /// CornerIndex uses the ClippingRegion.HitTest codes, and Offset is the last canvas
        /// position of that pointer.
        /// </summary>
        public struct TouchPoint
        {
            public int CornerIndex { get; set; }
            public SKPoint Offset { get; set; }
        }

        /// <summary>
        /// Only stores the reference and does not call Invalidate.
        /// </summary>
        public void SetBitmap(SKBitmap bmp)
        {
            bitmap = bmp;
        }
    }

}
