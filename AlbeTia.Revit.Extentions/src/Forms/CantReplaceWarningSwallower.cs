/*
 * Checks the failures raised during a Revit transaction and rolls it back, with an error dialog,
 * once any message has three attempted resolutions, or silently on a CannotMakeTypeCB failure;
 * otherwise lets processing continue.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

namespace AlbeTia.Revit.Extentions.Forms {
    public class CantReplaceWarningSwallower : IFailuresPreprocessor {
        public FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor) {
            var failureMessages = failuresAccessor.GetFailureMessages();

            foreach (FailureMessageAccessor failureMessageAccessor in failureMessages) {
                var attemptedResolutions = failuresAccessor.GetAttemptedResolutionTypes(failureMessageAccessor);
                // Checked before the definition test, so a CannotMakeTypeCB message already tried
                // three times still shows the dialog.
                if (attemptedResolutions.Count >= 3) {
                    TaskDialog.Show("Error", "Cannot resolve failures - transaction will be rolled back.");
                    return FailureProcessingResult.ProceedWithRollBack;
                }

                if (failureMessageAccessor.GetFailureDefinitionId() ==
                    BuiltInFailures.FamilyFailures.CannotMakeTypeCB) return FailureProcessingResult.ProceedWithRollBack;
            }

            // Reached only when no message forced a rollback, including when there are no
            // failures.
            return FailureProcessingResult.Continue;
        }
    }
}
