/*
 * Checks the material library and factor tables that Options builds: one standard timber record
 * per row of SectionTable, lookups by grade, kdef and kmod from their tables, and check and
 * load-duration names taken from the language table passed in. The first two tests pass null for
 * that table, so building materials and factors must work without it.
 */
using App.Tables;
using UtlLibrary;
using Xunit;

namespace App.Tests
{
    public class OptionsTests
    {
        [Fact]
        public void LibraryHoldsOneStandardRecordPerStrengthClass()
        {
            Options library = new Options(null);
            // One record per row of SectionTable; a duplicated or skipped row would change the
            // count.
            Assert.Equal(library.SectionTable.Length, library.Materials.Count);
            Material_Timber c24 = library.FindByGrade("C24");
            // Each C24 property is checked on its own, so a value placed in the wrong field fails.
            Assert.Equal(24, c24.m_fmk);
            Assert.Equal(11, c24.m_E0_mean);
            Assert.Equal(420, c24.m_rho_mean);
            Assert.Equal(350, c24.m_rho_k);
            Assert.Equal(14, c24.m_ft0_k);
            Assert.Equal(0.4, c24.m_ft90_k);
            Assert.Equal(21, c24.m_fc0_k);
            Assert.Equal(2.5, c24.m_fc90_k);
            Assert.Equal(4.0, c24.m_fv0_k);
            Assert.Equal(7.4, c24.m_E0_05);
            Assert.Equal(0.37, c24.m_E90_mean);
            Assert.Equal(0.69, c24.m_G_mean);
            Assert.Equal(0.46, c24.m_G0_05);
            // Records built from the table are marked standard.
            Assert.True(c24.m_bstandaard);
            Assert.Equal("GL32h", library.FindByGrade("GL32h").m_grade);
            // An unknown grade gives null, not an exception.
            Assert.Null(library.FindByGrade("C99"));
        }

        [Fact]
        public void KdefAndKmodComeFromTheFactorTables()
        {
            Options library = new Options(null);
            // kdef is keyed by AnchorPoint and BorderStyle, kmod also by MarginSettings; the zeros
            // expected at Stage4 and Stage7 are cells that read back as 0.
            Assert.Equal(2, library.GetKdef(Options.AnchorPoint.Stage0, Options.BorderStyle.High));
            Assert.Equal(2.5, library.GetKdef(Options.AnchorPoint.Stage3, Options.BorderStyle.High));
            Assert.Equal(0, library.GetKdef(Options.AnchorPoint.Stage4, Options.BorderStyle.High));
            Assert.Equal(2.25, library.GetKdef(Options.AnchorPoint.Stage5, Options.BorderStyle.Low));
            Assert.Equal(0.8, library.GetKmod(Options.AnchorPoint.Stage0, Options.BorderStyle.Mid, Options.MarginSettings.MediumTerm));
            Assert.Equal(0.9, library.GetKmod(Options.AnchorPoint.Stage1, Options.BorderStyle.High, Options.MarginSettings.Instantaneous));
            Assert.Equal(0.3, library.GetKmod(Options.AnchorPoint.Stage4, Options.BorderStyle.Low, Options.MarginSettings.Permanent));
            Assert.Equal(0, library.GetKmod(Options.AnchorPoint.Stage7, Options.BorderStyle.Mid, Options.MarginSettings.Permanent));
        }

        [Fact]
        public void CheckAndLoadDurationNamesComeFromTheLanguageTable()
        {
            MessageResources texts = new MessageResources();
            Options library = new Options(texts);
            // Names are the language table's texts for fixed ids, 1030011 for lateral buckling and
            // 1030020 for permanent load, and different checks must get different names.
            Assert.Equal(texts.GetText(1030011), library.GetCheckName(TimberCheckKind.LateralBuckling));
            Assert.NotEqual(library.GetCheckName(TimberCheckKind.Bending), library.GetCheckName(TimberCheckKind.LateralBuckling));
            Assert.Equal(texts.GetText(1030020), library.GetLoadDurationName(Options.MarginSettings.Permanent));
            Assert.NotEqual("", library.GetLoadDurationName(Options.MarginSettings.Instantaneous));
        }
    }
}
