/*
 * Carries a calculation check message with its CalcInfo classification, and serializes it through
 * ISerializable by writing and reading the two fields by name. App.Tables supplies option enums,
 * the CalcInfo values and a Dimensions record whose Description fills a resource format string
 * with the height and width.
 */
using App.Tables;
using System;
using System.Runtime.Serialization;

namespace EN1995Library
{
    [Serializable]
    public class CalcResult : ISerializable
    {
        public string m_msg;
        public CalcInfo m_info;

        /// <summary>
        /// Sets the classification to CalcInfo.不影响结果, whose value is 0.
        /// </summary>
        public CalcResult(string msg)
        {
            m_msg = msg;
            this.m_info = CalcInfo.不影响结果;
        }

        public CalcResult(string msg, CalcInfo info)
        {
            m_msg = msg;
            this.m_info = info;
        }

        /// <summary>
        /// Deserialization constructor paired with GetObjectData, so the keys "m_msg" and "m_info"
        /// must match the ones written there. m_info is read as an int and then cast to CalcInfo,
        /// so a stored 1 comes back as Error.
        /// </summary>
        public CalcResult(SerializationInfo info, StreamingContext ctxt)
        {
            this.m_msg = (string)info.GetValue("m_msg", typeof(string));
            this.m_info = (CalcInfo)info.GetValue("m_info", typeof(int));
        }

        /// <summary>
        /// Writes both fields under the same keys that the deserialization constructor reads.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("m_msg", m_msg);
            info.AddValue("m_info", m_info);
        }
    }
}

namespace App.Tables
{
    public partial class Options
    {
        public enum FillStyle
        {
            Disabled,
            Enabled
        }

        public enum Category
        {
            Alpha,
            Beta,
            Gamma
        }

        public enum Toggle
        {
            Disabled,
            Enabled
        }

        public enum BorderStyle
        {
            Low,
            Mid,
            High
        }

        public enum Phase
        {
            None,
            First,
            Second,
            Third,
            Fourth
        }

        public enum AnchorPoint
        {
            Stage0,
            Stage1,
            Stage2,
            Stage3,
            Stage4,
            Stage5,
            Stage6,
            Stage7,
            Stage8,
            Stage9,
            Stage10,
            Stage11
        }
    }

    /// <summary>
    /// Classification of a check result line. Results are saved as int, so the values are fixed.
    /// </summary>
    public enum CalcInfo
    {
        不影响结果 = 0,
        Error = 1,
        Success = 2
    }

    public class Section
    {
    }

    public class Dimensions
    {
        public Section Profile;
        public double Width;
        public double Height;

        public Dimensions()
        { }

        public string Description
        {
            get
            {
                // Height is format argument 0 and Width is argument 1, so the resource string
                // decides the order in which they appear.
                return string.Format(ResourceStrings.ReadString(20881), Height, Width);
            }
        }
    }
}
