/*
 * Saves material and result records with BinaryFormatter and reads them back, both directly and
 * through the keyed data their GetObjectData writes, then compares every public field. DeepClone
 * is checked for a full copy that does not share the original, and Segment for its length and for
 * its angle in each quadrant and in the vertical edge cases.
 */
using System;
using System.IO;
using System.Reflection;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using App.Enums;
using App.Tables;
using EN1995Library;
using UtlLibrary;
using Xunit;

namespace App.Tests
{
    public class MaterialRecordTests
    {
        static T RoundTrip<T>(T value)
        {
            // Serializes into memory and rewinds the stream; without Position = 0, Deserialize
            // would start at the end of the data.
            BinaryFormatter formatter = new BinaryFormatter();
            using (MemoryStream stream = new MemoryStream())
            {
                formatter.Serialize(stream, value);
                stream.Position = 0;
                return (T)formatter.Deserialize(stream);
            }
        }

        // Gives every double field its own value, so a swapped or dropped field shows.
        static void FillDoubles(object record)
        {
            // Values run 1.5, 2.5, 3.5 and so on in field order, so no two double fields match and
            // no filled value is a whole number.
            double next = 1.5;
            foreach (FieldInfo field in record.GetType().GetFields())
                if (field.FieldType == typeof(double))
                    field.SetValue(record, next++);
        }

        static void AssertFieldsEqual(object expected, object actual)
        {
            // Assert.Equal on boxed values uses Equals, so strings, enums and doubles are compared
            // by value.
            foreach (FieldInfo field in expected.GetType().GetFields())
                Assert.Equal(field.GetValue(expected), field.GetValue(actual));
        }

        /// <summary>Writes a record as the keyed data its GetObjectData gives, under the record's own type.</summary>
        [Serializable]
        class SavedUnderKeys : ISerializable
        {
            readonly object record;

            public SavedUnderKeys(object record) { this.record = record; }

            public void GetObjectData(SerializationInfo info, StreamingContext context)
            {
                // GetObjectData is found by reflection, so the record only needs a public method
                // of that name.
                record.GetType().GetMethod("GetObjectData").Invoke(record, new object[] { info, context });
                // SetType makes the formatter rebuild the record's own type from the keys, so the
                // round trip runs the record's keyed reading instead of producing this wrapper.
                info.SetType(record.GetType());
            }
        }

        [Fact]
        public void TimberRecordSurvivesSaveAndCloneWithEveryField()
        {
            Material_Timber timber = new Material_Timber { m_grade = "GL24h", m_bstandaard = true, m_klimaatklasse = Options.BorderStyle.High };
            FillDoubles(timber);
            AssertFieldsEqual(timber, RoundTrip(timber));
            // This round trip goes through the keyed data, so a key written but not read back, or
            // read into the wrong field, fails here.
            AssertFieldsEqual(timber, RoundTrip<object>(new SavedUnderKeys(timber)));

            Material_Timber copy = (Material_Timber)timber.DeepClone();
            AssertFieldsEqual(timber, copy);
            // Filled values all end in .5, so 99 cannot be the original m_fmk by chance; an equal
            // value would mean copy and original are the same storage.
            copy.m_fmk = 99;
            Assert.NotEqual(99, timber.m_fmk);
        }

        [Fact]
        public void ReinforcementRecordSurvivesSaveAndClone()
        {
            Material_Reinforcement steel = new Material_Reinforcement { m_betonstaal = "B500B", m_bstandaard = true, m_ductility = ConcreteDesign.BarClass.ClassC };
            FillDoubles(steel);
            AssertFieldsEqual(steel, RoundTrip(steel));
            AssertFieldsEqual(steel, RoundTrip<object>(new SavedUnderKeys(steel)));
            Material_Reinforcement copy = (Material_Reinforcement)steel.DeepClone();
            // As above, 1 differs from every filled value, so equality would mean the copy changed
            // the original.
            copy.m_fyk = 1;
            Assert.NotEqual(1, steel.m_fyk);
        }

        [Fact]
        public void CalcResultKeepsMessageAndClassification()
        {
            CalcResult result = RoundTrip(new CalcResult("line", CalcInfo.Success));
            Assert.Equal("line", result.m_msg);
            Assert.Equal(CalcInfo.Success, result.m_info);
            // The one-argument constructor is expected to set m_info to CalcInfo.不影响结果.
            Assert.Equal(CalcInfo.不影响结果, RoundTrip(new CalcResult("plain")).m_info);
        }

        [Fact]
        public void SegmentLengthAndAngleInEveryDirection()
        {
            // With the last two arguments as the end and the two before as the start, (0, 0) to
            // (3, 4) gives the 3-4-5 triangle's length 5.
            Assert.Equal(5, new Segment(default(SegmentType), 1, 0, 0, 3, 4).Length);
            Assert.Equal(5 * Math.PI / 4, new Segment(default(SegmentType), 1, 0, 0, -1, -1).GetAngle(), 12);
            Assert.Equal(Math.PI / 4, new Segment(default(SegmentType), 1, 0, 0, 1, 1).GetAngle(), 12);
            Assert.Equal(3 * Math.PI / 4, new Segment(default(SegmentType), 1, 0, 0, -1, 1).GetAngle(), 12);
            Assert.Equal(-Math.PI / 4, new Segment(default(SegmentType), 1, 0, 0, 1, -1).GetAngle(), 12);
            // Expected angles run by quadrant from -π/4 up to 3π/2; an x step of 0.005 still
            // counts as vertical, giving exactly π/2 rather than atan(2 / 0.005), and a
            // zero-length segment gives 3π/2.
            Assert.Equal(Math.PI / 2, new Segment(default(SegmentType), 1, 0, 0, 0.005, 2).GetAngle(), 12);
            Assert.Equal(3 * Math.PI / 2, new Segment(default(SegmentType), 1, 0, 0, 0, 0).GetAngle(), 12);
        }
    }
}
