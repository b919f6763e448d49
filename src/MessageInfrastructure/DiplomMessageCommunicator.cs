/*
 * Carries a single Diplom entity in the settable property Dpl.
 */
using FillBlank.Model;

namespace FillBlank.MessageInfrastructure
{
    public class DiplomMessageCommunicator
    {
        public Diplom Dpl { get; set; }
    }
}
