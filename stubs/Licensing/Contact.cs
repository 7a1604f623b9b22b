// Stands in for Radev.Licensing's Contact: the hardware details a licence request is made from.
using System.Collections.Generic;

namespace Radev.Licensing
{
    public class Contact
    {
        public Contact()
        {
            RequiredHardwareConfiguration = new Dictionary<string, string>();
        }

        /// <summary>
        /// Hardware name to value, in the order the licence server asks for them.
        /// </summary>
        public IDictionary<string, string> RequiredHardwareConfiguration { get; private set; }
    }
}
