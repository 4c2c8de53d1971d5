/*
 * Collects instance IDs in a list held by this class.
 */
using System.Collections.Generic;

namespace DebenuPDFLibraryDLL1113
{
    internal partial class DLL
    {
        private List<int> shutDownList;

        public void RegisterForShutdown(int instanceID)
        {
            // Duplicate IDs are appended again.
            shutDownList.Add(instanceID);
        }
    }
}
