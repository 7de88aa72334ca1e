/*
 * Declares the state of SensorReadings as plain fields with no initializers, so each starts at its
 * type's default: 0.0 for every double, false for IsEnabled, and null for the strings and the
 * routes array. Public fields can be read and written directly by any caller, with no validation
 * on assignment. The calibration profile, channel mode, signal kind, gain setting, routes and
 * numbered work values are private to the class.
 */
using System;

namespace App.Tables
{
    public partial class SensorReadings
    {
        /// <summary>
        /// VoltageOffset and VoltageScale are bare doubles, so a value such as NaN or infinity is
        /// stored as given; no range is enforced on them here.
        /// </summary>
        public double VoltageOffset;
        public double VoltageScale;
        private CalibrationProfile calibrationProfile;
        /// <summary>
        /// The eleven work values here and the two at the end (workValue12 and workValue13) are
        /// private doubles that start at 0.0. As instance fields, they keep their values between
        /// calls on the same object.
        /// </summary>
        private double workValue01;
        private double workValue02;
        private double workValue03;
        private double workValue04;
        private double workValue05;
        private double workValue06;
        private double workValue07;
        private double workValue08;
        private double workValue09;
        private double workValue10;
        private double workValue11;
        private ChannelMode channelMode;
        private SignalKind signalKind;
        public string DeviceName;
        public MessageResources Buffer;
        private GainSetting gainSetting;
        public CalcOptions Filter;
        public OffsetTable Offsets;
        public double GainAdjustment;
        public double PhaseShift;
        public double DutyCycle;
        public string FirmwareVersion;
        public string SerialNumber;
        public double FrequencyLow;
        public double FrequencyHigh;
        public double Bandwidth;
        public double Attenuation;
        public double Resolution;
        public double Accuracy;
        public DeviceStatus DeviceState;
        /// <summary>
        /// routes has no initializer, so it stays null until an array is assigned, and reading its
        /// Length before then throws a NullReferenceException.
        /// </summary>
        private Route[] routes;
        public double Threshold;
        public double HysteresisHigh;
        public double HysteresisLow;
        public double DelayTime;
        public double RiseTime;
        public double FallTime;
        public double PulseWidth;
        public double PulsePeriod;
        public double Amplitude;
        public double Baseline;
        public double Overshoot;
        public RangeLimits limits;
        /// <summary>
        /// Reading01 through Reading65 are separate public doubles, not an array, so they cannot be
        /// indexed or looped over. Fields such as triggerMode, UpperLimits and IsEnabled sit
        /// between them in the series.
        /// </summary>
        public double Reading01;
        public double Reading02;
        public double Reading03;
        public double Reading04;
        public double Reading05;
        public double Reading06;
        public double Reading07;
        public double Reading08;
        public double Reading09;
        public double Reading10;
        public double Reading11;
        public double Reading12;
        public double Reading13;
        public double Reading14;
        public double Reading15;
        public double Reading16;
        public double Reading17;
        public double Reading18;
        public double Reading19;
        public double Reading20;
        public double Reading21;
        public TriggerMode triggerMode;
        public double Reading22;
        public double Reading23;
        public double Reading24;
        public double Reading25;
        public double Reading26;
        public double Reading27;
        public double Reading28;
        public double Reading29;
        public double Reading30;
        public RangeLimits UpperLimits;
        public RangeLimits LowerLimits;
        public string Label;
        public string Description;
        public ErrorCode errorCode;
        public TimeBase timeBase;
        public double Reading31;
        public double Reading32;
        public double Reading33;
        /// <summary>
        /// IsEnabled starts as false until a caller sets it.
        /// </summary>
        public bool IsEnabled;
        public double Reading34;
        public double Reading35;
        public double Reading36;
        public double Reading37;
        public double Reading38;
        public double Reading39;
        public double Reading40;
        public double Reading41;
        public double Reading42;
        public double Reading43;
        public double Reading44;
        public double Reading45;
        public double Reading46;
        public double Reading47;
        public AcquisitionMode probeType;
        public ProbeType acquisitionMode;
        public ChannelMap channelMap;
        public double Reading48;
        public double Reading49;
        public double Reading50;
        public double Reading51;
        public double Reading52;
        public double Reading53;
        public double Reading54;
        public double Reading55;
        public double Reading56;
        public double Reading57;
        public double Reading58;
        public double Reading59;
        public double Reading60;
        public double Reading61;
        public double Reading62;
        public double Reading63;
        public double Reading64;
        public double Reading65;
        /// <summary>
        /// Note01 to Note03 start as null, not as empty strings, so callers must check for null
        /// before using them.
        /// </summary>
        public string Note01;
        public string Note02;
        public string Note03;
        private double workValue12;
        private double workValue13;
    }
}
