/*
 * Declares four classes and nine enums, all empty: the classes carry no data, and each enum has no
 * named value, so only its default 0 exists.
 */
namespace App.Tables
{
    public class CalibrationProfile
    {
    }

    public class OffsetTable
    {
    }

    public class ChannelMap
    {
    }

    public class RangeLimits
    {
    }

    public enum ChannelMode
    {
    }

    public enum SignalKind
    {
    }

    public enum GainSetting
    {
    }

    public enum DeviceStatus
    {
    }

    public enum TriggerMode
    {
    }

    public enum ErrorCode
    {
    }

    public enum TimeBase
    {
    }

    public enum AcquisitionMode
    {
    }

    public enum ProbeType
    {
    }
}
