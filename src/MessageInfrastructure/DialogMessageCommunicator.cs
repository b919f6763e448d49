/*
 * Carries a single IDataService reference in a settable property.
 */
using FillBlank.Model;

namespace FillBlank.MessageInfrastructure
{ public class DialogMessageCommunicator
    {
        public IDataService DataService { get; set; }
    }
}
