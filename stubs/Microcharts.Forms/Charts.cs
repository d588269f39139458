// Stand-in for Microcharts' chart types: the data a chart holds, with no drawing (the renderer's
// part).
using System;
using System.Collections.Generic;
using SkiaSharp;

namespace Microcharts
{
    public class ChartEntry
    {
        public ChartEntry(float value)
        {
            Value = value;
        }

        public float Value { get; }
        public string Label { get; set; }
        public string ValueLabel { get; set; }
        public SKColor Color { get; set; }
        public SKColor ValueLabelColor { get; set; }
    }

    /// <summary>
    /// Only RightOnly exists in this stub, while Microcharts also has None, LeftOnly and
    /// LeftAndRight.
    /// </summary>
    public enum LabelMode
    {
        RightOnly
    }

    public abstract class Chart
    {
        public IEnumerable<ChartEntry> Entries { get; set; }
        public float LabelTextSize { get; set; }
        public SKColor BackgroundColor { get; set; }
        public SKColor LabelColor { get; set; }
        public TimeSpan AnimationDuration { get; set; }
    }

    public class DonutChart : Chart
    {
        public LabelMode LabelMode { get; set; }
    }
}
