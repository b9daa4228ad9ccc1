// Stand-in for the host program's logging service contract (MelraZo.Common.Abstractions),
// which no registry serves. Only the members this library calls.
using System;

namespace MelraZo.Common.Abstractions
{
    public interface ICortexLogger
    {
        void Info(string message);
        void Warn(string message);
        void Warn(Exception ex, string message);
        void Error(string message);
        void Error(Exception ex, string message);
    }
}
