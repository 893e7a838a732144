// Stand-in for the Revit API (Autodesk.Revit.DB failure processing): the failures that a
// transaction posts, handed to a failures preprocessor. Only the members that the add-ins call are here.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public enum FailureProcessingResult { Continue, ProceedWithRollBack, ProceedWithCommit, WaitForUserInput }

    public enum FailureResolutionType { Invalid, Default, MoveElements, DeleteElements, SetValue, SaveDocument, DetachElements, UnlockConstraints, SkipElements, ShowElements, FixElements, CreateElements, QuitEditMode, Others }

    public interface IFailuresPreprocessor
    {
        FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor);
    }

    public partial class FailureDefinitionId : IEquatable<FailureDefinitionId>
    {
        public FailureDefinitionId(Guid guid) { Guid = guid; }
        public Guid Guid { get; }

        public bool Equals(FailureDefinitionId other) => !(other is null) && other.Guid == Guid;
        public override bool Equals(object obj) => Equals(obj as FailureDefinitionId);
        public override int GetHashCode() => Guid.GetHashCode();
        public static bool operator ==(FailureDefinitionId a, FailureDefinitionId b) => a is null ? b is null : a.Equals(b);
        public static bool operator !=(FailureDefinitionId a, FailureDefinitionId b) => !(a == b);
    }

    public static partial class BuiltInFailures
    {
        public static partial class FamilyFailures
        {
            public static FailureDefinitionId CannotMakeTypeCB { get; } = new FailureDefinitionId(new Guid("3c1d2f5e-8a4b-4e7c-9b1a-6d2e0f4a7c01"));
        }
    }

    /// <summary>One failure posted in a transaction, with the resolutions already tried on it.</summary>
    public partial class FailureMessageAccessor
    {
        private readonly FailureDefinitionId _id;
        internal readonly List<FailureResolutionType> AttemptedResolutions;

        public FailureMessageAccessor(FailureDefinitionId id, params FailureResolutionType[] attemptedResolutions)
        {
            _id = id;
            AttemptedResolutions = attemptedResolutions.ToList();
        }

        public FailureDefinitionId GetFailureDefinitionId() => _id;
    }

    /// <summary>The failures of the transaction being finished, as Revit hands them to a preprocessor.</summary>
    public partial class FailuresAccessor
    {
        private readonly List<FailureMessageAccessor> _messages;

        public FailuresAccessor(IEnumerable<FailureMessageAccessor> messages)
        {
            _messages = messages.ToList();
        }

        public IList<FailureMessageAccessor> GetFailureMessages() => _messages.ToList();
        public IList<FailureResolutionType> GetAttemptedResolutionTypes(FailureMessageAccessor failure) => failure.AttemptedResolutions.ToList();
    }
}
