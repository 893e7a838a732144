/*
 * Checks that FuncProvider calls its function again on every Provide instead of keeping the first
 * value, and that a null function is accepted by the constructor and fails only when Provide runs.
 */
using System;
using Tallenex.Revit.FramingDimensioning.Common.Providers;
using Xunit;

namespace AlbeTia.Tests
{
    public class ProvidersTests
    {
        [Fact]
        public void FuncProvider_Provide_RunsTheFunctionOnEveryCall()
        {
            int calls = 0;
            // The counter shows there is no caching: the first call returns 1 and the second
            // returns 2.
            var provider = new FuncProvider<int>(() => ++calls);

            Assert.Equal(1, provider.Provide());
            Assert.Equal(2, provider.Provide());
        }

        [Fact]
        public void FuncProvider_NullFunction_FailsOnlyWhenProvideRuns()
        {
            var provider = new FuncProvider<string>(null);

            Assert.Throws<NullReferenceException>(() => provider.Provide());
        }
    }
}
