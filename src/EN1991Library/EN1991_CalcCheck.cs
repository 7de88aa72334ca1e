/*
 * Holds one wind-action step as an article code plus its result lines in order, next to the enums
 * that name articles and result kinds and a two-member selector.
 */
using System.Collections.Generic;

namespace EN1991Library
{
    /// <summary>
    /// One recorded wind-action step: the article it follows and its result lines.
    /// </summary>
    public class EN1991_CalcCheck
    {
        /// <summary>
        /// Nothing here sets it, so a new step keeps the enum default, value 0, which is its first
        /// member.
        /// </summary>
        public ArticleCode m_art;
        /// <summary>
        /// Created with the object, so AddLine never meets a null list; duplicate lines are kept.
        /// </summary>
        public List<string> m_lines = new List<string>();

        public void AddLine(string message)
        {
            // The message is added as given, null or empty text included.
            m_lines.Add(message);
        }
    }

    /// <summary>
    /// Members get the values 0 to 18 in order, so reordering them changes any stored or compared
    /// number.
    /// </summary>
    public enum ArticleCode
    {
        c8939db397174df33944c702be012f0f2,
        c2712c449ae612feeb7f782a96a2d5e78,
        c498284f6e03578b1e464e247ad80a689,
        c69a60af69e188ba9581d9cd2bcf45322,
        c2391022bca485637bd5850fd3174a04a,
        cfe3dfc312428218a6758c6038500322b,
        c950e9618a4242d2499c97903d09c6dfe,
        cc6981ab62f374ea78d3caeac014ae121,
        ce588b10048e9df8d76f7596c28d97c11,
        cba585be087931c0a98226d211e96487c,
        c4363750228259413dc52b2198e7a13fb,
        cbaa0592d65267a8fd4721e8165adb431,
        cf32b08b13cf5c95069adc41c3a717a50,
        c588f124082c7536f7627ab6392bf6201,
        cc25769a458fec15acf49359ae90c3f34,
        c102da93c13cff0c84c377f28de8dfc2d,
        cef4d239566baf0886115ce6f31f80bda,
        c9cdf7792a3381203b13b38f6729fe1da,
        c5f39c62eb96ec803e2936d4d5ba38c99
    }

    /// <summary>
    /// The first three pick a vertex of a ShapeCoefficientTable row; the other eight are the
    /// categories of GetCoefficient and GetCategoryName.
    /// </summary>
    public enum ResultKind
    {
        /// <summary>
        /// Values run 0 to 10; the three vertex members hold 0, 1 and 2.
        /// </summary>
        c8eee5fd7506bfc3f05694bfe4574fdac,
        cccf3219366667efa2d4911e9b9a1322e,
        c39694b54b10b711ee1a3da6e618c9d26,
        c03c7b2b7a78bd9b96dbcfb5200670d5d,
        c699c764b9ff0ebf357cb9a8a2ee192dc,
        c947e3bd140afd487fb54a5b9e6c5bf6d,
        cd60fb5b97e7f17024676d27586d3afae,
        c235a93766f5ddb1d9e1c09ac110cb552,
        c6d7058718f2106a1498dc0378a637b71,
        c29bb6e28e564e6531de3c48983e5f2c7,
        c4ce5179a978f418a031a41369512e72b
    }

    /// <summary>
    /// The two members are 0 and 1, so an unset field holds the first.
    /// </summary>
    public enum ValueSelector
    {
        c02b620ca6fad1d2cf0b9a91d8dffb495,
        c7a5eb857b36678d7710a56e16f5c1c63
    }
}
