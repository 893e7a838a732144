// Stand-in for the Software Potential licence agent: there are no licence stores here, and every
// licensed method is refused. Only the members that the add-ins call are here.
using System;
using System.Collections.Generic;

namespace Sp.Agent
{
    /// <summary>Entry point of the agent.</summary>
    public static class SpAgent
    {
        public static AgentConfiguration Configuration { get; } = new AgentConfiguration();

        public static global::Sp.Agent.Distributed.DistributedLicensing Distributed { get; } = new global::Sp.Agent.Distributed.DistributedLicensing();
    }

    /// <summary>The agent's store configuration.</summary>
    public class AgentConfiguration
    {
        /// <summary>The stand-in keeps no stores, so there is nothing to initialize.</summary>
        public void VerifyStoresInitialized()
        {
        }
    }
}

namespace Sp.Agent.Distributed
{
    /// <summary>Licences acquired from a distributor.</summary>
    public class DistributedLicensing
    {
        /// <summary>No distributor is reachable from the stand-in: nothing is acquired.</summary>
        public void Acquire(Func<ISet<string>[], IEnumerable<string>> selector)
        {
        }
    }
}

namespace Sp.Agent.Execution
{
    /// <summary>Thrown when a licensed method is run without a licence.</summary>
    public class NotLicensedException : Exception
    {
        public NotLicensedException(string message) : base(message)
        {
        }
    }
}

namespace Slps.Engine.Execution.Internal
{
    /// <summary>Runs licensed methods.</summary>
    public static class ExecutionServices
    {
        /// <summary>Always refuses, whatever it is given.</summary>
        public static object ExecuteMethod(object instance, string firstId, string secondId, object[] parameters, Type[] genericTypes, Type[] signatureTypes)
        {
            throw new global::Sp.Agent.Execution.NotLicensedException("Not licensed.");
        }
    }
}
