/*
 * Passes hand-built failure messages to CantReplaceWarningSwallower.PreprocessFailures and checks
 * its result. A message that offers three resolution types, or a CannotMakeTypeCB failure among
 * the messages, should give ProceedWithRollBack. A message with only two resolution types should
 * give Continue.
 */
using AlbeTia.Revit.Extentions.Forms;
using Autodesk.Revit.DB;
using Xunit;

namespace AlbeTia.Tests
{
    public class RevitExtentionsTests
    {
        /// <summary>
        /// Every call wraps all the given messages in one FailuresAccessor and uses a new
        /// swallower, so no state carries over between tests.
        /// </summary>
        private static FailureProcessingResult Preprocess(params FailureMessageAccessor[] messages) =>
            new CantReplaceWarningSwallower().PreprocessFailures(new FailuresAccessor(messages));

        /// <summary>
        /// A new random id, so it can never equal a built-in failure definition such as
        /// CannotMakeTypeCB.
        /// </summary>
        private static readonly FailureDefinitionId otherFailure = new FailureDefinitionId(System.Guid.NewGuid());

        [Fact]
        public void CantReplaceWarningSwallower_ThreeAttemptedResolutions_RollsBack()
        {
            Assert.Equal(FailureProcessingResult.ProceedWithRollBack, Preprocess(
                new FailureMessageAccessor(otherFailure, FailureResolutionType.Default, FailureResolutionType.SetValue, FailureResolutionType.DeleteElements)));
        }

        [Fact]
        public void CantReplaceWarningSwallower_CannotMakeType_RollsBack()
        {
            Assert.Equal(FailureProcessingResult.ProceedWithRollBack, Preprocess(
                new FailureMessageAccessor(otherFailure),
                new FailureMessageAccessor(BuiltInFailures.FamilyFailures.CannotMakeTypeCB)));
        }

        [Fact]
        public void CantReplaceWarningSwallower_OtherFailures_Continue()
        {
            Assert.Equal(FailureProcessingResult.Continue, Preprocess(
                new FailureMessageAccessor(otherFailure, FailureResolutionType.Default, FailureResolutionType.SetValue)));
        }
    }
}
