#pragma warning disable

namespace App.Tables {
	using Newtonsoft.Json;
	using System.Collections.Generic;
    using EN1995Library;
    using UtlLibrary;


    public partial class Options
    {
        /// <summary>
        /// Created empty before the constructor body runs, so it is already a usable list when
        /// Initialise is called. As a public field it can be swapped for another list from outside,
        /// and it stays non-null only while no code assigns null to it.
        /// </summary>
        public List<UtlLibrary.Material_Timber> Materials = 
        new List<UtlLibrary.Material_Timber>();
        /// <summary>
        /// Follows the same rule as Materials: a new empty list for each Options object, present
        /// before Initialise runs. The element type is written with its namespace even though that
        /// namespace is imported. This keeps the reference unambiguous if another imported
        /// namespace also declares a type with that name.
        /// </summary>
        public List<EN1995Library.EN1995_CalcCheck> CalcChecks = 
        new List<EN1995Library.EN1995_CalcCheck>();

        /// <summary>
        /// LoadCase is written without a namespace, so the compiler resolves it through App.Tables
        /// or the using directives above. Like the two lists before it, this list starts empty for
        /// every instance and is in place before the constructor body runs.
        /// </summary>
        public List<LoadCase> LoadCases =
        new List<LoadCase>();





        /// <summary>
        /// Thirty-four rows, each a SectionNames value followed by thirteen positional numbers.
        /// They are grouped as twelve C rows, eight D rows, then seven GL…c and seven GL…h rows,
        /// each group in ascending order of the number in its name. The first number always equals
        /// that name number, for example 24 for C24 and 32 for GL32h. The sixth number is fixed per
        /// group: 0.4 for C, 0.6 for D and 0.5 for GL. Every GL row has 2.5 and 3.5 as its eighth
        /// and ninth numbers and ends 0.30, 0.65, 0.54. In GL…h rows the seventh number repeats the
        /// first.
        /// </summary>
        public TimberSection[] SectionTable = new[] 
        {
            new TimberSection(SectionNames.C14, 14, 7, 350, 290, 8, 0.4, 16, 2, 3, 4.7, 0.23, 0.44, 0.29),
            new TimberSection(SectionNames.C16, 16, 8, 370, 310, 10, 0.4, 17, 2.2, 3.2, 5.4, 0.27, 0.50, 0.34),
            new TimberSection(SectionNames.C18, 18, 9, 380, 320, 11, 0.4, 18, 2.2, 3.4, 6, 0.30, 0.56, 0.38),
            new TimberSection(SectionNames.C20, 20, 9.5, 390, 330, 12, 0.4, 19, 2.3, 3.6, 6.4, 0.32, 0.59, 0.40),
            new TimberSection(SectionNames.C22, 22, 10, 410, 340, 13, 0.4, 20, 2.4, 3.8, 6.7, 0.33, 0.63, 0.42),
            new TimberSection(SectionNames.C24, 24, 11, 420, 350, 14, 0.4, 21, 2.5, 4.0, 7.4, 0.37, 0.69, 0.46),
            new TimberSection(SectionNames.C27, 27, 11.5, 450, 370, 16, 0.4, 22, 2.6, 4.0, 7.7, 0.38, 0.72, 0.48),
            new TimberSection(SectionNames.C30, 30, 12, 460, 380, 18, 0.4, 23, 2.7, 4.0, 8, 0.40, 0.75, 0.50),
            new TimberSection(SectionNames.C35, 35, 13, 480, 400, 21, 0.4, 25, 2.8, 4.0, 8.7, 0.43, 0.81, 0.54),
            new TimberSection(SectionNames.C40, 40, 14, 500, 420, 24, 0.4, 26, 2.9, 4.0, 9.4, 0.47, 0.88, 0.59),
            new TimberSection(SectionNames.C45, 45, 15, 520, 440, 27, 0.4, 27, 3.1, 4.0, 10, 0.50, 0.94, 0.63),
            new TimberSection(SectionNames.C50, 50, 16, 550, 460, 30, 0.4, 29, 3.2, 4.0, 10.7, 0.53, 1, 0.67),
            new TimberSection(SectionNames.D18, 18, 9.5, 570, 475, 11, 0.6, 18, 7.5, 3.4, 8, 0.63, 0.59, 0.50),
            new TimberSection(SectionNames.D24, 24, 10, 580, 485, 14, 0.6, 21, 7.8, 4.0, 8.5, 0.67, 0.62, 0.53),
            new TimberSection(SectionNames.D30, 30, 11, 640, 530, 18, 0.6, 23, 8, 4.0, 9.2, 0.73, 0.69, 0.58),
            new TimberSection(SectionNames.D35, 35, 12, 650, 540, 21, 0.6, 25, 8.1, 4.0, 10.1, 0.8, 0.75, 0.63),
            new TimberSection(SectionNames.D40, 40, 13, 660, 550, 24, 0.6, 26, 8.3, 4.0, 10.9, 0.86, 0.81, 0.68),
            new TimberSection(SectionNames.D50, 50, 14, 750, 620, 30, 0.6, 29, 9.3, 4.0, 11.8, 0.93, 0.88, 0.74),
            new TimberSection(SectionNames.D60, 60, 17, 840, 700, 36, 0.6, 32, 10.5, 4.50, 14.3, 1.13, 1.06, 0.89),
            new TimberSection(SectionNames.D70, 70, 20, 1080, 900, 42, 0.6, 34, 13.5, 5.0, 16.8, 1.33, 1.25, 1.05),
            new TimberSection(SectionNames.GL20c, 20, 10.4, 390, 330, 15, 0.5, 18.5, 2.5, 3.5, 8.6, 0.30, 0.65, 0.54),
            new TimberSection(SectionNames.GL22c, 22, 10.4, 410, 340, 16, 0.5, 20, 2.5, 3.5, 8.6, 0.30, 0.65, 0.54),
            new TimberSection(SectionNames.GL24c, 24, 11, 420, 350, 17, 0.5, 21.5, 2.5, 3.5, 9.1, 0.30, 0.65, 0.54),
            new TimberSection(SectionNames.GL26c, 26, 12, 450, 370, 19, 0.5, 23.5, 2.5, 3.5, 10, 0.30, 0.65, 0.54),
            new TimberSection(SectionNames.GL28c, 28, 12.5, 450, 370, 19.5, 0.5, 24, 2.5, 3.5, 10.4, 0.30, 0.65, 0.54),
            new TimberSection(SectionNames.GL30c, 30, 13, 460, 380, 19.5, 0.5, 24.5, 2.5, 3.5, 10.8, 0.30, 0.65, 0.54),
            new TimberSection(SectionNames.GL32c, 32, 13.5, 480, 400, 19.5, 0.5, 24.5, 2.5, 3.5, 11.2, 0.30, 0.65, 0.54),
            new TimberSection(SectionNames.GL20h, 20, 8.4, 390, 330, 16, 0.5, 20, 2.5, 3.5, 7, 0.30, 0.65, 0.54),
            new TimberSection(SectionNames.GL22h, 22, 10.5, 410, 340, 17.6, 0.5, 22, 2.5, 3.5, 8.8, 0.30, 0.65, 0.54),
            new TimberSection(SectionNames.GL24h, 24, 11.5, 420, 350, 19.2, 0.5, 24, 2.5, 3.5, 9.6, 0.30, 0.65, 0.54),
            new TimberSection(SectionNames.GL26h, 26, 12.1, 450, 370, 20.8, 0.5, 26, 2.5, 3.5, 10.1, 0.30, 0.65, 0.54),
            new TimberSection(SectionNames.GL28h, 28, 12.6, 450, 370, 22.3, 0.5, 28, 2.5, 3.5, 10.5, 0.30, 0.65, 0.54),
            new TimberSection(SectionNames.GL30h, 30, 13.6, 460, 380, 24, 0.5, 30, 2.5, 3.5, 11.3, 0.30, 0.65, 0.54),
            new TimberSection(SectionNames.GL32h, 32, 14.2, 480, 400, 25.6, 0.5, 32, 2.5, 3.5, 11.8, 0.30, 0.65, 0.54),
        };





        /// <summary>
        /// Each entry pairs an AnchorPoint, a BorderStyle and a MarginSettings value with one
        /// factor. Entries are grouped by stage, and each group is made of runs sharing a
        /// BorderStyle, listed Permanent, LongTerm, MediumTerm, ShortTerm, Instantaneous. Within
        /// every run the factor rises in that order. Stage0 to Stage3 are identical: Low and Mid
        /// give 0.6, 0.7, 0.8, 0.9, 1.1, and High gives 0.5, 0.55, 0.65, 0.7, 0.9. From Stage4 on
        /// no High entry appears and factors drop as low as 0.2. Low with Instantaneous stays 1.1
        /// throughout, and in Stage7 and Stage8 Mid appears only as ShortTerm 0.45 and
        /// Instantaneous 0.8.
        /// </summary>
        public UtilisationCheck[] KmodFactors = new[]
        {
            new UtilisationCheck(
            AnchorPoint.Stage0,
            BorderStyle.Low,
            MarginSettings.Permanent,
            0.6
            ),


            new UtilisationCheck(
            AnchorPoint.Stage0,
            BorderStyle.Low,
            MarginSettings.LongTerm,
            0.7
            ),


            new UtilisationCheck(
            AnchorPoint.Stage0,
            BorderStyle.Low,
            MarginSettings.MediumTerm,
            0.8
            ),


            new UtilisationCheck(
            AnchorPoint.Stage0,
            BorderStyle.Low,
            MarginSettings.ShortTerm,
            0.9
            ),


            new UtilisationCheck(
            AnchorPoint.Stage0,
            BorderStyle.Low,
            MarginSettings.Instantaneous,
            1.1
            ),


            new UtilisationCheck(
            AnchorPoint.Stage0,
            BorderStyle.Mid,
            MarginSettings.Permanent,
            0.6
            ),


            new UtilisationCheck(
            AnchorPoint.Stage0,
            BorderStyle.Mid,
            MarginSettings.LongTerm,
            0.7
            ),


            new UtilisationCheck(
            AnchorPoint.Stage0,
            BorderStyle.Mid,
            MarginSettings.MediumTerm,
            0.8
            ),


            new UtilisationCheck(
            AnchorPoint.Stage0,
            BorderStyle.Mid,
            MarginSettings.ShortTerm,
            0.9
            ),


            new UtilisationCheck(
            AnchorPoint.Stage0,
            BorderStyle.Mid,
            MarginSettings.Instantaneous,
            1.1
            ),


            new UtilisationCheck(
            AnchorPoint.Stage0,
            BorderStyle.High,
            MarginSettings.Permanent,
            0.5
            ),


            new UtilisationCheck(
            AnchorPoint.Stage0,
            BorderStyle.High,
            MarginSettings.LongTerm,
            0.55
            ),


            new UtilisationCheck(
            AnchorPoint.Stage0,
            BorderStyle.High,
            MarginSettings.MediumTerm,
            0.65
            ),


            new UtilisationCheck(
            AnchorPoint.Stage0,
            BorderStyle.High,
            MarginSettings.ShortTerm,
            0.7
            ),


            new UtilisationCheck(
            AnchorPoint.Stage0,
            BorderStyle.High,
            MarginSettings.Instantaneous,
            0.9
            ),


            new UtilisationCheck(
            AnchorPoint.Stage1,
            BorderStyle.Low,
            MarginSettings.Permanent,
            0.6
            ),


            new UtilisationCheck(
            AnchorPoint.Stage1,
            BorderStyle.Low,
            MarginSettings.LongTerm,
            0.7
            ),


            new UtilisationCheck(
            AnchorPoint.Stage1,
            BorderStyle.Low,
            MarginSettings.MediumTerm,
            0.8
            ),


            new UtilisationCheck(
            AnchorPoint.Stage1,
            BorderStyle.Low,
            MarginSettings.ShortTerm,
            0.9
            ),


            new UtilisationCheck(
            AnchorPoint.Stage1,
            BorderStyle.Low,
            MarginSettings.Instantaneous,
            1.1
            ),


            new UtilisationCheck(
            AnchorPoint.Stage1,
            BorderStyle.Mid,
            MarginSettings.Permanent,
            0.6
            ),


            new UtilisationCheck(
            AnchorPoint.Stage1,
            BorderStyle.Mid,
            MarginSettings.LongTerm,
            0.7
            ),


            new UtilisationCheck(
            AnchorPoint.Stage1,
            BorderStyle.Mid,
            MarginSettings.MediumTerm,
            0.8
            ),


            new UtilisationCheck(
            AnchorPoint.Stage1,
            BorderStyle.Mid,
            MarginSettings.ShortTerm,
            0.9
            ),


            new UtilisationCheck(
            AnchorPoint.Stage1,
            BorderStyle.Mid,
            MarginSettings.Instantaneous,
            1.1
            ),


            new UtilisationCheck(
            AnchorPoint.Stage1,
            BorderStyle.High,
            MarginSettings.Permanent,
            0.5
            ),


            new UtilisationCheck(
            AnchorPoint.Stage1,
            BorderStyle.High,
            MarginSettings.LongTerm,
            0.55
            ),


            new UtilisationCheck(
            AnchorPoint.Stage1,
            BorderStyle.High,
            MarginSettings.MediumTerm,
            0.65
            ),


            new UtilisationCheck(
            AnchorPoint.Stage1,
            BorderStyle.High,
            MarginSettings.ShortTerm,
            0.7
            ),


            new UtilisationCheck(
            AnchorPoint.Stage1,
            BorderStyle.High,
            MarginSettings.Instantaneous,
            0.9
            ),


            new UtilisationCheck(
            AnchorPoint.Stage2,
            BorderStyle.Low,
            MarginSettings.Permanent,
            0.6
            ),


            new UtilisationCheck(
            AnchorPoint.Stage2,
            BorderStyle.Low,
            MarginSettings.LongTerm,
            0.7
            ),


            new UtilisationCheck(
            AnchorPoint.Stage2,
            BorderStyle.Low,
            MarginSettings.MediumTerm,
            0.8
            ),


            new UtilisationCheck(
            AnchorPoint.Stage2,
            BorderStyle.Low,
            MarginSettings.ShortTerm,
            0.9
            ),


            new UtilisationCheck(
            AnchorPoint.Stage2,
            BorderStyle.Low,
            MarginSettings.Instantaneous,
            1.1
            ),


            new UtilisationCheck(
            AnchorPoint.Stage2,
            BorderStyle.Mid,
            MarginSettings.Permanent,
            0.6
            ),


            new UtilisationCheck(
            AnchorPoint.Stage2,
            BorderStyle.Mid,
            MarginSettings.LongTerm,
            0.7
            ),


            new UtilisationCheck(
            AnchorPoint.Stage2,
            BorderStyle.Mid,
            MarginSettings.MediumTerm,
            0.8
            ),


            new UtilisationCheck(
            AnchorPoint.Stage2,
            BorderStyle.Mid,
            MarginSettings.ShortTerm,
            0.9
            ),


            new UtilisationCheck(
            AnchorPoint.Stage2,
            BorderStyle.Mid,
            MarginSettings.Instantaneous,
            1.1
            ),


            new UtilisationCheck(
            AnchorPoint.Stage2,
            BorderStyle.High,
            MarginSettings.Permanent,
            0.5
            ),


            new UtilisationCheck(
            AnchorPoint.Stage2,
            BorderStyle.High,
            MarginSettings.LongTerm,
            0.55
            ),


            new UtilisationCheck(
            AnchorPoint.Stage2,
            BorderStyle.High,
            MarginSettings.MediumTerm,
            0.65
            ),


            new UtilisationCheck(
            AnchorPoint.Stage2,
            BorderStyle.High,
            MarginSettings.ShortTerm,
            0.7
            ),


            new UtilisationCheck(
            AnchorPoint.Stage2,
            BorderStyle.High,
            MarginSettings.Instantaneous,
            0.9
            ),


            new UtilisationCheck(
            AnchorPoint.Stage3,
            BorderStyle.Low,
            MarginSettings.Permanent,
            0.6
            ),


            new UtilisationCheck(
            AnchorPoint.Stage3,
            BorderStyle.Low,
            MarginSettings.LongTerm,
            0.7
            ),


            new UtilisationCheck(
            AnchorPoint.Stage3,
            BorderStyle.Low,
            MarginSettings.MediumTerm,
            0.8
            ),


            new UtilisationCheck(
            AnchorPoint.Stage3,
            BorderStyle.Low,
            MarginSettings.ShortTerm,
            0.9
            ),


            new UtilisationCheck(
            AnchorPoint.Stage3,
            BorderStyle.Low,
            MarginSettings.Instantaneous,
            1.1
            ),


            new UtilisationCheck(
            AnchorPoint.Stage3,
            BorderStyle.Mid,
            MarginSettings.Permanent,
            0.6
            ),


            new UtilisationCheck(
            AnchorPoint.Stage3,
            BorderStyle.Mid,
            MarginSettings.LongTerm,
            0.7
            ),


            new UtilisationCheck(
            AnchorPoint.Stage3,
            BorderStyle.Mid,
            MarginSettings.MediumTerm,
            0.8
            ),


            new UtilisationCheck(
            AnchorPoint.Stage3,
            BorderStyle.Mid,
            MarginSettings.ShortTerm,
            0.9
            ),


            new UtilisationCheck(
            AnchorPoint.Stage3,
            BorderStyle.Mid,
            MarginSettings.Instantaneous,
            1.1
            ),


            new UtilisationCheck(
            AnchorPoint.Stage3,
            BorderStyle.High,
            MarginSettings.Permanent,
            0.5
            ),


            new UtilisationCheck(
            AnchorPoint.Stage3,
            BorderStyle.High,
            MarginSettings.LongTerm,
            0.55
            ),


            new UtilisationCheck(
            AnchorPoint.Stage3,
            BorderStyle.High,
            MarginSettings.MediumTerm,
            0.65
            ),


            new UtilisationCheck(
            AnchorPoint.Stage3,
            BorderStyle.High,
            MarginSettings.ShortTerm,
            0.7
            ),


            new UtilisationCheck(
            AnchorPoint.Stage3,
            BorderStyle.High,
            MarginSettings.Instantaneous,
            0.9
            ),


            new UtilisationCheck(
            AnchorPoint.Stage4,
            BorderStyle.Low,
            MarginSettings.Permanent,
            0.3
            ),


            new UtilisationCheck(
            AnchorPoint.Stage4,
            BorderStyle.Low,
            MarginSettings.LongTerm,
            0.45
            ),


            new UtilisationCheck(
            AnchorPoint.Stage4,
            BorderStyle.Low,
            MarginSettings.MediumTerm,
            0.65
            ),


            new UtilisationCheck(
            AnchorPoint.Stage4,
            BorderStyle.Low,
            MarginSettings.ShortTerm,
            0.85
            ),


            new UtilisationCheck(
            AnchorPoint.Stage4,
            BorderStyle.Low,
            MarginSettings.Instantaneous,
            1.1
            ),


            new UtilisationCheck(
            AnchorPoint.Stage4,
            BorderStyle.Low,
            MarginSettings.Permanent,
            0.4
            ),


            new UtilisationCheck(
            AnchorPoint.Stage4,
            BorderStyle.Low,
            MarginSettings.LongTerm,
            0.5
            ),


            new UtilisationCheck(
            AnchorPoint.Stage4,
            BorderStyle.Low,
            MarginSettings.MediumTerm,
            0.7
            ),


            new UtilisationCheck(
            AnchorPoint.Stage4,
            BorderStyle.Low,
            MarginSettings.ShortTerm,
            0.9
            ),


            new UtilisationCheck(
            AnchorPoint.Stage4,
            BorderStyle.Low,
            MarginSettings.Instantaneous,
            1.1
            ),


            new UtilisationCheck(
            AnchorPoint.Stage4,
            BorderStyle.Mid,
            MarginSettings.Permanent,
            0.3
            ),


            new UtilisationCheck(
            AnchorPoint.Stage4,
            BorderStyle.Mid,
            MarginSettings.LongTerm,
            0.4
            ),


            new UtilisationCheck(
            AnchorPoint.Stage4,
            BorderStyle.Mid,
            MarginSettings.MediumTerm,
            0.55
            ),


            new UtilisationCheck(
            AnchorPoint.Stage4,
            BorderStyle.Mid,
            MarginSettings.ShortTerm,
            0.7
            ),


            new UtilisationCheck(
            AnchorPoint.Stage4,
            BorderStyle.Mid,
            MarginSettings.Instantaneous,
            0.9
            ),


            new UtilisationCheck(
            AnchorPoint.Stage5,
            BorderStyle.Low,
            MarginSettings.Permanent,
            0.3
            ),


            new UtilisationCheck(
            AnchorPoint.Stage5,
            BorderStyle.Low,
            MarginSettings.LongTerm,
            0.45
            ),


            new UtilisationCheck(
            AnchorPoint.Stage5,
            BorderStyle.Low,
            MarginSettings.MediumTerm,
            0.65
            ),


            new UtilisationCheck(
            AnchorPoint.Stage5,
            BorderStyle.Low,
            MarginSettings.ShortTerm,
            0.85
            ),


            new UtilisationCheck(
            AnchorPoint.Stage5,
            BorderStyle.Low,
            MarginSettings.Instantaneous,
            1.1
            ),


            new UtilisationCheck(
            AnchorPoint.Stage5,
            BorderStyle.Mid,
            MarginSettings.Permanent,
            0.2
            ),


            new UtilisationCheck(
            AnchorPoint.Stage5,
            BorderStyle.Mid,
            MarginSettings.LongTerm,
            0.3
            ),


            new UtilisationCheck(
            AnchorPoint.Stage5,
            BorderStyle.Mid,
            MarginSettings.MediumTerm,
            0.45
            ),


            new UtilisationCheck(
            AnchorPoint.Stage5,
            BorderStyle.Mid,
            MarginSettings.ShortTerm,
            0.6
            ),


            new UtilisationCheck(
            AnchorPoint.Stage5,
            BorderStyle.Mid,
            MarginSettings.Instantaneous,
            0.8
            ),


            new UtilisationCheck(
            AnchorPoint.Stage5,
            BorderStyle.Low,
            MarginSettings.Permanent,
            0.4
            ),


            new UtilisationCheck(
            AnchorPoint.Stage5,
            BorderStyle.Low,
            MarginSettings.LongTerm,
            0.5
            ),


            new UtilisationCheck(
            AnchorPoint.Stage5,
            BorderStyle.Low,
            MarginSettings.MediumTerm,
            0.7
            ),


            new UtilisationCheck(
            AnchorPoint.Stage5,
            BorderStyle.Low,
            MarginSettings.ShortTerm,
            0.9
            ),


            new UtilisationCheck(
            AnchorPoint.Stage5,
            BorderStyle.Low,
            MarginSettings.Instantaneous,
            1.1
            ),


            new UtilisationCheck(
            AnchorPoint.Stage5,
            BorderStyle.Mid,
            MarginSettings.Permanent,
            0.3
            ),


            new UtilisationCheck(
            AnchorPoint.Stage5,
            BorderStyle.Mid,
            MarginSettings.LongTerm,
            0.4
            ),


            new UtilisationCheck(
            AnchorPoint.Stage5,
            BorderStyle.Mid,
            MarginSettings.MediumTerm,
            0.55
            ),


            new UtilisationCheck(
            AnchorPoint.Stage5,
            BorderStyle.Mid,
            MarginSettings.ShortTerm,
            0.7
            ),


            new UtilisationCheck(
            AnchorPoint.Stage5,
            BorderStyle.Mid,
            MarginSettings.Instantaneous,
            0.9
            ),


            new UtilisationCheck(
            AnchorPoint.Stage6,
            BorderStyle.Low,
            MarginSettings.Permanent,
            0.3
            ),


            new UtilisationCheck(
            AnchorPoint.Stage6,
            BorderStyle.Low,
            MarginSettings.LongTerm,
            0.45
            ),


            new UtilisationCheck(
            AnchorPoint.Stage6,
            BorderStyle.Low,
            MarginSettings.MediumTerm,
            0.65
            ),


            new UtilisationCheck(
            AnchorPoint.Stage6,
            BorderStyle.Low,
            MarginSettings.ShortTerm,
            0.85
            ),


            new UtilisationCheck(
            AnchorPoint.Stage6,
            BorderStyle.Low,
            MarginSettings.Instantaneous,
            1.1
            ),


            new UtilisationCheck(
            AnchorPoint.Stage6,
            BorderStyle.Mid,
            MarginSettings.Permanent,
            0.2
            ),


            new UtilisationCheck(
            AnchorPoint.Stage6,
            BorderStyle.Mid,
            MarginSettings.LongTerm,
            0.3
            ),


            new UtilisationCheck(
            AnchorPoint.Stage6,
            BorderStyle.Mid,
            MarginSettings.MediumTerm,
            0.45
            ),


            new UtilisationCheck(
            AnchorPoint.Stage6,
            BorderStyle.Mid,
            MarginSettings.ShortTerm,
            0.6
            ),


            new UtilisationCheck(
            AnchorPoint.Stage6,
            BorderStyle.Mid,
            MarginSettings.Instantaneous,
            0.8
            ),


            new UtilisationCheck(
            AnchorPoint.Stage7,
            BorderStyle.Low,
            MarginSettings.Permanent,
            0.2
            ),


            new UtilisationCheck(
            AnchorPoint.Stage7,
            BorderStyle.Low,
            MarginSettings.LongTerm,
            0.4
            ),


            new UtilisationCheck(
            AnchorPoint.Stage7,
            BorderStyle.Low,
            MarginSettings.MediumTerm,
            0.6
            ),


            new UtilisationCheck(
            AnchorPoint.Stage7,
            BorderStyle.Low,
            MarginSettings.ShortTerm,
            0.8
            ),


            new UtilisationCheck(
            AnchorPoint.Stage7,
            BorderStyle.Low,
            MarginSettings.Instantaneous,
            1.1
            ),


            new UtilisationCheck(
            AnchorPoint.Stage7,
            BorderStyle.Low,
            MarginSettings.Permanent,
            0.2
            ),


            new UtilisationCheck(
            AnchorPoint.Stage7,
            BorderStyle.Low,
            MarginSettings.LongTerm,
            0.4
            ),


            new UtilisationCheck(
            AnchorPoint.Stage7,
            BorderStyle.Low,
            MarginSettings.MediumTerm,
            0.6
            ),


            new UtilisationCheck(
            AnchorPoint.Stage7,
            BorderStyle.Low,
            MarginSettings.ShortTerm,
            0.8
            ),


            new UtilisationCheck(
            AnchorPoint.Stage7,
            BorderStyle.Low,
            MarginSettings.Instantaneous,
            1.1
            ),


            new UtilisationCheck(
            AnchorPoint.Stage7,
            BorderStyle.Mid,
            MarginSettings.ShortTerm,
            0.45
            ),


            new UtilisationCheck(
            AnchorPoint.Stage7,
            BorderStyle.Mid,
            MarginSettings.Instantaneous,
            0.8
            ),


            new UtilisationCheck(
            AnchorPoint.Stage8,
            BorderStyle.Low,
            MarginSettings.Permanent,
            0.2
            ),


            new UtilisationCheck(
            AnchorPoint.Stage8,
            BorderStyle.Low,
            MarginSettings.LongTerm,
            0.4
            ),


            new UtilisationCheck(
            AnchorPoint.Stage8,
            BorderStyle.Low,
            MarginSettings.MediumTerm,
            0.6
            ),


            new UtilisationCheck(
            AnchorPoint.Stage8,
            BorderStyle.Low,
            MarginSettings.ShortTerm,
            0.8
            ),


            new UtilisationCheck(
            AnchorPoint.Stage8,
            BorderStyle.Low,
            MarginSettings.Instantaneous,
            1.1
            ),


            new UtilisationCheck(
            AnchorPoint.Stage8,
            BorderStyle.Mid,
            MarginSettings.ShortTerm,
            0.45
            ),


            new UtilisationCheck(
            AnchorPoint.Stage8,
            BorderStyle.Mid,
            MarginSettings.Instantaneous,
            0.8
            )
        };





        /// <summary>
        /// Shear modification factors, keyed the same way as KmodFactors but given only for
        /// Stage0 to Stage2. No shear entry exists for Stage3 or later. In every group Permanent
        /// and LongTerm share one factor, and the three stages are identical. Low and Mid give 0.5,
        /// 0.5, 0.65, 0.8 and 1.1; High gives 0.4, 0.4, 0.55, 0.65 and 0.75. For the same key the
        /// shear factor is never above the strength factor. For example, Stage0, Low, MediumTerm is
        /// 0.65 here and 0.8 in KmodFactors, and both tables give 1.1 for Low with
        /// Instantaneous.
        /// </summary>
        public UtilisationCheck[] ShearKmodFactors = new[]
        {
            new UtilisationCheck(
            AnchorPoint.Stage0,
            BorderStyle.Low,
            MarginSettings.Permanent,
            0.5
            ),


            new UtilisationCheck(
            AnchorPoint.Stage0,
            BorderStyle.Low,
            MarginSettings.LongTerm,
            0.5
            ),


            new UtilisationCheck(
            AnchorPoint.Stage0,
            BorderStyle.Low,
            MarginSettings.MediumTerm,
            0.65
            ),


            new UtilisationCheck(
            AnchorPoint.Stage0,
            BorderStyle.Low,
            MarginSettings.ShortTerm,
            0.8
            ),


            new UtilisationCheck(
            AnchorPoint.Stage0,
            BorderStyle.Low,
            MarginSettings.Instantaneous,
            1.1
            ),


            new UtilisationCheck(
            AnchorPoint.Stage0,
            BorderStyle.Mid,
            MarginSettings.Permanent,
            0.5
            ),


            new UtilisationCheck(
            AnchorPoint.Stage0,
            BorderStyle.Mid,
            MarginSettings.LongTerm,
            0.5
            ),


            new UtilisationCheck(
            AnchorPoint.Stage0,
            BorderStyle.Mid,
            MarginSettings.MediumTerm,
            0.65
            ),


            new UtilisationCheck(
            AnchorPoint.Stage0,
            BorderStyle.Mid,
            MarginSettings.ShortTerm,
            0.8
            ),


            new UtilisationCheck(
            AnchorPoint.Stage0,
            BorderStyle.Mid,
            MarginSettings.Instantaneous,
            1.1
            ),


            new UtilisationCheck(
            AnchorPoint.Stage0,
            BorderStyle.High,
            MarginSettings.Permanent,
            0.4
            ),


            new UtilisationCheck(
            AnchorPoint.Stage0,
            BorderStyle.High,
            MarginSettings.LongTerm,
            0.4
            ),


            new UtilisationCheck(
            AnchorPoint.Stage0,
            BorderStyle.High,
            MarginSettings.MediumTerm,
            0.55
            ),


            new UtilisationCheck(
            AnchorPoint.Stage0,
            BorderStyle.High,
            MarginSettings.ShortTerm,
            0.65
            ),


            new UtilisationCheck(
            AnchorPoint.Stage0,
            BorderStyle.High,
            MarginSettings.Instantaneous,
            0.75
            ),


            new UtilisationCheck(
            AnchorPoint.Stage1,
            BorderStyle.Low,
            MarginSettings.Permanent,
            0.5
            ),


            new UtilisationCheck(
            AnchorPoint.Stage1,
            BorderStyle.Low,
            MarginSettings.LongTerm,
            0.5
            ),


            new UtilisationCheck(
            AnchorPoint.Stage1,
            BorderStyle.Low,
            MarginSettings.MediumTerm,
            0.65
            ),


            new UtilisationCheck(
            AnchorPoint.Stage1,
            BorderStyle.Low,
            MarginSettings.ShortTerm,
            0.8
            ),


            new UtilisationCheck(
            AnchorPoint.Stage1,
            BorderStyle.Low,
            MarginSettings.Instantaneous,
            1.1
            ),


            new UtilisationCheck(
            AnchorPoint.Stage1,
            BorderStyle.Mid,
            MarginSettings.Permanent,
            0.5
            ),


            new UtilisationCheck(
            AnchorPoint.Stage1,
            BorderStyle.Mid,
            MarginSettings.LongTerm,
            0.5
            ),


            new UtilisationCheck(
            AnchorPoint.Stage1,
            BorderStyle.Mid,
            MarginSettings.MediumTerm,
            0.65
            ),


            new UtilisationCheck(
            AnchorPoint.Stage1,
            BorderStyle.Mid,
            MarginSettings.ShortTerm,
            0.8
            ),


            new UtilisationCheck(
            AnchorPoint.Stage1,
            BorderStyle.Mid,
            MarginSettings.Instantaneous,
            1.1
            ),


            new UtilisationCheck(
            AnchorPoint.Stage1,
            BorderStyle.High,
            MarginSettings.Permanent,
            0.4
            ),


            new UtilisationCheck(
            AnchorPoint.Stage1,
            BorderStyle.High,
            MarginSettings.LongTerm,
            0.4
            ),


            new UtilisationCheck(
            AnchorPoint.Stage1,
            BorderStyle.High,
            MarginSettings.MediumTerm,
            0.55
            ),


            new UtilisationCheck(
            AnchorPoint.Stage1,
            BorderStyle.High,
            MarginSettings.ShortTerm,
            0.65
            ),


            new UtilisationCheck(
            AnchorPoint.Stage1,
            BorderStyle.High,
            MarginSettings.Instantaneous,
            0.75
            ),


            new UtilisationCheck(
            AnchorPoint.Stage2,
            BorderStyle.Low,
            MarginSettings.Permanent,
            0.5
            ),


            new UtilisationCheck(
            AnchorPoint.Stage2,
            BorderStyle.Low,
            MarginSettings.LongTerm,
            0.5
            ),


            new UtilisationCheck(
            AnchorPoint.Stage2,
            BorderStyle.Low,
            MarginSettings.MediumTerm,
            0.65
            ),


            new UtilisationCheck(
            AnchorPoint.Stage2,
            BorderStyle.Low,
            MarginSettings.ShortTerm,
            0.8
            ),


            new UtilisationCheck(
            AnchorPoint.Stage2,
            BorderStyle.Low,
            MarginSettings.Instantaneous,
            1.1
            ),


            new UtilisationCheck(
            AnchorPoint.Stage2,
            BorderStyle.Mid,
            MarginSettings.Permanent,
            0.5
            ),


            new UtilisationCheck(
            AnchorPoint.Stage2,
            BorderStyle.Mid,
            MarginSettings.LongTerm,
            0.5
            ),


            new UtilisationCheck(
            AnchorPoint.Stage2,
            BorderStyle.Mid,
            MarginSettings.MediumTerm,
            0.65
            ),


            new UtilisationCheck(
            AnchorPoint.Stage2,
            BorderStyle.Mid,
            MarginSettings.ShortTerm,
            0.8
            ),


            new UtilisationCheck(
            AnchorPoint.Stage2,
            BorderStyle.Mid,
            MarginSettings.Instantaneous,
            1.1
            ),


            new UtilisationCheck(
            AnchorPoint.Stage2,
            BorderStyle.High,
            MarginSettings.Permanent,
            0.4
            ),


            new UtilisationCheck(
            AnchorPoint.Stage2,
            BorderStyle.High,
            MarginSettings.LongTerm,
            0.4
            ),


            new UtilisationCheck(
            AnchorPoint.Stage2,
            BorderStyle.High,
            MarginSettings.MediumTerm,
            0.55
            ),


            new UtilisationCheck(
            AnchorPoint.Stage2,
            BorderStyle.High,
            MarginSettings.ShortTerm,
            0.65
            ),


            new UtilisationCheck(
            AnchorPoint.Stage2,
            BorderStyle.High,
            MarginSettings.Instantaneous,
            0.75
            )
        };





        /// <summary>
        /// Unlike KmodFactors and ShearKmodFactors, an entry here has no MarginSettings, so one
        /// factor covers every duration for a given AnchorPoint and BorderStyle. Stage0 to Stage2
        /// give Low 0.6, Mid 0.8 and High 2. Stage3 raises these to 0.8, 1 and 2.5. No later stage
        /// has a High entry, the same cut-off as in KmodFactors. From Stage4 onward every factor
        /// lies between 1.5 and 4, with Stage7 highest at 3 for Low and 4 for Mid. Each Mid factor
        /// is larger than the Low listed just before it, for example 2.25 against 3 in Stage6.
        /// </summary>
        public ReferenceRow[] KdefFactors = new[] {
            new ReferenceRow(
            AnchorPoint.Stage0,
            BorderStyle.Low,
            0.6
            ),
            new ReferenceRow(
            AnchorPoint.Stage0,
            BorderStyle.Mid,
            0.8
            ),
            new ReferenceRow(
            AnchorPoint.Stage0,
            BorderStyle.High,
            2
            ),
            new ReferenceRow(
            AnchorPoint.Stage1,
            BorderStyle.Low,
            0.6
            ),
            new ReferenceRow(
            AnchorPoint.Stage1,
            BorderStyle.Mid,
            0.8
            ),
            new ReferenceRow(
            AnchorPoint.Stage1,
            BorderStyle.High,
            2
            ),
            new ReferenceRow(
            AnchorPoint.Stage2,
            BorderStyle.Low,
            0.6
            ),
            new ReferenceRow(
            AnchorPoint.Stage2,
            BorderStyle.Mid,
            0.8
            ),
            new ReferenceRow(
            AnchorPoint.Stage2,
            BorderStyle.High,
            2
            ),
            new ReferenceRow(
            AnchorPoint.Stage3,
            BorderStyle.Low,
            0.8
            ),
            new ReferenceRow(
            AnchorPoint.Stage3,
            BorderStyle.Mid,
            1
            ),
            new ReferenceRow(
            AnchorPoint.Stage3,
            BorderStyle.High,
            2.5
            ),
            new ReferenceRow(
            AnchorPoint.Stage4,
            BorderStyle.Low,
            1.5
            ),
            new ReferenceRow(
            AnchorPoint.Stage4,
            BorderStyle.Mid,
            2.25
            ),
            new ReferenceRow(
            AnchorPoint.Stage5,
            BorderStyle.Low,
            2.25
            ),
            new ReferenceRow(
            AnchorPoint.Stage5,
            BorderStyle.Mid,
            3
            ),
            new ReferenceRow(
            AnchorPoint.Stage5,
            BorderStyle.Low,
            1.5
            ),
            new ReferenceRow(
            AnchorPoint.Stage5,
            BorderStyle.Mid,
            2.25
            ),
            new ReferenceRow(
            AnchorPoint.Stage6,
            BorderStyle.Low,
            2.25
            ),
            new ReferenceRow(
            AnchorPoint.Stage6,
            BorderStyle.Mid,
            3
            ),
            new ReferenceRow(
            AnchorPoint.Stage7,
            BorderStyle.Low,
            3
            ),
            new ReferenceRow(
            AnchorPoint.Stage7,
            BorderStyle.Mid,
            4
            ),
            new ReferenceRow(
            AnchorPoint.Stage8,
            BorderStyle.Low,
            2.25
            ),
            new ReferenceRow(
            AnchorPoint.Stage8,
            BorderStyle.Mid,
            3
            ),
        };





        /// <summary>
        /// These symbols are instance fields rather than constants, so every Options object carries
        /// its own copy, and code inside the class may reassign them. A single char fits each one
        /// because every symbol here, the arrow included, lies in the Basic Multilingual Plane and
        /// takes one UTF-16 code unit. A symbol outside that plane would need a string instead.
        /// </summary>
        private char diameterSymbol = 'Ø';
        /// <summary>
        /// The literals in this block are non-ASCII, so the source has to stay in an encoding the
        /// compiler reads correctly, such as UTF-8. Saving it in another encoding would change the
        /// characters these fields end up holding.
        /// </summary>
        private char halfSymbol = '½';
        private char thirdSymbol = '⅓';
        private char eighthSymbol = '⅛';
        private char quarterSymbol = '¼';
        /// <summary>
        /// Of the six symbol fields, this is the only public one, so code outside Options can read
        /// it or replace it. The other five can be used only by code inside the Options class.
        /// </summary>
        public char ArrowSymbol = '→';





        /// <summary>
        /// The empty braces form a collection initialiser with no elements, so the result is the
        /// same as a plain new list. It is empty for every new Options object and already present
        /// when Initialise runs.
        /// </summary>
        public List<Dimensions> Notes =
        new List<Dimensions> { };



        /// <summary>
        /// Needs only the resources argument from outside. C# runs instance field initialisers
        /// before the constructor body, so every table and list above has been built by the time
        /// this body starts. The argument is stored exactly as passed, with no check or copy made
        /// here.
        /// </summary>
        public Options(MessageResources resources) {
            // Language is assigned before Initialise is called, so Initialise sees it already set.
            Language = resources;
            // Runs last, after Language has been set and after all field initialisers, so
            // Initialise starts from the table values listed above. This constructor always passes
            // CalcOptions.Default, the same argument for every new Options object.
            Initialise(CalcOptions.Default);
        }
    }

}
